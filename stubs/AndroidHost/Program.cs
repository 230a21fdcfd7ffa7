// Stands in for the phone: runs the app in-process and lets a person drive its screens with commands on standard input.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Android.App;

namespace AndroidHost
{
    public static class Program
    {
        /// <summary>
        /// Usage: AndroidHost [app.dll]. Without an argument the app is $AEROCHECK_APP_ASSEMBLY, else the assembly beside
        /// this program that holds an [Activity(MainLauncher = true)].
        /// </summary>
        public static int Main(string[] args)
        {
            string path = args.Length > 0 ? args[0] : System.Environment.GetEnvironmentVariable("AEROCHECK_APP_ASSEMBLY");
            Assembly app = !string.IsNullOrEmpty(path) ? Assembly.LoadFrom(Path.GetFullPath(path)) : FindApp();
            if (app == null)
            {
                Console.Error.WriteLine("No app assembly: give its path as the argument or in AEROCHECK_APP_ASSEMBLY.");
                return 2;
            }
            return HostShell.RunConsole(app, Console.In, Console.Out);
        }

        static Assembly FindApp()
        {
            foreach (string file in Directory.GetFiles(AppContext.BaseDirectory, "*.dll"))
            {
                string name = Path.GetFileNameWithoutExtension(file);
                if (name == "AndroidHost" || name == "Mono.Android" || name.StartsWith("System.") || name.StartsWith("Microsoft."))
                    continue;
                try
                {
                    Assembly a = Assembly.LoadFrom(file);
                    if (a.GetTypes().Any(IsLauncher))
                        return a;
                }
                catch (Exception)
                {
                }
            }
            return null;
        }

        static bool IsLauncher(Type t)
        {
            var a = t.GetCustomAttribute<ActivityAttribute>();
            return a != null && a.MainLauncher;
        }
    }
}
