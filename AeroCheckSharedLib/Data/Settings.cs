/*
 * Holds the app's device, server, company and current-selection settings, plus the options of the
 * selected equipment type under the SelectedEltemex prefix, all as plain properties with no logic.
 * OldCompanyCode and OldServerAddress sit beside CompanyCode and ServerAddress, so a previous
 * value can be held next to the current one. CurrentFiles and ExceptionEmeqs start as empty lists,
 * while SelectedPartsList and PollResult start null. PlatformType lists the device platforms, with
 * ANDROID as a second name for AND.
 */
using System.Collections.Generic;

namespace AeroCheckSharedLib.Data
{
    public class Settings
    {
        public bool AcceptAllCerts { get; set; }
        public bool AdjustedExpiry { get; set; }
        public string ApplicationDir { get; set; }
        public bool ClearExistingData { get; set; }
        public string CompanyCode { get; set; }
        public string OldCompanyCode { get; set; }
        /// <summary>
        /// This starts empty, so entries can be added without a null check.
        /// </summary>
        public List<FileDescription> CurrentFiles { get; set; } = new List<FileDescription>();
        public int DebugLevel { get; set; }
        public string DeviceName { get; set; }
        public string DeviceOsVersion { get; set; }
        public string DeviceStation { get; set; }
        public string DeviceType { get; set; }
        public string DeviceUid { get; set; }
        public bool DoRescan { get; set; }
        public List<EltemexRecord> ExceptionEmeqs { get; set; } = new List<EltemexRecord>();
        /// <summary>
        /// This is a plain int, and nothing here keeps it within 0 to 100.
        /// </summary>
        public int InitReaderPowerPercent { get; set; }
        /// <summary>
        /// LoadedIdKey and SelectedIdKey are longs, while SelectedScanControlId is a string.
        /// </summary>
        public long LoadedIdKey { get; set; }
        public int ManualCheckCount { get; set; }
        /// <summary>
        /// This is null until it is assigned, so read its fields only after it is set.
        /// </summary>
        public PollResult PollResult { get; set; }
        public string Protocol { get; set; }
        public string ServerAddress { get; set; }
        public string OldServerAddress { get; set; }
        public bool RfidScanOnTrigger { get; set; }
        public bool ScanEnabled { get; set; }
        public string SelectedReaderType { get; set; }
        public string SelectedReg { get; set; }
        public long SelectedIdKey { get; set; }
        /// <summary>
        /// Unlike the two lists above, this is not initialised, so it is null until it is assigned.
        /// </summary>
        public List<Part> SelectedPartsList { get; set; }
        public string SelectedScanControlDesc { get; set; }
        public string SelectedScanControlDisplayValue { get; set; }
        public string SelectedScanControlId { get; set; }
        public bool SelectedScanControlRequireSecondSetOfEyes { get; set; }
        public int SelectedScanControlTotalEquipment { get; set; }
        public string VersionString { get; set; }

        public string SelectedEltemexType { get; set; }
        public string SelectedEltemexSubType { get; set; }
        public bool SelectedEltemexAinEnabled { get; set; }
        public bool SelectedEltemexAllowDmfEntry { get; set; }
        public bool SelectedEltemexAllowExpEntry { get; set; }
        public bool SelectedEltemexConfirmSerialNo { get; set; }
        public bool SelectedEltemexDateEntryOptional { get; set; }
        public string SelectedEltemexDateEntryType { get; set; }
        public bool SelectedEltemexEmcheck { get; set; }
        public bool SelectedEltemexEmsecure { get; set; }
        public bool SelectedEltemexEnableTagLocate { get; set; }
        public bool SelectedEltemexHasPartsWithLimits { get; set; }
        public bool SelectedEltemexIsAssembly { get; set; }
        public bool SelectedEltemexManualCheck { get; set; }
        public bool SelectedEltemexRequestAin { get; set; }
        public bool SelectedEltemexRequestSerialNo { get; set; }
        /// <summary>
        /// Besides type, sub type and date entry type, this is the only SelectedEltemex option held
        /// as a string; all the others are bools.
        /// </summary>
        public string SelectedEltemexRequestTagOff { get; set; }
        public bool SelectedEltemexScanAndManualCheck { get; set; }
        public bool SelectedEltemexSubTypesEnabled { get; set; }
        public bool SelectedEltemexUnlimitedLife { get; set; }
        public bool SelectedEltemexUseCageCodeOnScan { get; set; }
        public bool SelectedEltemexUseFilterOnProximateScan { get; set; }
        public bool SelectedEltemexUseSimplifiedTagForm { get; set; }
        public bool SelectedEltemexValidateAin { get; set; }
    }

    public enum PlatformType
    {
        AND,
        IOS,
        WD,
        WM,
        /// <summary>
        /// ANDROID has the same underlying value as AND, so PlatformType.ANDROID ==
        /// PlatformType.AND is true and the two cannot be told apart at run time.
        /// </summary>
        ANDROID = AND
    }
}
