using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ExtRen.Tests
{
    /// <summary>
    /// Starts the program through its own Main, as its start command does, and reaches the dialog
    /// that it opens.
    /// </summary>
    static class App
    {
        public const string Printer = "xunit";

        public static string ProfileXml
        {
            get { return new ConfigParams().profilesFolder + "\\" + Properties.Resources.pluginTitle + ".xml"; }
        }

        /// <summary>
        /// Removes the saved profile and the test printer's position, as before a first start.
        /// </summary>
        public static void Reset()
        {
            Program.printerAlt = Printer;
            ConfigParams config = new ConfigParams();
            Directory.CreateDirectory(config.profilesFolder);
            File.Delete(ProfileXml);
            config.WritePoss();
        }

        /// <summary>
        /// Saves a profile file whose root holds inner.
        /// </summary>
        public static void WriteProfile(string inner)
        {
            Reset();
            File.WriteAllText(ProfileXml, "<ExtRen>" + inner + "</ExtRen>");
        }

        /// <summary>
        /// Runs job from a first start, with a folder where the profile file goes, so that saving
        /// the profile fails.
        /// </summary>
        public static void WithUnwritableProfile(Action job)
        {
            Reset();
            Directory.CreateDirectory(ProfileXml);
            try { job(); }
            finally { Directory.Delete(ProfileXml); }
        }

        /// <summary>
        /// Runs the program with the test printer; job gets the dialog once it is shown, and the
        /// dialog is closed after it unless job closed it.
        /// </summary>
        public static void Run(Action<Config> job)
        {
            CultureInfo culture = Thread.CurrentThread.CurrentUICulture;
            Exception failure = null;
            bool ran = false;
            EventHandler idle = null;
            idle = delegate
            {
                Application.Idle -= idle;
                ran = true;
                Config form = Application.OpenForms.OfType<Config>().First();
                try { job(form); }
                catch (Exception e) { failure = e; }
                if (!form.IsDisposed) form.Close();
            };
            Application.Idle += idle;
            try
            {
                AppDomain.CurrentDomain.ExecuteAssembly(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ExtRen.exe"), new[] { Printer });
            }
            finally
            {
                Application.Idle -= idle;
                Thread.CurrentThread.CurrentUICulture = culture;
            }
            if (failure != null) ExceptionDispatchInfo.Capture(failure).Throw();
            Assert.True(ran, "The dialog was not shown.");
        }

        public static T Get<T>(Config form, string name)
        {
            return (T)typeof(Config).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// Shows the tab that holds the control, then clicks it.
        /// </summary>
        public static void Click(Config form, string name)
        {
            Control control = Get<Control>(form, name);
            Get<TabControl>(form, "tabc").SelectedTab = TabOf(control);
            ((dynamic)control).PerformClick();
        }

        static TabPage TabOf(Control control)
        {
            while (control != null && !(control is TabPage)) control = control.Parent;
            return (TabPage)control;
        }

        /// <summary>
        /// Runs trigger and hands the first modal window that it opens to onModal, or closes it;
        /// returns the message box text, or the window's title.
        /// </summary>
        public static string Modal(Action trigger, Action<Form> onModal = null)
        {
            string text = null;
            EventHandler idle = null;
            idle = delegate
            {
                Form modal = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (modal == null) return;
                Application.Idle -= idle;
                FieldInfo message = modal.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                text = message != null ? (string)message.GetValue(modal) : modal.Text;
                if (onModal != null) onModal(modal);
                else modal.Close();
            };
            Application.Idle += idle;
            try { trigger(); }
            finally { Application.Idle -= idle; }
            return text;
        }

        [DllImport("libc")] static extern int dup(int fd);
        [DllImport("libc")] static extern int dup2(int fd, int fd2);
        [DllImport("libc")] static extern int close(int fd);
        [DllImport("libc")] static extern int open(string path, int flags, int mode);

        /// <summary>
        /// Runs trigger with this process's standard output in a file, which the programs that it
        /// starts inherit; returns that output once it holds the line until, or after 30 s.
        /// </summary>
        public static string Output(Action trigger, string until)
        {
            string path = Path.GetTempFileName();
            int saved = dup(1);
            int file = open(path, 0x241, 420);
            dup2(file, 1);
            close(file);
            try
            {
                trigger();
                DateTime end = DateTime.Now.AddSeconds(30);
                string text;
                while (!(text = File.ReadAllText(path)).Contains(until + "\n") && DateTime.Now < end) Thread.Sleep(100);
                return text;
            }
            finally
            {
                dup2(saved, 1);
                close(saved);
                File.Delete(path);
            }
        }
    }
}
