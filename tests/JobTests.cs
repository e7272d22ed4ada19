/*
 * Covers the main window's remaining jobs by driving its real dialogs. Clicks are posted with
 * BeginInvoke so that the modal dialogs they open don't block the test. File dialogs are filled
 * through their editable combo box and their Open or Save button. Message boxes are read through a
 * private field and closed with OK. Settings are reached by reflection. Tests that put files or
 * folders next to the program delete them again in finally blocks.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using AquaControls;
using CompactPumpe;
using Xunit;
using static Tests.Ui;

namespace Tests
{
    /// <summary>The main window's remaining jobs: firmware, diary, languages, units, manuals, pictures, close.</summary>
    public class JobTests
    {
        static Form Modal()
        {
            Form dialog = null;
            // The first open form that is modal counts as the dialog, and WaitFor repeats the
            // search until one appears.
            WaitFor(() => (dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal)) != null);
            return dialog;
        }

        /// <summary>Types the path into the open file dialog and presses its Open/Save button.</summary>
        static void Choose(string path)
        {
            var dialog = Modal();
            Do(() =>
            {
                // The editable drop-down combo box is the file name field of the dialog.
                dialog.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                // The button is found by its English caption, so the dialog must be labelled Open
                // or Save.
                dialog.Controls.OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
            });
        }

        /// <summary>The open message box's text, once answered with OK (it may run on another thread).</summary>
        static string Message()
        {
            var box = Modal();
            // The text is read first. Setting DialogResult through Invoke then closes the modal
            // box on its own thread.
            string text = F<string>(box, "msgbox_text");
            box.Invoke(new Action(() => box.DialogResult = DialogResult.OK));
            return text;
        }

        /// <summary>Clicks a button or menu item, leaving the UI thread free for the dialogs it opens.</summary>
        static void Click(Form form, string name) => form.BeginInvoke(new Action(() =>
        {
            // The name may hold a Button or a ToolStripItem; any other field type makes the cast
            // fail.
            if (F<object>(form, name) is Button button)
                button.PerformClick();
            else
                F<ToolStripItem>(form, name).PerformClick();
        }));

        /// <summary>
        /// The diary test relies on tab changes: it leaves its tab and comes back, and expects the
        /// text box filled again.
        /// </summary>
        static void Show(Form form, string tab) => Do(() => C<TabControl>(form, "tabControl1").SelectedTab = C<TabPage>(form, tab));

        static ApplicationSettingsBase Settings() =>
            (ApplicationSettingsBase)typeof(Form1).Assembly.GetType("CompactPumpe.Properties.Settings").GetProperty("Default").GetValue(null);

        static string NewFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void FirmwareUpdateWritesTheToolOrSaysWhy()
        {
            // The tool in programming mode is the stand-in's folder (App.config "ProgrammerFolder").
            string memory = Path.Combine(Path.GetDirectoryName(typeof(Form1).Assembly.Location), "ProgrammingMode");
            // The update must copy the hex file under its own name into ProgrammingMode.
            string file = Path.Combine(NewFolder(), "cp-1.83.hex");
            File.WriteAllText(file, "firmware 1.83");
            var form = NewForm1();
            var status = F<ToolStripStatusLabel>(form, "lblStatus");
            var seen = new System.Collections.Generic.List<string>();
            status.TextChanged += (s, e) => seen.Add(status.Text);
            try
            {
                Show(form, "tabFirmware");
                Click(form, "btnFirmware");
                Choose(file);
                // While ProgrammingMode does not exist there is no device, and the message must
                // say so.
                Assert.StartsWith("No device found.", Message());

                // Creating the folder is what makes the second attempt find a device.
                Directory.CreateDirectory(memory);
                Click(form, "btnFirmware");
                Choose(file);
                WaitFor(() => status.Text == "Firmware update successful.");
                Assert.Equal("firmware 1.83", File.ReadAllText(Path.Combine(memory, "cp-1.83.hex")));
                // The status history is checked because both 50% steps are passed before the final
                // text shows.
                Assert.Contains("Firmware Update: (Erasing Device)50%", seen);
                Assert.Contains("Firmware Update (Programming Device):50%", seen);

                // Opens, but its start can't be read.
                Click(form, "btnFirmware");
                // /proc/self/mem opens as a file, but reading from its start fails, so the update
                // must report a positive error number without a leading zero.
                Choose("/proc/self/mem");
                Assert.Matches(@"^Updating Failed, Error:[1-9]\d*$", Message());
            }
            finally
            {
                Close(form);
                // The folder is removed so that later runs start with no device.
                if (Directory.Exists(memory))
                    Directory.Delete(memory, true);
            }
        }

        [Fact]
        public void DiaryShowsAndSavesTheToolsFile()
        {
            string remembered = NewFolder(), chosen = NewFolder();
            File.WriteAllText(Path.Combine(remembered, "250417.txt"), "oil changed");
            // Diary points at the remembered folder, where the file named after serial 250417
            // holds the starting text.
            Settings()["Diary"] = remembered;
            var pump = StartPump();
            var form = Connected();
            var box = C<TextBox>(form, "textBox32");
            try
            {
                Show(form, "tabMaintenanceDiary");
                Do(() => Assert.Equal("oil changed", box.Text));
                Do(() => box.Text = "seal replaced");
                Click(form, "btnWriteMain");
                // The save goes to a second folder, so the written file can be told apart from the
                // remembered one.
                Choose(Path.Combine(chosen, "250417.txt"));
                WaitFor(() => File.Exists(Path.Combine(chosen, "250417.txt")));
                Assert.Equal("seal replaced", File.ReadAllText(Path.Combine(chosen, "250417.txt")));
                // Leaving the tab, clearing the box and coming back must bring back "seal
                // replaced" from the file just saved.
                Show(form, "tabPage1");
                Do(() => box.Text = "");
                Show(form, "tabMaintenanceDiary");
                Do(() => Assert.Equal("seal replaced", box.Text));

                pump.Stop();
                WaitFor(() => C<TextBox>(form, "txtSerial").Text == "");
                Show(form, "tabMaintenanceDiary");
                Click(form, "btnWriteMain");
                Assert.Equal("Cannot save Diary. Please connect Device.", Message());
                // After the message is answered, no file dialog may follow it.
                Thread.Sleep(500);
                Assert.Null(Run(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal)));
            }
            finally
            {
                Close(form);
                pump.Stop();
            }
        }

        [Fact]
        public void EachLanguageSwitchesTextsFlagAndCalendarAndIsSaved()
        {
            // Builds a map from language code to text name to text, e.g.
            // texts["en"]["ApplicationName"], to compare with the form after each switch.
            var texts = XDocument.Load(Path.Combine(Application.StartupPath, "lang.xml")).Root.Elements()
                .ToDictionary(l => (string)l.Attribute("code"), l => l.Elements().ToDictionary(e => (string)e.Attribute("name"), e => e.Value));
            var form = NewForm1();
            try
            {
                foreach (var (item, code, culture, flag) in new[] { ("deutsch", "de", "de-DE", "de_1"), ("english", "en", "en-GB", "us_gb"),
                    ("francais", "fr", "fr-FR", "fr_1"), ("italiano", "it", "it-IT", "it_1"), ("español", "es", "es-ES", "es"),
                    ("svenska", "sv", "sv-SE", "se"), ("chinese", "cn", "zh-CN", "cn"), ("japanese", "ja", "ja-JP", "ja") })
                {
                    // The menu item fields are named after the language, such as
                    // deutschToolStripMenuItem.
                    Do(() => F<ToolStripMenuItem>(form, item + "ToolStripMenuItem").PerformClick());
                    var expected = (Bitmap)typeof(Form1).Assembly.GetType("CompactPumpe.Properties.Resources").GetProperty(flag,
                        System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).GetValue(null);
                    Do(() =>
                    {
                        Assert.StartsWith(texts[code]["ApplicationName"] + "(", form.Text);
                        Assert.Equal(texts[code]["btnPowerGraph"], C<Control>(form, "btnPowerGraph").Text);
                        Assert.Equal(texts[code]["hintFoundDevice"], F<string>(form, "hintFoundDevice"));
                        Assert.Equal(culture, C<Pabo.Calendar.MonthCalendar>(form, "monthCalendar2").Culture.Name);
                        // The flag is matched only by its top-left pixel against the resource
                        // image.
                        Assert.Equal(expected.GetPixel(0, 0), ((Bitmap)F<ToolStripMenuItem>(form, "selectLLanguageToolStripMenuItem").Image).GetPixel(0, 0));
                    });
                    // Reload reads the settings back from storage, so the check shows the language
                    // was saved and not only set in memory.
                    Settings().Reload();
                    Assert.Equal(code, Settings()["Language"]);
                }
            }
            finally
            {
                Close(form);
            }
        }

        [Fact]
        public void UnitsSwitchTemperatureAndKeepOnePressureUnit()
        {
            var pump = StartPump();
            var form = Connected();
            var gauge = C<AquaGauge>(form, "gaugeTemp");
            try
            {
                Show(form, "tabMachineState");
                Click(form, "FarToolStripMenuItem");
                // 27 °C is 80.6 °F, and the gauge is expected to hold 80. The dial's maximum moves
                // from 100 to 220 and the Fahrenheit label replaces the Celsius one.
                WaitFor(() => gauge.Value == 80f && gauge.DialText == "[°F]" && gauge.MaxValue == 220
                    && C<Label>(form, "lblChipTemperatureFar").Visible && !C<Label>(form, "lblChipTemperature2").Visible);
                Click(form, "DegToolStripMenuItem");
                WaitFor(() => gauge.Value == 27f && gauge.DialText == "[°C]" && gauge.MaxValue == 100
                    && !C<Label>(form, "lblChipTemperatureFar").Visible && C<Label>(form, "lblChipTemperature2").Visible);
                // Psi is clicked twice, so clicking the checked unit again must leave it the only
                // one checked.
                foreach (var unit in new[] { "Psi", "Psi", "Force", "Bar" })
                {
                    Do(() => F<ToolStripMenuItem>(form, unit + "ToolStripMenuItem").PerformClick());
                    Do(() => Assert.Equal(new[] { unit }, new[] { "Bar", "Psi", "Force" }.Where(u => F<ToolStripMenuItem>(form, u + "ToolStripMenuItem").Checked)));
                }
            }
            finally
            {
                Close(form);
                pump.Stop();
            }
        }

        [Fact]
        public void ManualLinksOpenThePdfsWhereThereAreAny()
        {
            string[] manuals = { "SoftwareManual.pdf", "DeviceManual.pdf" };
            var form = NewForm1();
            // What clicking each link ends in: null, or the exception of starting the opener.
            Func<Exception[]> click = () => Run(() => new[] { "linkLabel1", "linkLabel2" }.Select(link =>
            {
                // The handlers are called by reflection, so their exceptions arrive wrapped in
                // TargetInvocationException and are unwrapped here.
                try { Call(form, link + "_LinkClicked", null, new LinkLabelLinkClickedEventArgs(C<LinkLabel>(form, link).Links[0], MouseButtons.Left)); return null; }
                catch (System.Reflection.TargetInvocationException e) { return e.InnerException; }
            }).ToArray());
            try
            {
                // new Exception[2] holds two nulls: neither click may throw while no PDF exists.
                Assert.Equal(new Exception[2], click());
                foreach (var manual in manuals)
                    File.WriteAllText(Path.Combine(Application.StartupPath, manual), "%PDF-1.4");
                // Each is handed to the system's opener (shell execute), which Debian's Mono 6.8 refuses for files.
                Assert.All(click(), e => Assert.True(e == null || e.StackTrace.Contains("StartWithShellExecuteEx"), e?.ToString()));
            }
            finally
            {
                Close(form);
                foreach (var manual in manuals)
                    File.Delete(Path.Combine(Application.StartupPath, manual));
            }
        }

        [Fact]
        public void LogoAndDeviceImageShowAtStart()
        {
            string logo = Path.Combine(Application.StartupPath, "Logo.png"), device = Path.Combine(Application.StartupPath, "DeviceImage.png");
            // The different sizes, 3x2 and 4x2, show which picture box got which file.
            new Bitmap(3, 2).Save(logo, ImageFormat.Png);
            new Bitmap(4, 2).Save(device, ImageFormat.Png);
            var form = NewForm1();
            try
            {
                Do(() => Assert.Equal(new Size(3, 2), C<PictureBox>(form, "pictureBox1").Image.Size));
                Do(() => Assert.Equal(new Size(4, 2), C<PictureBox>(form, "pictureBox2").Image.Size));
            }
            finally
            {
                Close(form);
                File.Delete(logo);
                File.Delete(device);
            }
        }

        [Fact]
        public void CloseEndsTheProgram()
        {
            // Application.Exit ends the loops of its whole AppDomain, so the program gets one of its own.
            string folder = Path.GetDirectoryName(typeof(Form1).Assembly.Location);
            // The domain uses the program's folder and its config file, so the program's settings
            // are read as when it runs on its own.
            var domain = AppDomain.CreateDomain("program", null, new AppDomainSetup { ApplicationBase = folder, ConfigurationFile = Path.Combine(folder, "CompactPumpe.exe.config") });
            try
            {
                domain.DoCallBack(RunAndClose);
                // ended is true only if the program thread finished within 15 seconds of the
                // click.
                Assert.True((bool)domain.GetData("ended"));
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        /// <summary>Runs Form1 as Program does, clicks File/Close and notes whether the program ended.</summary>
        static void RunAndClose()
        {
            Form1 form = null;
            var shown = new ManualResetEvent(false);
            // Form1 is built and run with Application.Run on an STA thread of its own, so its
            // message loop is the one Close has to end.
            var program = new Thread(() => { form = new Form1(); form.Shown += (s, e) => shown.Set(); Application.Run(form); });
            program.SetApartmentState(ApartmentState.STA);
            program.Start();
            // Waits up to 15 seconds for Shown before the form is used.
            shown.WaitOne(15000);
            var close = (ToolStripItem)typeof(Form1).GetField("closeToolStripMenuItem", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form);
            // The click is posted to the form's thread. Join then tells whether that thread's loop
            // ended.
            form.BeginInvoke(new Action(close.PerformClick));
            AppDomain.CurrentDomain.SetData("ended", program.Join(15000));
        }
    }
}
