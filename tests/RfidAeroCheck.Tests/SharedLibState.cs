/*
 * Supplies the state helpers that every test class calls from its constructor. Reset clears the
 * AppManager singleton's private dataProvider and settings fields by reflection and restores the
 * platform, counter and company defaults. AddItem then registers one scan-control position in each
 * DataProvider map that the shared library reads.
 */
using System;
using System.Reflection;
using AeroCheckSharedLib;
using AeroCheckSharedLib.Data;
using AeroCheckSharedLib.Utilities;

namespace RfidAeroCheck.Tests
{
    // a fresh AppManager state for each test, and scan-control items loaded the way EltemexXmlHandler loads them
    internal static class SharedLibState
    {
        // a blank date, or today moved by a number of days, as the scan control writes dates
        public const int NoDate = int.MinValue;

        /// <summary>
        /// Formats as yyyy-MM-dd, e.g. Day(10) is ten days after today, and NoDate gives the empty
        /// string.
        /// </summary>
        public static string Day(int offset)
        {
            return offset == NoDate ? string.Empty : DateTime.Today.AddDays(offset).ToString("yyyy-MM-dd");
        }

        public static void Reset()
        {
            foreach (string field in new[] { "dataProvider", "settings" })
            {
                // GetField returns null for a misspelt name, and SetValue would then throw. After
                // this the following lines read DataProvider and Settings again through their
                // properties.
                typeof(AppManager).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(AppManager.Instance, null);
            }
            AppManager.Instance.Platform = PlatformType.AND;
            // This counter is static on the utility class, so clearing the singleton alone would
            // not reset it.
            EltemexUtilShared.NonScanControlItems = 0;
            AppManager.Instance.DataProvider.CompanyConfig.OtherPno = "OTHER";
            AppManager.Instance.DataProvider.CompanyConfig.EmsecureEltemex = "SECURE";
        }

        /// <summary>
        /// The attribute index is the position's 1-based place in OrderedPositions. The tag maps
        /// are filled only for a non-empty tag, and TagForHex only for a non-empty EPC, which
        /// leaves EPC-less items matchable by tag id alone. The part maps need both part number and
        /// serial, keyed "pno|ser". TagInPosition is always filled.
        /// </summary>
        public static EquipmentPosition AddItem(string pld, int seq, string tag, string epc, string pno = "", string ser = "",
            string exp = "", string adjustedExp = "", bool nonScanControl = false, string type = "FIRE", string subType = "---")
        {
            DataProvider dp = AppManager.Instance.DataProvider;
            EquipmentPosition position = new EquipmentPosition(pld, seq, type, subType);
            EquipmentTag equipmentTag = new EquipmentTag(type, subType, tag);
            dp.OrderedPositions.Add(position);
            dp.PositionAttributes.Add(position, new EquipmentPositionAttributes("Seat " + pld, "CABIN", "Cabin", nonScanControl,
                new MyPoint(-1, -1), dp.OrderedPositions.Count, new TagWithEpc(type, subType, tag, epc), string.Empty, false));
            // Passing false as the third argument for non-scan-control items keeps them out of the
            // expected counts while they still count in SequenceCount.
            EltemexUtilShared.addToCounts(position, true, !nonScanControl);
            if (!string.IsNullOrEmpty(tag))
            {
                dp.TagAttributes.Add(equipmentTag, new EquipmentTagAttributes(epc, pno, ser, exp, string.Empty, adjustedExp, false, string.Empty, null, null, string.Empty));
                if (!string.IsNullOrEmpty(epc))
                {
                    dp.TagForHex.Add(epc, equipmentTag);
                }
                dp.PositionForTag.Add(equipmentTag, position);
                if (nonScanControl)
                {
                    EltemexUtilShared.NonScanControlItems += 1;
                }
                if (!string.IsNullOrEmpty(pno) && !string.IsNullOrEmpty(ser))
                {
                    PartUid partUid = new PartUid(pno + "|" + ser);
                    dp.PositionForPart.Add(partUid, position);
                    dp.PartInPosition.Add(position, partUid);
                }
            }
            dp.TagInPosition.Add(position, equipmentTag);
            return position;
        }
    }
}
