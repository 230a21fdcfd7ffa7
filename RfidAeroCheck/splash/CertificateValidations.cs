using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using EmCheck;
using AeroCheckSharedLib;

namespace com.solradex.emcheck.android.splash
{
    public sealed class CertificateValidations
    {
        public static bool retVal;

        /// <summary>
        /// Besides returning the verdict, this records it in certificateValidated and
        /// certValidationError on EmCheckApplication.
        /// </summary>
        public static bool CertificateValidationCallBack(
           object sender,
           X509Certificate certificate,
           X509Chain chain,
           SslPolicyErrors sslPolicyErrors)
        {
            // Cleared on every call, so the message reflects only the latest check.
            EmCheckApplication.certValidationError = string.Empty;

            // With AcceptAllCerts set, every check below is skipped.
            if (AppManager.Instance.Settings.AcceptAllCerts)
            {
                EmCheckApplication.certificateValidated = true;
                return true;
            }

            // If the certificate is a valid, signed certificate, return true.
            if (sslPolicyErrors == System.Net.Security.SslPolicyErrors.None)
            {
                EmCheckApplication.certificateValidated = true;
                return true;
            }

            // If there are errors in the certificate chain, look at each error to determine the cause.
            if (sslPolicyErrors == SslPolicyErrors.RemoteCertificateChainErrors)
            {
                if (chain.ChainStatus.Length == 0)
                    chain.Build(new System.Security.Cryptography.X509Certificates.X509Certificate2(certificate));

                if (chain != null && chain.ChainStatus != null)
                    foreach (X509ChainStatus status in chain.ChainStatus)
                    {
                        // Self-signed is judged by Subject equal to Issuer. Only the UntrustedRoot
                        // status is excused for such certificates.
                        if ((certificate.Subject == certificate.Issuer) && (status.Status == X509ChainStatusFlags.UntrustedRoot))
                        {
                            // Self-signed certificates with an untrusted root are valid. 
                            continue;
                        }
                        else
                        {
                            // The first other non-NoError status ends the check, and the message
                            // names that status.
                            if (status.Status != X509ChainStatusFlags.NoError)
                            {
                                // If there are any other errors in the certificate chain, the certificate is invalid,
                                // so the method returns false.
                                EmCheckApplication.certValidationError = "Error validating certificate - " + status.Status.ToString();
                                EmCheckApplication.certificateValidated = false;
                                return false;
                            }
                        }
                    }

                // When processing reaches this line, the only errors in the certificate chain are 
                // untrusted root errors for self-signed certificates, so return true.
                EmCheckApplication.certificateValidated = true;
                return true;
            }
           else
            {
                // In all other cases, return false.
                EmCheckApplication.certValidationError = "Error validating certificate";
                // The equality tests above match single flags only, so a combination such as a
                // name mismatch plus chain errors is rejected here.
                EmCheckApplication.certificateValidated = false;
                return false;
            }
        }
    }
}
