// Stands in for Zebra RFID API3 RFIDReader: connection, Actions (inventory, tag access, locationing), Config and Events.
using System;

namespace Com.Zebra.Rfid.Api3
{
    public class RFIDReader : Java.Lang.Object
    {
        internal RFIDReader(string hostName)
        {
            HostName = hostName;
            Events = new ReaderEvents();
            Config = new ReaderConfig();
            Actions = new ReaderActions(this);
        }

        public string HostName { get; private set; }

        public bool IsConnected { get; private set; }

        public ReaderActions Actions { get; private set; }

        public ReaderConfig Config { get; private set; }

        public ReaderEvents Events { get; private set; }

        public void Connect()
        {
            if (!ReaderField.ReaderPresent)
                throw new InvalidOperationException("Reader " + HostName + " not found");
            IsConnected = true;
        }

        public void Disconnect()
        {
            Actions.StopAll();
            IsConnected = false;
        }

        internal void CheckConnected()
        {
            if (!IsConnected)
                throw new InvalidOperationException("Reader " + HostName + " is not connected");
        }
    }

    public class ReaderConfig : Java.Lang.Object
    {
        internal ReaderConfig()
        {
            Antennas = new Antennas();
            BeeperVolume = BEEPER_VOLUME.HighBeep;
            DPOState = DYNAMIC_POWER_OPTIMIZATION.Enable;
        }

        public Antennas Antennas { get; private set; }

        /// <summary>
        /// Beeper volume and DPO state are only stored in this stub, while the Zebra API applies
        /// them on the connected reader.
        /// </summary>
        public BEEPER_VOLUME BeeperVolume { get; set; }

        public DYNAMIC_POWER_OPTIMIZATION DPOState { get; set; }
    }

    public class Antennas : Java.Lang.Object
    {
        SESSION session = SESSION.SessionS0;
        int transmitPowerIndex;

        internal Antennas()
        {
        }

        /// <summary>
        /// Every antennaId shares one session and one power index here, as the id is ignored,
        /// whereas the Zebra API keeps singulation and RF settings per antenna.
        /// </summary>
        public SingulationControl GetSingulationControl(int antennaId)
        {
            return new SingulationControl { Session = session };
        }

        public void SetSingulationControl(int antennaId, SingulationControl control)
        {
            session = control.Session;
        }

        public AntennaRfConfig GetAntennaRfConfig(int antennaId)
        {
            return new AntennaRfConfig { TransmitPowerIndex = transmitPowerIndex };
        }

        public void SetAntennaRfConfig(int antennaId, AntennaRfConfig config)
        {
            transmitPowerIndex = config.TransmitPowerIndex;
        }

        public class SingulationControl : Java.Lang.Object
        {
            public SESSION Session { get; set; }
        }
    }

    public class AntennaRfConfig : Java.Lang.Object
    {
        public int TransmitPowerIndex { get; set; }
    }

    /// <summary>Held by the app, never read: the reader keeps no settings for tag storage here.</summary>
    public class TagStorageSettings : Java.Lang.Object
    {
    }
}
