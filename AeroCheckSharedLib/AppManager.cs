/*
 * Holds one process-wide object that keeps the platform type, a set of file path strings filled in
 * by callers, and a shared DataProvider and Settings. The static constructor builds that object
 * and the private constructor blocks any other copies, so every caller reading Instance sees the
 * same state. The path and platform properties only store and return whatever was last assigned.
 */
using AeroCheckSharedLib.Data;


namespace AeroCheckSharedLib
{
    public class AppManager
    {
        /// <summary>
        /// The single shared instance, assigned once by the static constructor and never replaced.
        /// </summary>
        private static AppManager appManager;
        private AeroCheckSharedLib.Data.DataProvider dataProvider;
        private Settings settings;
        private PlatformType platform;
        /// <summary>
        /// These path fields have no defaults: each stays null until a caller sets it, and nothing
        /// here validates the value.
        /// </summary>
        private string xmlUploadFile;
        private string offlineChangesXmlUploadFile;
        private string fileDescFile;
        private string debugFileName;
        private string userFeedbackFile;
        private string versionFileName;
        private string antennaSelectFileName;

        /// <summary>
        /// The runtime runs a static constructor once, before Instance is first read, so the
        /// instance exists before any caller can reach it.
        /// </summary>
        static AppManager()
        {
            appManager = new AppManager();
        }

        /// <summary>
        /// Private so Instance is the only way to obtain an AppManager; the DataProvider is created
        /// here, eagerly.
        /// </summary>
        private AppManager()
        {
            dataProvider = new DataProvider();
        }

        public static AppManager Instance
        {
            get
            {
                return appManager;
            }
        }

        public PlatformType Platform
        {
            set { platform = value; }
            get { return platform; }
        }

        public string XmlUploadFile
        {
            set { this.xmlUploadFile = value; }
            get { return this.xmlUploadFile; }
        }

        public string OfflineChangesXmlUploadFile
        {
            set { this.offlineChangesXmlUploadFile = value; }
            get { return this.offlineChangesXmlUploadFile; }
        }

        public string FileDescFile
        {
            set { this.fileDescFile = value; }
            get { return this.fileDescFile; }
        }

        public string UserFeedbackFile
        {
            set { this.userFeedbackFile = value; }
            get { return this.userFeedbackFile; }
        }

        public string DebugFileName
        {
            set { this.debugFileName = value; }
            get { return this.debugFileName; }
        }

        public string VersionFileName
        {
            set { this.versionFileName = value; }
            get { return this.versionFileName; }
        }

        public string AntennaSelectFileName
        {
            set { this.antennaSelectFileName = value; }
            get { return this.antennaSelectFileName; }
        }

        /// <summary>
        /// Returns the provider built in the constructor, creating a new one only if the field is
        /// null.
        /// </summary>
        public DataProvider DataProvider
        {
            get 
            {
                if (dataProvider == null)
                {
                    dataProvider = new DataProvider();
                }
                return dataProvider;
            }
        }

        /// <summary>
        /// Unlike DataProvider, Settings is created on the first read of this property, and that
        /// same object is returned afterwards.
        /// </summary>
        public Settings Settings
        {
            get
            {
                if (settings == null)
                {
                    settings = new Settings();
                }
                return settings;
            }
        }

        public void LogMessage(string msg)
        {
        }
    }
}
