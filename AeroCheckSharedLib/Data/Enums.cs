namespace AeroCheckSharedLib.Data
{
    // the screen or action that an induction scan was started from
    public enum CallingForm
    {
        Blank, CC, ELTEMEXInductionFillMainActivity, ELTEMEXInductionMultilineFromMainActivity, EM_SELECT_REG_ACTIVITY,
        EXCEPTION_ACTIVITY, Engineering, Induct, Inducting, Induction, InductionActivity, LRU,
        MASTERCONFIG, ManualForm, MultipleExceptionReportActivity, MultipleInductionActivity, PopupForm, Remove,
        Replacement, Reporte, ScanForm, Swap, System, Tags,
        /// <summary>
        /// Both names share one value, so they compare equal and ToString may give either name.
        /// </summary>
        ExceptionReportActivity = EXCEPTION_ACTIVITY // the exception report's name for itself, as the induction screen reads it
    }

    public enum SerOrEPC
    {
        Ser,
        Epc
    }

    /// <summary>
    /// ToString gives Name, so a list control shows the name while Value keeps the code.
    /// </summary>
    public class NameValuePair
    {
        public NameValuePair(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; set; }
        public string Value { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }

    // the upload status the server reports
    public class PollResult
    {
        public int PercentComplete { get; set; }
        public int EltemexModifiedCount { get; set; }
        public int InterfaceCountSignedOff { get; set; }
        public int InterfaceCountError { get; set; }
        public string ErrorCode { get; set; }
        public string ErrorMessage { get; set; }
    }
}
