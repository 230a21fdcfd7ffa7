// Stands in for the Zebra SLED reader's radio field: the tags the person puts in it, read from the file named by AEROCHECK_RFID_FIELD.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace Com.Zebra.Rfid.Api3
{
    /// <summary>
    /// One tag lying in the reader's field. A line of the field file is "EPC [USERMEMORYHEX] [@PROXIMITY]":
    /// the EPC in hex, optionally the tag's user memory in hex, optionally its proximity to the reader in percent.
    /// </summary>
    internal class FieldTag
    {
        public string Epc;
        public string UserMemory;
        public int Proximity = 100;
    }

    internal static class ReaderField
    {
        public const string Variable = "AEROCHECK_RFID_FIELD";

        /// <summary>The field file, or null when the person has no SLED reader.</summary>
        public static string FilePath
        {
            get
            {
                string path = Environment.GetEnvironmentVariable(Variable);
                return string.IsNullOrWhiteSpace(path) ? null : path.Trim();
            }
        }

        public static bool ReaderPresent { get { return FilePath != null; } }

        /// <summary>The tags in the field now (an absent or empty file is an empty field).</summary>
        public static List<FieldTag> Tags()
        {
            List<FieldTag> tags = new List<FieldTag>();
            string path = FilePath;
            if (path == null || !File.Exists(path))
                return tags;
            string[] lines;
            try
            {
                lines = File.ReadAllLines(path);
            }
            catch (IOException)
            {
                return tags; // being written: the field is read again on the next round
            }
            foreach (string raw in lines)
            {
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith("#"))
                    continue;
                string[] parts = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                FieldTag tag = new FieldTag { Epc = parts[0].ToUpperInvariant() };
                for (int i = 1; i < parts.Length; i++)
                {
                    int proximity;
                    if (parts[i].StartsWith("@") && int.TryParse(parts[i].Substring(1), NumberStyles.Integer, CultureInfo.InvariantCulture, out proximity))
                        tag.Proximity = Math.Max(0, Math.Min(100, proximity));
                    else
                        tag.UserMemory = parts[i].ToUpperInvariant();
                }
                tags.Add(tag);
            }
            return tags;
        }

        public static FieldTag Find(string epc)
        {
            if (epc == null)
                return null;
            foreach (FieldTag tag in Tags())
            {
                if (string.Equals(tag.Epc, epc.Trim(), StringComparison.OrdinalIgnoreCase))
                    return tag;
            }
            return null;
        }
    }
}
