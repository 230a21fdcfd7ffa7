/*
 * Wraps a single string key with value equality. The key is built either from pno and ser joined
 * by a pipe or from a ready-made string. For example, new PartUid("P1", "S9") equals new
 * PartUid("P1|S9"), and a null ser gives "P1|".
 */
using System;

namespace AeroCheckSharedLib.Data
{
    public class PartUid
    {
        private string uid;

        public PartUid(string pno, string ser)
        {
            this.uid = pno + "|" + ser;
        }

        public PartUid(string uid)
        {
            this.uid = uid;
        }

        public override string ToString()
        {
            return this.uid;
        }

        public override int GetHashCode()
        {
            return this.uid.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            PartUid compare = (PartUid)obj;

            return (this.uid.Equals(compare.uid));
        }
    }
}
