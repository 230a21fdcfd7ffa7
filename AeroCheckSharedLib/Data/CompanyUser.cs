/*
 * Pairs a user code with one scan-certification flag, both plain properties. A new instance reads
 * a null code and a false flag until they are assigned.
 */
namespace AeroCheckSharedLib.Data
{
    public class CompanyUser
    {        
        private string userCode;
        private bool scanCertificationEnabled;

        public CompanyUser()
        {
        }

        public string UserCode
        {
            get
            {
                return userCode;
            }
            set
            {
                userCode = value;
            }
        }

        public bool ScanCertificationEnabled
        {
            get
            {
                return scanCertificationEnabled;
            }
            set
            {
                scanCertificationEnabled = value;
            }
        }
    }
}
