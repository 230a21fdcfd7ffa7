using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Xml.Linq;
using Android.App;
using Xunit;

namespace RfidAeroCheck.Tests
{
    // the server replacement with a fresh copy of the sample data, and the app started by the host stand-in as the shell starts it
    internal sealed class AppSession : IDisposable
    {
        /// <summary>
        /// Zero until the first session starts the server. One server and one state folder then
        /// serve every session in the test process.
        /// </summary>
        static int serverPort;
        static string stateDir;

        // the server replacement's state folder: what it keeps (uploads, changed passwords and PINs)
        public static string ServerState { get { return stateDir; } }

        public HostShell Host { get; }
        public string Home { get; }
        public string Screen { get; private set; }

        /// <summary>
        /// Spaces in rfidField become line breaks, so each word is a tag of its own. "E1 E2" puts
        /// two tags in the field, which means this argument cannot give a tag user memory or a
        /// proximity. The environment variables are set before HostShell.Start so the app sees this
        /// session's folders.
        /// </summary>
        public AppSession(string rfidField = "", string home = null)
        {
            StartServer();
            ResetReader();
            SharedLibState.Reset();
            // Without home, each session gets a fresh temp folder. Passing an earlier session's
            // Home lets a restart find what that session saved.
            Home = home ?? Path.Combine(Path.GetTempPath(), "aerocheck-app-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(Home, "Documents"));
            PutInField(rfidField.Replace(' ', '\n'));
            Environment.SetEnvironmentVariable("HOME", Home);
            Environment.SetEnvironmentVariable("AEROCHECK_DATA_DIR", Home);
            Environment.SetEnvironmentVariable("AEROCHECK_RFID_FIELD", Path.Combine(Home, "field.txt"));
            Host = HostShell.Start(typeof(com.solradex.emcheck.android.splash.ProgramActivity).Assembly, Path.Combine(RepoRoot, "RfidAeroCheck"));
            Screen = Host.Screen();
        }

        public static string RepoRoot
        {
            get
            {
                string dir = AppContext.BaseDirectory;
                // Walks up from the test binaries to the folder holding RfidAeroCheck.sln. If no
                // folder holds it, dir becomes null at the root and Path.Combine throws.
                while (!File.Exists(Path.Combine(dir, "RfidAeroCheck.sln")))
                {
                    dir = Path.GetDirectoryName(dir);
                }
                return dir;
            }
        }

        static void StartServer()
        {
            if (serverPort != 0)
            {
                return;
            }
            // Port 0 makes the system pick a free port. The probe is stopped so the server can
            // bind that same port.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            serverPort = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            stateDir = Path.Combine(Path.GetTempPath(), "aerocheck-server-" + Guid.NewGuid().ToString("N"));
            string[] args = { serverPort.ToString(), Path.Combine(RepoRoot, "stubs", "AeroCheckServer", "data"), stateDir };
            // A background thread does not keep the test process alive. The sleep is the only wait
            // for the server to begin listening.
            new Thread(() => AeroCheckServer.Program.Main(args)) { IsBackground = true }.Start();
            Thread.Sleep(500);
        }

        /// <summary>
        /// Every command's screen is checked for a crash, and the last screen is returned.
        /// </summary>
        public string Run(params string[] commands)
        {
            foreach (string command in commands)
            {
                Screen = Host.Run(command);
                Assert.DoesNotContain("FATAL EXCEPTION", Screen);
            }
            return Screen;
        }

        // the settings a person enters before the first login: this machine's server, the company, the device and the SLED reader
        public string Configure()
        {
            return Run("menu settings_menu_item", "type server_address 127.0.0.1", "type port " + serverPort, "type company_code AEROCO",
                "type device_name HH01", "type device_station LHR", "select reader_type 1", "back");
        }

        public string Login(string user = "MECH1", string password = "mech1pass", bool configure = true)
        {
            if (configure)
            {
                Configure();
            }
            Run("type usernameEditText " + user, "type passwordEditText " + password, "click loginButton");
            // The welcome dialog is dismissed only when it appears.
            if (Screen.Contains("Welcome to AeroCheck"))
            {
                Run("dialog OK");
            }
            return Screen;
        }

        // logged in as MECH1 and the aircraft's scan control downloaded for the operation (0 scan, 1 induction): the main screen
        public string LoginAndDownload(string reg, int operation = 0)
        {
            Login();
            return Download(reg, operation);
        }

        // from the main screen: downloads the aircraft's scan control for the operation (0 scan, 1 induction) and returns to the main screen
        public string Download(string reg, int operation = 0)
        {
            Run("click file_download", "type editTextAircraftReg " + reg, "select spinnerOperations " + operation, "click buttonDownload", "click buttonDownload");
            // Each OK must clear a dialog, or this loop never ends.
            while (Screen.Contains("-- dialog"))
            {
                Run("dialog OK");
            }
            return Screen;
        }

        // the tags the person puts in the SLED reader's field, one "EPC [user memory] [@proximity]" a line; read on every inventory
        public void PutInField(string lines)
        {
            System.IO.File.WriteAllText(Path.Combine(Home, "field.txt"), lines);
        }

        // a user of the server replacement's state copy, added (or reset) when the attributes are given
        public static XElement ServerUser(string code, params string[] attributes)
        {
            string file = Path.Combine(ServerState, "users.xml");
            // Reads the state copy once one exists, otherwise the sample users. With no attributes
            // it only reads.
            XDocument users = XDocument.Load(File.Exists(file) ? file : Path.Combine(RepoRoot, "stubs", "AeroCheckServer", "data", "users.xml"));
            if (attributes.Length > 0)
            {
                // Removing first keeps the code unique, so the Single below finds exactly one
                // user.
                users.Root.Elements().Where(u => (string)u.Attribute("userCode") == code).Remove();
                // Every added user starts with scanCertificationEnabled "Y" unless a pair sets it
                // otherwise. Attributes are name, value pairs, and an odd count throws on
                // attributes[i + 1].
                XElement user = new XElement("companyuser", new XAttribute("userCode", code), new XAttribute("scanCertificationEnabled", "Y"));
                for (int i = 0; i < attributes.Length; i += 2)
                {
                    user.SetAttributeValue(attributes[i], attributes[i + 1]);
                }
                users.Root.Add(user);
                users.Save(file);
            }
            // Throws if no user, or more than one user, has this code.
            return users.Root.Elements().Single(u => (string)u.Attribute("userCode") == code);
        }

        // the test's copy of the company data, attributes changed ("name", "value" pairs), until the session ends
        public static void Company(params string[] attributes)
        {
            // Always starts from the sample company, so each call replaces the changes of an
            // earlier call instead of adding to them.
            XDocument company = XDocument.Load(Path.Combine(RepoRoot, "stubs", "AeroCheckServer", "data", "company.xml"));
            for (int i = 0; i < attributes.Length; i += 2)
            {
                company.Root.SetAttributeValue(attributes[i], attributes[i + 1]);
            }
            company.Save(Path.Combine(ServerState, "company.xml"));
        }

        public string AppFile(string name)
        {
            return System.IO.File.ReadAllText(Path.Combine(Home, "Documents", name));
        }

        // as a new process of the app: the SLED connection, its listeners and the tag in hand of an earlier session are gone
        static void ResetReader()
        {
            // Disconnected before the static is cleared so the old connection is closed, not just
            // dropped.
            if (com.solradex.emcheck.android.EmCheckApplication.mConnectedReader != null)
            {
                com.solradex.emcheck.android.EmCheckApplication.mConnectedReader.Disconnect();
            }
            com.solradex.emcheck.android.EmCheckApplication.mConnectedReader = null;
            com.solradex.emcheck.android.EmCheckApplication.mReaderDevice = null;
            com.solradex.emcheck.android.EmCheckApplication.sledInitialized = false;
            com.solradex.emcheck.android.EmCheckApplication.ReadTag = null;
            // Clears the private static "sled" field by reflection. If that field is renamed,
            // GetField gives null and this line throws.
            typeof(Com.Zebra.Rfid.Api3.ReaderDevice).GetField("sled", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);
        }

        public void Dispose()
        {
            // The app is stopped before the reader is reset, so it no longer uses the connection
            // being cleared.
            Host.Stop();
            ResetReader();
            // Only company.xml is removed, so the next session sees the sample company again.
            // Changes to users.xml and the home folder stay for later sessions in the same
            // process. File.Delete does nothing when the file is absent.
            File.Delete(Path.Combine(stateDir, "company.xml"));
        }
    }
}
