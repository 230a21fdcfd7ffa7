/*
 * Pairs an expected tag id with the id, Exp and part number of the tag that was scanned, all held
 * as strings. Only the implicit parameterless constructor exists, so every field starts null and
 * is filled by assignment. Nothing here compares the expected id with the scanned one.
 */
namespace AeroCheckSharedLib.Data
{
    public class ExpectedAndScannedTags
    {
        private string expectedTagId;
        private string scannedTagId;
        private string scannedTagExp;
        private string scannedTagPartNo;

        public string ExpectedTagId
        {
            get
            {
                return expectedTagId;
            }
            set
            {
                expectedTagId = value;
            }
        }

        public string ScannedTagId
        {
            get
            {
                return scannedTagId;
            }
            set
            {
                scannedTagId = value;
            }
        }

        public string ScannedTagExp
        {
            get
            {
                return scannedTagExp;
            }
            set
            {
                scannedTagExp = value;
            }
        }

        public string ScannedTagPartNo
        {
            get
            {
                return scannedTagPartNo;
            }
            set
            {
                scannedTagPartNo = value;
            }
        }
    }
}
