/*
 * Helpers shared by the test classes. Ui reaches private members by reflection, walking up the
 * base types, and keeps the Windows message loop running while a test waits or while a modal
 * dialog blocks it. UnitStand starts the stub unit process on a free loopback port and collects
 * the lines it prints with a "> " prefix; it can also join a socat pseudo-terminal to that port.
 * App builds the main window from the static clsGlobal settings and then either waits for the unit
 * to be read or feeds it reply lines by hand. Tests run one at a time, and they all share those
 * static settings.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Common;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Coriomax.Tests
{
    // reaches the forms' private members, pumps their messages, answers their modal dialogs
    static class Ui
    {
        /// <summary>
        /// Searches the runtime type first, then each base type, for a public or non-public
        /// instance member. The walk is needed because reflection on a derived type does not return
        /// private members declared in its bases. The first match wins, and MissingMemberException
        /// is thrown when no type in the chain has the name.
        /// </summary>
        private static MemberInfo Member(Type type, string name)
        {
            for (; type != null; type = type.BaseType)
            {
                MemberInfo[] found = type.GetMember(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
                if (found.Length > 0)
                    return found[0];
            }
            throw new MissingMemberException(name);
        }

        public static T Get<T>(object o, string name)
        {
            MemberInfo m = Member(o.GetType(), name);
            // Fields and properties are read the same way; a name that resolves to a method or an
            // event fails the cast.
            return (T)(m is FieldInfo ? ((FieldInfo)m).GetValue(o) : ((PropertyInfo)m).GetValue(o));
        }

        /// <summary>
        /// Only fields can be written, because the member found is cast straight to FieldInfo.
        /// </summary>
        public static void Set(object o, string name, object value)
        {
            ((FieldInfo)Member(o.GetType(), name)).SetValue(o, value);
        }

        public static object Call(object o, string name, params object[] args)
        {
            return ((MethodInfo)Member(o.GetType(), name)).Invoke(o, args);
        }

        /// <summary>
        /// Invokes an event handler the way the form would, with a null sender and EventArgs.Empty,
        /// so it fits any handler that takes (object, EventArgs).
        /// </summary>
        public static void Click(object o, string handler)
        {
            Call(o, handler, null, EventArgs.Empty);
        }

        /// <summary>
        /// The condition is tested before each round, so a condition that is already true returns
        /// at once without pumping. Between rounds, DoEvents lets the form's timers and posted
        /// callbacks run on this thread. After ms milliseconds it returns false rather than
        /// throwing, and the caller asserts on the result.
        /// </summary>
        public static bool Pump(Func<bool> until, int ms = 15000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!until())
            {
                if (watch.ElapsedMilliseconds > ms)
                    return false;
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return true;
        }

        // runs action; each modal form it opens is handed to answer (default: closed)
        public static List<Form> WhileModal(Action action, Action<Form> answer = null)
        {
            List<Form> seen = new List<Form>();
            // A Windows Forms timer ticks through the message loop, and a modal ShowDialog runs a
            // loop of its own. The tick therefore still fires while action is blocked inside the
            // dialog, and every 300 ms any new modal form is answered.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                // Taking a snapshot with ToList lets a closing form change OpenForms without
                // breaking the loop. The seen list keeps a form that answer leaves open from being
                // handed over a second time.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && !seen.Contains(f)).ToList())
                {
                    seen.Add(f);
                    if (answer != null)
                        answer(f);
                    else
                        f.Close();
                }
            };
            timer.Start();
            action();
            timer.Stop();
            return seen;
        }

        public static string Root()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // Climbs from the output directory until it reaches one that holds stubs. The trailing
            // slash is trimmed first, because GetDirectoryName on "/a/b/" returns "/a/b" rather
            // than "/a".
            while (!Directory.Exists(Path.Combine(dir, "stubs")))
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            return dir;
        }

        public static int FreePort()
        {
            // Port 0 lets the system pick an unused loopback port; the listener is then stopped so
            // that the stub can bind that port.
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }
    }

    // the unit stand-in of stubs/, on a port of its own; Received holds the commands it printed
    class UnitStand : IDisposable
    {
        /// <summary>
        /// Chosen when the object is created, before the constructor body runs, so the stub's
        /// command line and SerialLine both use the same port.
        /// </summary>
        public int Port = Ui.FreePort();
        public List<string> Received = new List<string>();
        private Process proc;
        private Process socat;

        public UnitStand()
        {
            ManualResetEvent listening = new ManualResetEvent(false);
            proc = Process.Start(new ProcessStartInfo("mono", Ui.Root() + "/stubs/UnitStub/bin/Debug/net48/UnitStub.exe " + Port)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            // Output lines arrive on a thread-pool thread, which is why Received is locked here
            // and in Got. A null line marks the end of output. Lines prefixed "> " are stored
            // without the prefix, and the first line of any other kind releases the constructor.
            proc.OutputDataReceived += (s, e) =>
            {
                if (e.Data == null)
                    return;
                if (e.Data.StartsWith("> "))
                    lock (Received)
                        Received.Add(e.Data.Substring(2));
                else
                    listening.Set();
            };
            proc.BeginOutputReadLine();
            // Waits at most 15 s and does not check the result, so a stub that prints nothing only
            // delays the test by the full wait.
            listening.WaitOne(15000);
        }

        // a pseudo-terminal joined to the stand-in, as the README starts it
        public string SerialLine()
        {
            // The link name carries the port, so each instance gets its own pseudo-terminal path.
            string path = "/tmp/coriomax-tty-" + Port;
            socat = Process.Start(new ProcessStartInfo("socat", "pty,link=" + path + ",raw,echo=0 tcp:127.0.0.1:" + Port) { UseShellExecute = false });
            Ui.Pump(() => File.Exists(path), 5000);
            return path;
        }

        public bool Got(string command, int ms = 15000)
        {
            // Matches whole commands exactly. A false result only comes after the full wait, so
            // checks that a command was not sent pass a short ms.
            return Ui.Pump(() => { lock (Received) return Received.Contains(command); }, ms);
        }

        public void Dispose()
        {
            // socat is set only after SerialLine has run, and it is stopped before the stub it
            // connects to.
            if (socat != null && !socat.HasExited)
                socat.Kill();
            if (!proc.HasExited)
                proc.Kill();
        }
    }

    // the main window as Program.Main makes it
    static class App
    {
        public static frmMain Start(string address, Scaler.CommsType type = Scaler.CommsType.ETHERNET)
        {
            // These globals are set before frmMain is constructed. bDemo is cleared here in case
            // an earlier test left it on.
            clsGlobal.bDemo = false;
            clsGlobal.commsType = (int)type;
            clsGlobal.CommsAddress = address;
            frmMain main = new frmMain();
            main.Show();
            return main;
        }

        public static Scaler ScalerOf(frmMain main)
        {
            return Ui.Get<Scaler>(main, "cur_scaler");
        }

        // the monitor-card output is the last item queried: once its alias is in, the whole unit is
        public static Scaler Ready(frmMain main)
        {
            Scaler s = ScalerOf(main);
            // Pumps for up to the default 15 s before the assertion fails with its message.
            Xunit.Assert.True(Ui.Pump(() => s.Mon_List.Count == 1 && s.Mon_List[0].Alias_name == "MonOut"), "the unit was not read");
            return s;
        }

        // a window that is not shown opens no line: replies are handed to it one by one, as they come
        public static Scaler Feed(frmMain main, params string[] lines)
        {
            Scaler s = ScalerOf(main);
            foreach (string line in lines)
            {
                // Update_Items runs after every line rather than once at the end, so the replies
                // are applied and handed to the window in their order.
                s.SaveData(line);
                Ui.Call(main, "Update_Items");
            }
            return s;
        }
    }
}
