// Stands in for the phone's screen and the person using it: runs an app in-process, prints the current screen, performs taps and typing given as text commands.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using Android.Content.Res;
using Android.OS;
using Android.Preferences;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    /// <summary>
    /// Drives an app as a person at the phone would. <c>HostShell.Start(appAssembly)</c> creates the app's [Application],
    /// calls OnCreate and starts its MainLauncher activity; <c>Run(command)</c> performs one command, waits until the app is
    /// idle, and returns the screen as text. Commands: type &lt;id&gt; &lt;text&gt;, click &lt;id&gt;, check &lt;id&gt;,
    /// select &lt;id&gt; &lt;n&gt;, item &lt;id&gt; &lt;n&gt;, menu &lt;id&gt;, dialog &lt;button&gt;, enter &lt;id&gt;, back, wait [ms], screen, quit.
    /// A view is named by its id, else by its tag, else by #n (its number on the printed screen).
    /// One app runs per process at a time.
    /// </summary>
    public sealed class HostShell
    {
        readonly int quietMillis;
        readonly int maxWaitMillis;

        HostShell()
        {
            quietMillis = EnvInt("AEROCHECK_QUIET_MS", 250);
            maxWaitMillis = EnvInt("AEROCHECK_WAIT_MS", 30000);
        }

        static int EnvInt(string name, int fallback)
        {
            int v;
            return int.TryParse(System.Environment.GetEnvironmentVariable(name), out v) ? v : fallback;
        }

        /// <summary>
        /// Starts the app. appFolder: the app's project folder (with Resources/ and Properties/AndroidManifest.xml);
        /// default: $AEROCHECK_APP_DIR, else a folder named like the assembly's project found upwards from here.
        /// Data (shared preferences) go to $AEROCHECK_DATA_DIR, default the user's personal folder.
        /// </summary>
        public static HostShell Start(Assembly appAssembly, string appFolder = null)
        {
            AppHost.Stop();
            AppHost.Boot(appAssembly, appFolder ?? FindAppFolder());
            var shell = new HostShell();
            shell.WaitIdle();
            return shell;
        }

        /// <summary>The app project folder: $AEROCHECK_APP_DIR, or the nearest folder upwards holding a folder with Resources/layout.</summary>
        public static string FindAppFolder()
        {
            string env = System.Environment.GetEnvironmentVariable("AEROCHECK_APP_DIR");
            if (!string.IsNullOrEmpty(env))
                return env;
            foreach (string start in new[] { Directory.GetCurrentDirectory(), AppContext.BaseDirectory })
            {
                for (string d = start; d != null; d = Path.GetDirectoryName(d))
                {
                    string hit = Directory.Exists(d) ? Directory.GetDirectories(d)
                        .FirstOrDefault(c => Directory.Exists(Path.Combine(c, "Resources", "layout")) && Directory.GetFiles(c, "*.csproj").Length > 0) : null;
                    if (hit != null)
                        return hit;
                }
            }
            return null;
        }

        /// <summary>Performs one command and returns the screen after it.</summary>
        public string Run(string command)
        {
            string error = null;
            command = (command ?? "").Trim();
            if (command.Length > 0 && !command.StartsWith("#"))
            {
                string[] parts = command.Split(new[] { ' ' }, 2);
                string verb = parts[0].ToLowerInvariant();
                string rest = parts.Length > 1 ? parts[1].Trim() : "";
                if (verb == "wait")
                {
                    int ms;
                    Thread.Sleep(int.TryParse(rest, out ms) ? ms : 1000);
                }
                else if (verb != "screen")
                {
                    error = OnUi(() => Perform(verb, rest));
                }
            }
            WaitIdle();
            string screen = Screen();
            return error == null ? screen : "! " + error + System.Environment.NewLine + screen;
        }

        public void Stop()
        {
            AppHost.Stop();
        }

        /// <summary>Reads commands, one a line, and writes the screen after each; ends at "quit" or the end of input.</summary>
        public static int RunConsole(Assembly appAssembly, TextReader input, TextWriter output)
        {
            HostShell shell = Start(appAssembly);
            output.WriteLine(shell.Screen());
            string line;
            while ((line = input.ReadLine()) != null)
            {
                if (line.Trim() == "quit")
                    break;
                if (line.Trim().Length == 0 || line.TrimStart().StartsWith("#"))
                    continue;
                output.WriteLine("> " + line.Trim());
                output.WriteLine(shell.Run(line));
                output.Flush();
            }
            shell.Stop();
            return 0;
        }

        // ---- waiting

        static string OnUi(Func<string> f)
        {
            if (AppHost.UiLooper == null || AppHost.OnUiThread)
                return f();
            string result = null;
            Exception error = null;
            using (var done = new ManualResetEventSlim())
            {
                AppHost.UiLooper.Queue.Post(() =>
                {
                    try { result = f(); }
                    catch (Exception e) { error = e; }
                    finally { done.Set(); }
                });
                if (!done.Wait(60000))
                    return "the UI thread did not answer within 60 s (blocked?)";
            }
            if (error != null)
            {
                if (error is TargetInvocationException && error.InnerException != null)
                    error = error.InnerException;
                lock (AppHost.Errors)
                    AppHost.Errors.Add("FATAL EXCEPTION (main): " + error.GetType().FullName + ": " + error.Message + System.Environment.NewLine + error.StackTrace);
            }
            return result;
        }

        /// <summary>Waits until the UI thread has had nothing to do for a while (no work queued, no async handler running, no progress dialog, the process not busy).</summary>
        public void WaitIdle()
        {
            var clock = Stopwatch.StartNew();
            long quietSince = -1;
            TimeSpan cpu = Process.GetCurrentProcess().TotalProcessorTime;
            long lastSample = 0;
            while (clock.ElapsedMilliseconds < maxWaitMillis)
            {
                Thread.Sleep(10);
                Looper ui = AppHost.UiLooper;
                if (ui == null)
                    return;
                bool busy = !ui.Queue.IsIdle || Busy();
                long next = ui.Queue.NextDueIn;
                if (next >= 0 && next < quietMillis)
                    busy = true;
                if (clock.ElapsedMilliseconds - lastSample >= 50)
                {
                    TimeSpan now = Process.GetCurrentProcess().TotalProcessorTime;
                    if ((now - cpu).TotalMilliseconds > (clock.ElapsedMilliseconds - lastSample) * 0.25)
                        busy = true;
                    cpu = now;
                    lastSample = clock.ElapsedMilliseconds;
                }
                if (busy)
                    quietSince = -1;
                else if (quietSince < 0)
                    quietSince = clock.ElapsedMilliseconds;
                else if (clock.ElapsedMilliseconds - quietSince >= quietMillis)
                    return;
            }
        }

        static bool Busy()
        {
            // read without the UI thread: a snapshot is enough to decide whether to keep waiting
            Dialog top;
            try { top = AppHost.Dialogs.ToArray().LastOrDefault(); }
            catch (Exception) { return true; }
            if (top is ProgressDialog)
                return true;
            if (top != null)
                return false;
            return LooperSynchronizationContext.PendingAsyncVoid > 0;
        }

        // ---- commands

        string Perform(string verb, string rest)
        {
            switch (verb)
            {
                case "back":
                    AppHost.Back();
                    return null;
                case "dialog":
                    return PressDialogButton(rest);
                case "menu":
                    return Menu(rest);
            }
            string[] parts = rest.Split(new[] { ' ' }, 2);
            string target = parts[0];
            string arg = parts.Length > 1 ? parts[1] : "";
            if (target.Length == 0)
                return "usage: " + verb + " <id>" + (verb == "type" || verb == "select" || verb == "item" ? " <value>" : "");

            Preference pref = FindPreference(target);
            if (pref != null)
                return PreferenceCommand(verb, pref, arg);

            View v = FindView(target);
            if (v == null)
                return "no view " + target + " on this screen";
            if (!v.IsShown)
                return target + " is hidden";
            switch (verb)
            {
                case "click":
                    if (!v.Enabled)
                        return target + " is disabled";
                    v.Tap();
                    return null;
                case "check":
                    if (!(v is CompoundButton))
                        return target + " is not a check box";
                    if (!v.Enabled)
                        return target + " is disabled";
                    v.Tap();
                    return null;
                case "type":
                    if (!v.Enabled)
                        return target + " is disabled";
                    if (v is SearchView)
                    {
                        v.RequestFocus();
                        ((SearchView)v).SetQuery(arg, false);
                    }
                    else if (v is NumberPicker)
                    {
                        ((NumberPicker)v).Value = int.Parse(arg);
                    }
                    else if (v is EditText)
                    {
                        v.RequestFocus();
                        ((EditText)v).Text = arg;
                    }
                    else
                    {
                        return target + " does not take text";
                    }
                    return null;
                case "enter":
                    if (!v.Enabled)
                        return target + " is disabled";
                    v.RequestFocus();
                    v.DispatchKey(new KeyEvent(KeyEventActions.Down, Keycode.Enter));
                    v.DispatchKey(new KeyEvent(KeyEventActions.Up, Keycode.Enter));
                    return null;
                case "select":
                case "item":
                    int n;
                    if (!int.TryParse(arg, out n))
                        return "usage: " + verb + " <id> <n>";
                    var av = v as AdapterView;
                    if (av == null)
                        return target + " has no items";
                    if (!v.Enabled)
                        return target + " is disabled";
                    var lv = v as ListView;
                    if (lv != null)
                    {
                        int last = lv.Count + lv.HeaderViewsCount - 1;
                        if (n < 0 || n > last)
                            return "no item " + n + " in " + target;
                        int ap = n - lv.HeaderViewsCount;
                        View row = ap >= 0 && lv.RawAdapter != null ? lv.RawAdapter.GetView(ap, null, lv) : null;
                        lv.PerformItemClick(row, n, ap >= 0 && lv.RawAdapter != null ? lv.RawAdapter.GetItemId(ap) : -1);
                        return null;
                    }
                    if (n < 0 || n >= av.Count)
                        return "no item " + n + " in " + target;
                    av.SetSelection(n);
                    return null;
            }
            return "unknown command " + verb + " (type, click, check, select, item, menu, dialog, enter, back, wait, screen, quit)";
        }

        static string PressDialogButton(string label)
        {
            Dialog d = AppHost.Dialogs.LastOrDefault();
            if (d == null)
                return "no dialog open";
            var dp = d as DatePickerDialog;
            if (dp != null && label.StartsWith("date "))
            {
                DateTime date;
                if (!DateTime.TryParse(label.Substring(5), System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out date))
                    return "usage: dialog date yyyy-MM-dd";
                dp.UpdateDate(date.Year, date.Month - 1, date.Day);
                return null;
            }
            var buttons = d.Buttons().ToList();
            int n;
            var hit = buttons.FirstOrDefault(b => string.Equals(b.Key, label, StringComparison.OrdinalIgnoreCase));
            if (hit.Key == null && int.TryParse(label, out n) && n >= 0 && n < buttons.Count)
                hit = buttons[n];
            if (hit.Key == null)
                return "no button " + label + " in the dialog (" + string.Join(", ", buttons.Select(b => b.Key)) + ")";
            hit.Value();
            return null;
        }

        static string Menu(string id)
        {
            Activity top = AppHost.Top;
            if (top == null)
                return "no activity";
            if (AppHost.Dialogs.Count > 0)
                return "a dialog is open";
            if (id == "home" || id == "up")
            {
                if (!top.ActionBar.HomeAsUp)
                    return "no up button on this screen";
                top.OnOptionsItemSelected(new MenuItem { ItemId = Android.Resource.Id.Home, Title = "Up" });
                return null;
            }
            if (top.OptionsMenu == null)
                return "no options menu";
            top.OnPrepareOptionsMenu(top.OptionsMenu);
            MenuItem item = top.OptionsMenu.Items.FirstOrDefault(i => Name(i.ItemId) == id || string.Equals(i.Title, id, StringComparison.OrdinalIgnoreCase));
            if (item == null || !item.IsVisible)
                return "no menu item " + id;
            if (!item.IsEnabled)
                return "menu item " + id + " is disabled";
            top.OnOptionsItemSelected(item);
            return null;
        }

        static Preference FindPreference(string key)
        {
            var pa = AppHost.Top as PreferenceActivity;
            if (pa == null || pa.Screen == null || AppHost.Dialogs.Count > 0)
                return null;
            return pa.Screen.Walk().FirstOrDefault(p => p.PreferenceKey == key);
        }

        static string PreferenceCommand(string verb, Preference p, string arg)
        {
            var cb = p as CheckBoxPreference;
            var dp = p as DialogPreference;
            switch (verb)
            {
                case "check":
                case "click":
                    if (cb != null)
                    {
                        cb.Checked = !cb.Checked;
                        return null;
                    }
                    if (dp != null && verb == "click")
                    {
                        dp.ShowDialog();
                        return null;
                    }
                    break;
                case "type":
                case "select":
                case "item":
                    if (dp != null)
                    {
                        dp.Enter(arg);
                        return null;
                    }
                    break;
            }
            return "can't " + verb + " preference " + p.PreferenceKey;
        }

        /// <summary>The views the commands can reach: those of the open dialog, else the activity's.</summary>
        static List<View> Reachable()
        {
            Dialog d = AppHost.Dialogs.LastOrDefault();
            View root = d != null ? d.Window.Content : AppHost.Top == null ? null : AppHost.Top.Window.Content;
            return root == null ? new List<View>() : root.Walk().ToList();
        }

        static View FindView(string name)
        {
            List<View> views = Reachable();
            if (name.StartsWith("#"))
            {
                int n;
                return int.TryParse(name.Substring(1), out n) && n >= 0 && n < views.Count ? views[n] : null;
            }
            return views.FirstOrDefault(v => PrintName(v) == name)
                ?? views.FirstOrDefault(v => v.Tag != null && v.Tag.ToString() == name)
                ?? views.FirstOrDefault(v => v.Id != 0 && string.Equals(Name(v.Id), name, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>The name a view is listed under: its id (android:list as "list").</summary>
        static string PrintName(View v)
        {
            string name = Name(v.Id);
            return name == "android:list" ? "list" : name;
        }

        static string Name(int id)
        {
            return ResourceTable.Current.IdName(id);
        }

        // ---- screen

        /// <summary>The current screen as text: title, views, menu, dialog, new toasts, errors.</summary>
        public string Screen()
        {
            return OnUi(Render) ?? "";
        }

        static string Render()
        {
            var sb = new StringBuilder();
            Activity top = AppHost.Top;
            if (top == null)
            {
                sb.AppendLine("(no activity: the app has finished)");
            }
            else
            {
                sb.AppendLine("== " + top.Title + " == (" + top.GetType().Name + ")");
                var pa = top as PreferenceActivity;
                if (pa != null && pa.Screen != null)
                    RenderPreferences(sb, pa.Screen);
                else
                    RenderViews(sb, top.Window.Content);
                // a fragment without views of its own (a map) is shown by what it holds
                foreach (Fragment f in top.FragmentManager.Fragments.Where(f => !(f is DialogFragment) && f.FragmentView == null))
                    sb.AppendLine("  fragment " + (f.FragmentTag ?? "-") + "  " + f);
                if (top.ActionBar.HomeAsUp || (top.OptionsMenu != null && top.OptionsMenu.Items.Any(i => i.IsVisible)))
                {
                    var items = new List<string>();
                    if (top.ActionBar.HomeAsUp)
                        items.Add("home");
                    if (top.OptionsMenu != null)
                        items.AddRange(top.OptionsMenu.Items.Where(i => i.IsVisible).Select(i => (Name(i.ItemId) ?? "?") + " " + TextView.Quote(i.Title) + (i.IsEnabled ? "" : " [disabled]")));
                    sb.AppendLine("menu: " + string.Join(", ", items));
                }
            }
            foreach (Dialog d in AppHost.Dialogs.ToList())
            {
                sb.AppendLine("-- dialog" + (d is ProgressDialog ? " (progress)" : "") + (string.IsNullOrEmpty(d.TitleText) ? "" : ": " + d.TitleText) + " --");
                if (!string.IsNullOrEmpty(d.MessageText))
                    foreach (string line in d.MessageText.Replace("\r", "").Split('\n'))
                        sb.AppendLine("  " + line);
                if (d.Window.Content != null)
                    RenderViews(sb, d.Window.Content);
                var buttons = d.Buttons().Select(b => "[" + b.Key + "]").ToList();
                if (buttons.Count > 0)
                    sb.AppendLine("  buttons: " + string.Join(" ", buttons));
            }
            lock (AppHost.Toasts)
            {
                foreach (string t in AppHost.Toasts)
                    sb.AppendLine("toast: " + t);
                AppHost.Toasts.Clear();
            }
            lock (AppHost.Errors)
            {
                foreach (string e in AppHost.Errors)
                    sb.AppendLine(e);
                AppHost.Errors.Clear();
            }
            return sb.ToString().TrimEnd();
        }

        static void RenderViews(StringBuilder sb, View root)
        {
            if (root == null)
                return;
            int index = -1;
            foreach (View v in root.Walk().ToList())
            {
                index++;
                string name = PrintName(v);
                string tag = v.Tag == null ? null : v.Tag.ToString();
                string text = v.Describe();
                bool clickable = v.HasClickHandler;
                if (name == null && tag == null && !clickable && (text == null || text == "\"\"" || !v.IsShown))
                    continue;
                var line = new StringBuilder("  ");
                line.Append(name ?? (tag != null ? tag : "#" + index));
                line.Append("  ").Append(v.KindName ?? v.GetType().Name);
                if (!string.IsNullOrEmpty(text))
                    line.Append("  ").Append(text);
                if (!v.IsShown)
                    line.Append("  [hidden]");
                else if (!v.Enabled)
                    line.Append("  [disabled]");
                if (v.IsFocused)
                    line.Append("  [focused]");
                sb.AppendLine(line.ToString());
                if (v.IsShown)
                    foreach (string item in v.DescribeItems())
                        sb.AppendLine("      " + item);
            }
        }

        static void RenderPreferences(StringBuilder sb, PreferenceGroup screen)
        {
            foreach (Preference p in screen.Walk())
            {
                if (p is PreferenceCategory)
                {
                    sb.AppendLine("  -- " + p.TitleText + " --");
                    continue;
                }
                string value = p.Describe();
                if (value == null && p.PreferenceKey != null && p.Prefs.All.ContainsKey(p.PreferenceKey))
                    value = Convert.ToString(p.Prefs.All[p.PreferenceKey], System.Globalization.CultureInfo.InvariantCulture);
                sb.AppendLine("  " + (p.PreferenceKey ?? "-") + "  " + p.KindName + "  " + TextView.Quote(p.TitleText) + (value == null ? "" : ": " + value));
                var lp = p as ListPreference;
                if (lp != null)
                    foreach (string item in lp.Items())
                        sb.AppendLine("      " + item);
            }
        }
    }
}
