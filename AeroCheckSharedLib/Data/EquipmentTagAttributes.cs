/*
 * Holds the values recorded for one tag: the EpcHex text, Pno and Ser, Exp and Dmf strings, an
 * adjusted Exp, a not-accomplished flag, an Ain, two descriptions and a Bid. Value equality covers
 * seven of these fields. Two attribute sets that differ only in AdjustedExp, Bid or the two
 * descriptions therefore compare equal and hash the same.
 */
using System;

namespace AeroCheckSharedLib.Data
{
    public class EquipmentTagAttributes
    {
        private string epcHex;
        private string pno;
        private string ser;
        /// <summary>
        /// The Exp, Dmf and AdjustedExp values are stored as text with no parsing or format check.
        /// Comparison is by string, so two spellings of the same date compare unequal.
        /// </summary>
        private string exp;
        private string dmf;
        private string adjustedExp;
        private bool notAccomplished;
        private string ain;
        private string expiringSubComponentDescription;
        private string applicableLimitDescription;
        private string bid;

        /// <summary>
        /// Sets every string that Equals and GetHashCode read to empty, so a default instance can
        /// be compared and hashed. The two description strings stay null because neither method
        /// reads them.
        /// </summary>
        public EquipmentTagAttributes()
        {
            this.epcHex = string.Empty;
            this.pno = string.Empty;
            this.ser = string.Empty;
            this.exp = string.Empty;
            this.dmf = string.Empty;
            this.adjustedExp = string.Empty;
            this.notAccomplished = false;
            this.ain = string.Empty;
            this.bid = string.Empty;
        }

        /// <summary>
        /// Stores every argument exactly as passed, with none of the empty-string defaults of the
        /// parameterless constructor.
        /// </summary>
        public EquipmentTagAttributes(string epcHex, string pno, string ser, string exp, string dmf, string adjustedExp,
            bool notAccomplished, string ain, string expiringSubComponentDescription, string applicableLimitDescription, string bid)
        {
            this.epcHex = epcHex;
            this.pno = pno;
            this.ser = ser;
            this.exp = exp;
            this.dmf = dmf;
            this.adjustedExp = adjustedExp;
            this.notAccomplished = notAccomplished;
            this.ain = ain;
            this.applicableLimitDescription = applicableLimitDescription;
            this.expiringSubComponentDescription = expiringSubComponentDescription;
            this.bid = bid;
        }

        public string EpcHex
        {
            get
            {
                return epcHex;
            }
            set
            {
                epcHex = value;
            }
        }

        public string Pno
        {
            get
            {
                return pno;
            }
            set
            {
                pno = value;
            }
        }

        public string Ser
        {
            get
            {
                return ser;
            }
            set
            {
                ser = value;
            }
        }

        public string Exp
        {
            get
            {
                return exp;
            }
            set
            {
                exp = value;
            }
        }

        public string Dmf
        {
            get
            {
                return dmf;
            }
            set
            {
                dmf = value;
            }
        }

        public string AdjustedExp
        {
            get
            {
                return adjustedExp;
            }
            set
            {
                adjustedExp = value;
            }
        }

        public bool NotAccomplished
        {
            get
            {
                return notAccomplished;
            }
            set
            {
                notAccomplished = value;
            }
        }

        public string Ain
        {
            get
            {
                return ain;
            }
            set
            {
                ain = value;
            }
        }

        public string ExpiringSubComponentDescription
        {
            get
            {
                return expiringSubComponentDescription;
            }
            set
            {
                expiringSubComponentDescription = value;
            }
        }

        public string ApplicableLimitDescription
        {
            get
            {
                return applicableLimitDescription;
            }
            set
            {
                applicableLimitDescription = value;
            }
        }

        public string Bid
        {
            get
            {
                return bid;
            }
            set
            {
                bid = value;
            }
        }

        /// <summary>
        /// Adds the hashes of the same seven fields that Equals compares. The bool's hash counts
        /// too, so flipping NotAccomplished changes the result.
        /// </summary>
        public override int GetHashCode()
        {
            return this.epcHex.GetHashCode() +
                this.pno.GetHashCode() +
                this.ser.GetHashCode() +
                this.exp.GetHashCode() +
                this.dmf.GetHashCode() +
                this.notAccomplished.GetHashCode() +
                this.ain.GetHashCode();
        }

        /// <summary>
        /// Uses String.Equals, which is ordinal and case-sensitive, so "abc" and "ABC" in any
        /// compared field make two instances unequal. AdjustedExp, Bid and the two descriptions are
        /// ignored.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            EquipmentTagAttributes compare = (EquipmentTagAttributes)obj;

            return (this.epcHex.Equals(compare.epcHex) &&
                this.pno.Equals(compare.pno) &&
                this.ser.Equals(compare.ser) &&
                this.exp.Equals(compare.exp) &&
                this.dmf.Equals(compare.dmf) &&
                this.notAccomplished.Equals(compare.notAccomplished) &&
                this.ain.Equals(compare.ain));
        }
    }
}
