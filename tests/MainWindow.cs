using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using zenvofen;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace tests
{
    /// <summary>
    /// The main form as Program starts it, with the device stand-in behind COM1 set up through
    /// its environment variables, and the test's ways to reach into it.
    /// </summary>
    class MainWindow : IDisposable
    {
        public readonly zenvofen_main form;
        readonly List<string> dialogs = new List<string>();
        readonly List<Form> closed = new List<Form>();
        readonly System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 50 };

        public MainWindow(string frames = "", string baud = "9600", string firmware = "2.1.0b")
        {
            string framesFile = Path.GetTempFileName();
            File.WriteAllText(framesFile, frames, System.Text.Encoding.GetEncoding(28591));
            Environment.SetEnvironmentVariable("ZENVOFEN_FRAMES", framesFile);
            Environment.SetEnvironmentVariable("ZENVOFEN_BAUD", baud);
            Environment.SetEnvironmentVariable("ZENVOFEN_FIRMWARE", firmware);
            closer.Tick += closeDialogs;
            closer.Start();
            form = new zenvofen_main();
            form.Show();
        }

        public settingsES Settings { get { return Field<settingsES>(form, "setES"); } }

        public echosounderDisplay Depth { get { return Field<echosounderDisplay>(form, "esDisplay"); } }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        public T Field<T>(string name)
        {
            return Field<T>(form, name);
        }

        public static object Property(object owner, string name)
        {
            return owner.GetType().GetProperty(name).GetValue(owner);
        }

        public static object Call(object owner, string name, params object[] args)
        {
            return owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args);
        }

        /// <summary>
        /// Puts data in place of what the main form has buffered and has its parser read it.
        /// </summary>
        public void Receive(string data)
        {
            form.GetType().GetField("receivedData", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, data);
            Call(form, "processReceivedData");
        }

        public void Click(string toolStripButton)
        {
            Field<ToolStripButton>(toolStripButton).PerformClick();
        }

        public string Button { get { return Field<Button>("buttonConnect").Text; } }

        public void Connect(string baud = "9600")
        {
            Xunit.Assert.Empty(TryConnect(baud));
            Xunit.Assert.Equal("Disconnect", Button);
        }

        public List<string> TryConnect(string baud)
        {
            Field<ComboBox>("comboBoxCOMport").Text = "COM1";
            Field<ComboBox>("comboBoxBaud").Text = baud;
            return Dialogs(() => Field<Button>("buttonConnect").PerformClick(), () => Field<bool>("hardwareConnected"), 6000);
        }

        /// <summary>
        /// Pumps this thread's messages until done() or the time is up.
        /// </summary>
        public static bool WaitFor(Func<bool> done, int milliseconds = 3000)
        {
            Stopwatch clock = Stopwatch.StartNew();
            while (!done())
            {
                if (clock.ElapsedMilliseconds > milliseconds)
                    return false;
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return true;
        }

        /// <summary>
        /// Runs action, then waits for done(), by default for the first modal window. Returns the
        /// texts of the modal windows that opened meanwhile.
        /// </summary>
        public List<string> Dialogs(Action action, Func<bool> done = null, int milliseconds = 3000)
        {
            dialogs.Clear();
            action();
            WaitFor(done ?? (() => dialogs.Count > 0), milliseconds);
            return new List<string>(dialogs);
        }

        /// <summary>
        /// Reads and closes every modal window that has opened, on any thread, so that none
        /// blocks a test.
        /// </summary>
        void closeDialogs(object sender, EventArgs e)
        {
            foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal && !closed.Contains(f)).ToList())
            {
                closed.Add(dialog);
                FieldInfo message = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                dialogs.Add(message != null ? (string)message.GetValue(dialog) : string.Join("\n", dialog.Controls.Cast<Control>().Select(c => c.Text)));
                dialog.BeginInvoke(new Action(dialog.Close));
            }
        }

        public void Dispose()
        {
            closer.Dispose();
            Settings.Dispose();
            Depth.Dispose();
            form.Dispose();
        }
    }
}
