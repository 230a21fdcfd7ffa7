// Stands in for the company server: its data (the data folder, read only) and what it keeps (the state folder, copy-on-write).
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml;

namespace AeroCheckServer
{
    public class Refusal : Exception
    {
        public string Code;

        public Refusal(string code, string message) : base(message)
        {
            Code = code;
        }
    }

    public class Store
    {
        // The key and IV the app's ChangePin/ChangePassword screens pass to EmCheck.Security.TripleDES.Encrypt.
        const string CryptoKey = "CRYPTO_KEY_PLACEHOLDER";
        const string CryptoIv = "CRYPTO_IV_PLACEHOLDER";

        readonly string dataDir;
        readonly string stateDir;

        public Store(string dataDir, string stateDir)
        {
            this.dataDir = dataDir;
            this.stateDir = stateDir;
            Directory.CreateDirectory(stateDir);
        }

        string statePath(string rel)
        {
            return Path.Combine(stateDir, rel);
        }

        // The state copy if there is one, else the sample data file; null if neither exists.
        public XmlDocument load(string rel)
        {
            string file = File.Exists(statePath(rel)) ? statePath(rel) : Path.Combine(dataDir, rel);
            if (!File.Exists(file))
            {
                return null;
            }
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            XmlReaderSettings settings = new XmlReaderSettings { IgnoreComments = true, DtdProcessing = DtdProcessing.Prohibit };
            using (XmlReader reader = XmlReader.Create(file, settings))
            {
                doc.Load(reader);
            }
            return doc;
        }

        public XmlDocument loadOrNew(string rel, string rootName)
        {
            XmlDocument doc = load(rel);
            if (doc == null)
            {
                doc = new XmlDocument();
                doc.AppendChild(doc.CreateElement(rootName));
            }
            return doc;
        }

        public void save(string rel, XmlDocument doc)
        {
            string file = statePath(rel);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllBytes(file, toBytes(doc));
        }

        public void saveText(string rel, string text)
        {
            string file = statePath(rel);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, text);
        }

        public byte[] readBytes(string rel)
        {
            string file = File.Exists(statePath(rel)) ? statePath(rel) : Path.Combine(dataDir, rel);
            return File.Exists(file) ? File.ReadAllBytes(file) : null;
        }

        public bool aircraftExists(string reg)
        {
            return isName(reg) && Directory.Exists(Path.Combine(dataDir, "aircraft", reg));
        }

        // Scan control ids of an aircraft: the numbered files in its folder.
        public string[] scanControlIds(string reg)
        {
            string[] files = Directory.GetFiles(Path.Combine(dataDir, "aircraft", reg), "*.xml");
            Array.Sort(files, StringComparer.Ordinal);
            System.Collections.Generic.List<string> ids = new System.Collections.Generic.List<string>();
            foreach (string f in files)
            {
                string id = Path.GetFileNameWithoutExtension(f);
                if (id.Length > 0 && long.TryParse(id, out _))
                {
                    ids.Add(id);
                }
            }
            return ids.ToArray();
        }

        public XmlDocument loadScanControl(string reg, string scanControlId)
        {
            if (!aircraftExists(reg) || !long.TryParse(scanControlId, out _))
            {
                return null;
            }
            return load(Path.Combine("aircraft", reg, scanControlId + ".xml"));
        }

        public static bool isName(string s)
        {
            return !string.IsNullOrEmpty(s) && s.IndexOfAny(new char[] { '/', '\\' }) < 0 && !s.StartsWith(".");
        }

        public static byte[] toBytes(XmlDocument doc)
        {
            if (!(doc.FirstChild is XmlDeclaration))
            {
                doc.InsertBefore(doc.CreateXmlDeclaration("1.0", "UTF-8", null), doc.FirstChild);
            }
            XmlWriterSettings settings = new XmlWriterSettings { Indent = true, Encoding = new UTF8Encoding(false) };
            using (MemoryStream ms = new MemoryStream())
            {
                using (XmlWriter writer = XmlWriter.Create(ms, settings))
                {
                    doc.Save(writer);
                }
                return ms.ToArray();
            }
        }

        public static string attr(XmlNode node, string name)
        {
            XmlAttribute a = node.Attributes == null ? null : node.Attributes[name];
            return a == null ? string.Empty : a.Value;
        }

        static TripleDES cipher()
        {
            TripleDES tdes = TripleDES.Create();
            byte[] md5 = MD5.HashData(Encoding.UTF8.GetBytes(CryptoKey));
            byte[] key = new byte[24];
            Array.Copy(md5, key, 16);
            Array.Copy(md5, 0, key, 16, 8);
            tdes.Key = key;
            byte[] iv = new byte[8];
            Array.Copy(Encoding.UTF8.GetBytes(CryptoIv), iv, 8);
            tdes.IV = iv;
            return tdes;
        }

        // TripleDES (CBC, PKCS7), key MD5(UTF-8 key) + its first 8 bytes (two-key 3DES), IV the first 8 UTF-8 bytes of the IV string; Base64 text.
        public static string decrypt(string text)
        {
            try
            {
                using (TripleDES tdes = cipher())
                {
                    return Encoding.UTF8.GetString(tdes.DecryptCbc(Convert.FromBase64String(text), tdes.IV));
                }
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
