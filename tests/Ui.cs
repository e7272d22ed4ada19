using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Linq;
using CompactPumpe;
using PumpStub;
using UsbLibrary;
using Xunit;
using static Tests.Ui;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// One Windows Forms thread for all tests: forms are created and read on it, as Program runs them.
    /// </summary>
    static class Ui
    {
        static readonly Control marshal = Start();

        static Control Start()
        {
            string folder = Path.GetDirectoryName(typeof(Ui).Assembly.Location);
            Control control = null;
            var ready = new ManualResetEvent(false);
            var thread = new Thread(() =>
            {
                // The program reads its files from the folder of the running executable, which
                // under the test host is the host's folder.
                foreach (var file in new[] { "lang.xml" })
                    File.Copy(Path.Combine(folder, file), Path.Combine(Application.StartupPath, file), true);
                Application.EnableVisualStyles();
                control = new Control();
                control.CreateControl();
                ready.Set();
                Application.Run();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            ready.WaitOne();
            return control;
        }

        public static T Run<T>(Func<T> f) => (T)marshal.Invoke(f);

        public static void Do(Action a) => marshal.Invoke(a);

        /// <summary>Lets the UI thread work until the condition holds on it.</summary>
        public static void WaitFor(Func<bool> condition, int seconds = 15)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!Run(condition))
            {
                Assert.True(DateTime.Now < end, "timed out");
                Thread.Sleep(50);
            }
        }

        public static Form1 NewForm1()
        {
            return Run(() => { var f = new Form1(); f.Show(); return f; });
        }

        public static void Close(Form form) => Do(() => form.Close());

        /// <summary>The pump stand-in with the sample pump file, on a free loopback port the program looks at.</summary>
        public static Pump StartPump(Action<Pump> setup = null)
        {
            var pump = new Pump(Path.Combine(Path.GetDirectoryName(typeof(Ui).Assembly.Location), "sample.pump"));
            pump.Log = TextWriter.Null;
            setup?.Invoke(pump);
            pump.Start(0);
            UsbHidPort.Address = "localhost:" + pump.Port;
            return pump;
        }

        /// <summary>Form1 once its start-up with the tool has run through and polling is on.</summary>
        public static Form1 Connected(Func<bool> more = null)
        {
            var form = NewForm1();
            WaitFor(() => (F<ushort>(form, "DeviceInit") & form.DeviceInit_Done) != 0 && form.DataPolling
                && C<ListBox>(form, "lstPressungen").Items.Count > 0, 30);
            return form;
        }

        /// <summary>The newest open modal message box or dialog of that type.</summary>
        public static T Dialog<T>(int seconds = 15) where T : Form
        {
            T dialog = null;
            WaitFor(() => (dialog = Application.OpenForms.OfType<T>().LastOrDefault(f => f.Modal && f.Visible)) != null, seconds);
            return dialog;
        }

        /// <summary>Answers the open message box or dialog, as its user would; a file or folder dialog with the path.</summary>
        public static void Answer(DialogResult result, int seconds = 15, string path = null)
        {
            Form dialog = Dialog<Form>(seconds);
            Do(() =>
            {
                var owner = dialog.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(dialog);
                if (owner is FolderBrowserDialog folder)
                    folder.SelectedPath = path;
                else if (owner is FileDialog file)
                    file.FileName = path;
                dialog.DialogResult = result;
            });
        }

        /// <summary>Runs a handler of the form as its control's event does, without waiting for the dialogs it opens.</summary>
        public static void Click(Form form, string handler, object sender = null) =>
            Do(() => form.BeginInvoke((Action)(() => Call(form, handler, sender, EventArgs.Empty))));

        /// <summary>A control of the form, by its name.</summary>
        public static T C<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true)[0];

        /// <summary>A private field of an object, by its name.</summary>
        public static T F<T>(object o, string name) =>
            (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static).GetValue(o);

        /// <summary>Calls a private method of the form, as its event would.</summary>
        public static object Call(object o, string name, params object[] args) =>
            o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(o, args);
    }

    /// <summary>The pump and Form1 connected to it, in a mode set as the password would set it, if one is given.</summary>
    sealed class Tool : IDisposable
    {
        public readonly Pump Pump;
        public readonly Form1 Form;
        readonly List<Packet> frames = new List<Packet>();

        public Tool(int? mode = null, Action<Pump> setup = null)
        {
            Pump = StartPump(setup);
            Pump.Received += p => { lock (frames) frames.Add(p); };
            Form = Connected();
            if (mode != null)
                Do(() => Call(Form, "TabEnable", mode.Value));
        }

        public void Dispose()
        {
            Close(Form);
            Pump.Stop();
            Form1.PRODUCER_MODE = Form1.SERVICE_MODE = Form1.EXTENDED_SERVICE = Form1.FORCE_DATA = false;
        }

        /// <summary>The frames of this command and mode the pump has received.</summary>
        public int Got(CommandSet c, CommandMode m = CommandMode.WRITE) { lock (frames) return frames.Count(p => p.command == c && p.mode == m); }

        public void Click(string handler) => Do(() => Call(Form, handler, null, EventArgs.Empty));

        /// <summary>Clicks without waiting, for a handler that opens a modal dialog.</summary>
        public void Begin(string handler) => Ui.Click(Form, handler);

        /// <summary>Clicks and picks the file in the file dialog (field of Form1) that opens, with its OK button.</summary>
        public void File(string handler, string dialog, string path)
        {
            Do(() => F<FileDialog>(Form, dialog).FileName = path);
            Begin(handler);
            Form d = null;
            WaitFor(() => (d = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.AcceptButton != null)) != null);
            Do(() => ((Button)d.AcceptButton).PerformClick());
        }

        public NumericUpDown Num(string name) => Ui.C<NumericUpDown>(Form, name);

        public T C<T>(string name) where T : Control => Ui.C<T>(Form, name);

        public void Set(string name, decimal v) => Do(() => Num(name).Value = v);

        public bool Idle() => Run(() => F<List<CommandSet>>(Form, "RequestQueue").Count == 0 && F<List<WriteValue>>(Form, "WriteQueue").Count == 0);

        /// <summary>Waits until the condition holds or the time is up; the asserts that follow tell what differs.</summary>
        public static void Until(Func<bool> condition, int seconds = 15)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!Run(condition) && DateTime.Now < end)
                System.Threading.Thread.Sleep(50);
        }

        public static void SetF(object o, string name, object v) =>
            o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(o, v);

        /// <summary>A file in a new folder (the file dialog of Mono can hang on pictures in the folder).</summary>
        public static string TempFile(string name) =>
            Path.Combine(Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "pump" + Guid.NewGuid().ToString("N"))).FullName, name);
    }
}
