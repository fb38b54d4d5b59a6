using Config_RFM_RPT3;
using Config_RFM_RPT3.utils;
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
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Config_RFM_RPT3.Tests
{
    /// <summary>
    /// Each test gets a fresh per-user folder (LocalApplicationData) and configuration folder, and an
    /// empty language dictionary, as MainForm leaves them before a language is chosen.
    /// </summary>
    public abstract class TestBase : IDisposable
    {
        protected readonly string temp = Path.Combine(Path.GetTempPath(), "rfm-" + Guid.NewGuid().ToString("N"));

        protected TestBase()
        {
            Directory.CreateDirectory(temp);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", temp);
            Const.AppPath = temp;
            Utils.CONF_PATH = Path.Combine(temp, "config");
            Utils.lang = new Dictionary<string, string>();
        }

        protected string UserFolder => Path.Combine(temp, "Welnotix\\Config RFM-RPT3");

        public virtual void Dispose()
        {
            foreach (System.Windows.Forms.Timer timer in dialogWatchers) timer.Dispose();
            dialogWatchers.Clear();
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
            Directory.Delete(temp, true);
        }

        public static T Get<T>(object o, string field)
        {
            return (T)o.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        public static void Click(Control c)
        {
            c.GetType().GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { EventArgs.Empty });
        }

        /// <summary>Pumps the message loop until the condition holds or the time runs out.</summary>
        public static bool WaitFor(Func<bool> condition, int milliseconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > milliseconds) return false;
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        private static readonly List<System.Windows.Forms.Timer> dialogWatchers = new List<System.Windows.Forms.Timer>();

        /// <summary>Runs the action on the next window that opens and fits, from inside its modal loop.</summary>
        public static void OnDialog(Func<Form, bool> which, Action<Form> action)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            dialogWatchers.Add(timer);
            timer.Tick += (s, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && which(f));
                if (form == null) return;
                timer.Dispose();
                action(form);
            };
            timer.Start();
        }

        /// <summary>The text of a message box, where Mono's message box window keeps it.</summary>
        public static string MessageText(Form box)
        {
            return Get<string>(box, "msgbox_text");
        }

        public static int FreePort()
        {
            using (UdpClient c = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0))) return ((IPEndPoint)c.Client.LocalEndPoint).Port;
        }
    }
}
