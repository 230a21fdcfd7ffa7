// Stands in for the Zebra RFID API3 enumerations (Java enum classes: one instance per value, compared by reference).
namespace Com.Zebra.Rfid.Api3
{
    /// <summary>
    /// Each class here holds only some of the Zebra enum's values, as static instances compared by
    /// reference.
    /// </summary>
    public class SESSION : Java.Lang.Object
    {
        public static readonly SESSION SessionS0 = new SESSION("SESSION_S0");
        readonly string name;
        SESSION(string name) { this.name = name; }
        public override string ToString() { return name; }
    }

    public class MEMORY_BANK : Java.Lang.Object
    {
        public static readonly MEMORY_BANK MemoryBankEpc = new MEMORY_BANK("MEMORY_BANK_EPC");
        public static readonly MEMORY_BANK MemoryBankUser = new MEMORY_BANK("MEMORY_BANK_USER");
        readonly string name;
        MEMORY_BANK(string name) { this.name = name; }
        public override string ToString() { return name; }
    }

    public class BEEPER_VOLUME : Java.Lang.Object
    {
        public static readonly BEEPER_VOLUME HighBeep = new BEEPER_VOLUME("HIGH_BEEP");
        public static readonly BEEPER_VOLUME LowBeep = new BEEPER_VOLUME("LOW_BEEP");
        public static readonly BEEPER_VOLUME QuietBeep = new BEEPER_VOLUME("QUIET_BEEP");
        readonly string name;
        BEEPER_VOLUME(string name) { this.name = name; }
        public override string ToString() { return name; }
    }

    public class DYNAMIC_POWER_OPTIMIZATION : Java.Lang.Object
    {
        public static readonly DYNAMIC_POWER_OPTIMIZATION Enable = new DYNAMIC_POWER_OPTIMIZATION("ENABLE");
        public static readonly DYNAMIC_POWER_OPTIMIZATION Disable = new DYNAMIC_POWER_OPTIMIZATION("DISABLE");
        readonly string name;
        DYNAMIC_POWER_OPTIMIZATION(string name) { this.name = name; }
        public override string ToString() { return name; }
    }

    public class ENUM_TRANSPORT : Java.Lang.Object
    {
        public static readonly ENUM_TRANSPORT ServiceSerial = new ENUM_TRANSPORT("SERVICE_SERIAL");
        public static readonly ENUM_TRANSPORT Bluetooth = new ENUM_TRANSPORT("BLUETOOTH");
        readonly string name;
        ENUM_TRANSPORT(string name) { this.name = name; }
        public override string ToString() { return name; }
    }

    public class STATUS_EVENT_TYPE : Java.Lang.Object
    {
        public static readonly STATUS_EVENT_TYPE InventoryStartEvent = new STATUS_EVENT_TYPE("INVENTORY_START_EVENT");
        public static readonly STATUS_EVENT_TYPE InventoryStopEvent = new STATUS_EVENT_TYPE("INVENTORY_STOP_EVENT");
        public static readonly STATUS_EVENT_TYPE HandheldTriggerEvent = new STATUS_EVENT_TYPE("HANDHELD_TRIGGER_EVENT");
        readonly string name;
        STATUS_EVENT_TYPE(string name) { this.name = name; }
        public override string ToString() { return name; }
    }

    public class HANDHELD_TRIGGER_EVENT_TYPE : Java.Lang.Object
    {
        /// <summary>
        /// No instance is declared and the constructor is private, so no value of this type can be
        /// obtained here, unlike the Zebra enum with its pressed and released values.
        /// </summary>
        HANDHELD_TRIGGER_EVENT_TYPE(int value) { Value = value; }
        public int Value { get; private set; }
    }
}
