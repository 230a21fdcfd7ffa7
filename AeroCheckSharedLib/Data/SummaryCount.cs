/*
 * Tracks, for one location on the aircraft image, how many tags are still expected and which tags
 * were found there with their expiry strings. It rates the location by the worst expiry among
 * those tags. The counts change through their setters or the increment and decrement methods.
 * Found tags go into a private map keyed by EquipmentTag.
 */
using System;
using System.Collections.Generic;

namespace AeroCheckSharedLib.Data
{
    // tags still expected at one location of the aircraft image, and the tags found there with their expiry
    public class SummaryCount
    {
        /// <summary>
        /// This map is private, so it changes only through addTag and removeTag.
        /// </summary>
        private Dictionary<EquipmentTag, string> tags = new Dictionary<EquipmentTag, string>();

        public string Pld { get; set; }
        public string DisplayField { get; set; }
        public string EltemexType { get; set; }
        public string EltemexSubType { get; set; }
        public int ExpectedCount { get; set; }
        public int InitialExpectedCount { get; set; }
        public MyPoint EquipmentBoxTopLeft { get; set; }

        public void incrementExpectedCount() { ExpectedCount++; }
        public void decrementExpectedCount() { ExpectedCount--; }
        public void incrementInitialExpectedCount() { InitialExpectedCount++; }
        public void decrementInitialExpectedCount() { InitialExpectedCount--; }

        public void addTag(EquipmentTag tag, string exp)
        {
            // Adding a tag that is already present overwrites its expiry instead of adding a
            // second entry.
            tags[tag] = exp;
        }

        public void removeTag(EquipmentTag tag)
        {
            // Removing a tag that is not present does nothing.
            tags.Remove(tag);
        }

        // the worst status of the tags found here: expired before today, expiring before the check date, no date
        public RfidStatus getScanLocationStatus(DateTime checkDate)
        {
            // With no tags found, the location is Unknown whatever the check date.
            if (tags.Count == 0)
            {
                return RfidStatus.Unknown;
            }

            // The precedence is Expired, then Expiring, then MissingDate, then Ok. Expired returns
            // at once, Expiring overwrites any earlier status, and MissingDate replaces only Ok.
            RfidStatus status = RfidStatus.Ok;
            foreach (string exp in tags.Values)
            {
                DateTime expDate;
                // TryParse uses the current culture, so a date written in another format may fail
                // to parse and count as missing.
                if (!DateTime.TryParse(exp, out expDate))
                {
                    if (status == RfidStatus.Ok)
                    {
                        status = RfidStatus.MissingDate;
                    }
                }
                else if (expDate <= DateTime.Today)
                {
                    return RfidStatus.Expired;
                }
                else if (expDate < checkDate)
                {
                    // For example, with the check date five days ahead, an expiry two days ahead
                    // gives Expiring, while one ten days ahead leaves Ok.
                    status = RfidStatus.Expiring;
                }
            }
            return status;
        }
    }

    public enum RfidStatus
    {
        /// <summary>
        /// As the first member, Unknown is the default value of an unset RfidStatus.
        /// </summary>
        Unknown,
        Ok,
        Expired,
        MissingDate,
        Expiring
    }
}
