/*
 * Message-box option enums and a ViewResult enum. Every value is set explicitly. Button sets use
 * 0–5, icons 16–64 and default buttons 256–512, so the three ranges do not overlap.
 */
namespace com.solradex.emcheck.android
{
    public enum MsgBoxButtons
    {
        OK = 0,
        OKCancel = 1,
        AbortRetryIgnore = 2,
        YesNoCancel = 3,
        YesNo = 4,
        RetryCancel = 5,
    }

    public enum MsgBoxDefaultButton
    {
        Button1 = 0,
        Button2 = 256,
        Button3 = 512,
    }

    public enum MsgBoxIcon
    {
        None = 0,
        Hand = 16,
        Question = 32,
        Exclamation = 48,
        Asterisk = 64,
    }

    public enum ViewResult
    {
        None = 0,
        OK = 1,
        Cancel = 2,
        Abort = 3,
        Retry = 4,
        Ignore = 5,
        Yes = 6,
        No = 7,
    }
}
