/*
 * Drives Form1 against the PumpStub pump through Tool. Each test starts a pump, connects a new
 * form and may set a mode with TabEnable. It then calls the form's handlers by name on the UI
 * thread and checks the pump's stored values, the count of frames the pump received, or the boxes.
 * A handler that opens a modal dialog goes through Begin and is then answered with Answer or a
 * file pick, while Click runs a handler to its end. Tool.Until gives up without failing so the
 * Assert after it shows what differs, whereas WaitFor fails on timeout.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CompactPumpe;
using PumpStub;
using Xunit;
using static Tests.Ui;

namespace Tests
{
    public class ParameterTests
    {
        /// <summary>The parameters of the Parameter tab: the pump's value and its units per unit of the box.</summary>
        static readonly (CommandSet cmd, string box, int raw, int scale)[] Params =
        {
            (CommandSet.MaxOperatingTime, "numMaxOperatingTime", 12000, 1000), (CommandSet.WarningVoltage, "numWarningVoltage", 170, 10),
            (CommandSet.LimitVoltage, "numLimitVoltage", 151, 10), (CommandSet.TemperatureLimitMax, "numTemperatureLimitMax", 80, 1),
            (CommandSet.TemperatureLimitMin, "numTemperatureLimitMin", -4, 1), (CommandSet.PowerOffTime, "numPowerOffTime", 240, 1),
            (CommandSet.DesiredPressure, "numPressure", 320, 1), (CommandSet.DesiredPressureLimitL, "numPressureCusMin", 150, 1),
            (CommandSet.DesiredPressureLimitH, "numPressureCusMax", 450, 1), (CommandSet.Current_Limit, "numCurrent_Limit", 500, 10),
            (CommandSet.ServoOverrunTimeMax, "numServoOverrunTimeMax", 120, 1), (CommandSet.ServoOverrunTime, "numServoOverrunTime", 70, 1),
            (CommandSet.PressureDeviationL, "numDeriveLow", 6, 1), (CommandSet.PressureDeviationH, "numDeriveHigh", 7, 1),
            (CommandSet.HoldTime, "Tab3_numHoldTime", 600, 1), (CommandSet.DeviceOverrunTime, "Tab3_numDeviceOverrunTime", 250, 1),
            (CommandSet.PistonDiameter, "Tab3_numPistonDiameter", 140, 10), (CommandSet.DesiredCurrentRef, "Tab3_numDesiredCurrentReference", 25, 10),
            (CommandSet.DesiredValueSlope, "Tab3_numDesiredValueSlope", 45, 1), (CommandSet.CorrelationFactor1, "PRM_numCorrelationFactor", 12000, 10000),
            (CommandSet.ServiceLimit, "numServiceLimit", 9000, 1),
            // Not written from their boxes by Save:
            (CommandSet.ForceDeviation, "PRM_numClampingTolerance", 160, 1),
            (CommandSet.PressureLimitH, "numPressureLimitH", 27000, 1), (CommandSet.PressureLimitL, "numPressureLimitL", 1200, 1),
        };

        /// <summary>
        /// Take(Length - 3) relies on the three entries Save leaves out being last in Params; an
        /// entry added after them would be dropped from the save checks, and one of the three moved
        /// up would be expected in the pump.
        /// </summary>
        static IEnumerable<(CommandSet cmd, string box, int raw, int scale)> Written => Params.Take(Params.Length - 3);

        /// <summary>The box shows the pump's value scaled, and the minimum temperature one lower.</summary>
        static decimal Shown(CommandSet c, int raw, int scale) => c == CommandSet.TemperatureLimitMin ? raw - 1 : (decimal)raw / scale;

        /// <summary>
        /// Reads all boxes in one call on the UI thread, in the order of the entries given, so the
        /// result can be compared element by element with an array built from the same sequence.
        /// </summary>
        static decimal[] Boxes(Tool t, IEnumerable<(CommandSet cmd, string box, int raw, int scale)> ps) => Run(() => ps.Select(p => t.Num(p.box).Value).ToArray());

        [Fact]
        public void WrongPasswordLeavesUserMode()
        {
            using (var t = new Tool(1))
            {
                // Begin posts the handler without waiting, because it stays inside the modal
                // password dialog that the test must find and fill.
                t.Begin("toolStripMenuItem3_Click");
                Form4 d = null;
                // Polls until a modal Form4 is open, keeping the match in d for the checks and the
                // typed text that follow.
                WaitFor(() => (d = Application.OpenForms.OfType<Form4>().FirstOrDefault(f => f.Modal)) != null);
                Do(() =>
                {
                    Assert.Equal('*', d.txtEditServicePassword.PasswordChar);
                    Assert.Equal(10, d.txtEditServicePassword.MaxLength);
                    d.txtEditServicePassword.Text = "ic0000";
                });
                // Answer closes the newest modal dialog, here Form4, with OK; the mode flags are
                // checked only after that.
                Answer(DialogResult.OK);
                WaitFor(() => !Form1.PRODUCER_MODE && !Form1.SERVICE_MODE);
                Do(() =>
                {
                    Assert.False(t.C<Control>("btnParameter").Visible || t.C<Control>("btnService").Visible);
                    Assert.Equal("tabPage1", t.C<TabControl>("tabControl1").SelectedTab.Name);
                });
            }
        }

        [Fact]
        public void NoPageHeaderOpensAPageInUserMode()
        {
            using (var t = new Tool())
            {
                var tabs = t.C<TabControl>("tabControl1");
                Do(() =>
                {
                    // The tab shown before the click; with no mode set, the click must leave it
                    // selected.
                    string shown = tabs.SelectedTab.Name;
                    // A click where the Parameter page's header stood, at the top of the tab control.
                    Call(tabs, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 80, 10, 0));
                    Assert.Equal(shown, tabs.SelectedTab.Name);
                });
            }
        }

        [Fact]
        public void ProducerModeEndsAfterTenMinutesServiceModeShowsServiceOnly()
        {
            using (var t = new Tool(1))
            {
                var tabs = t.C<TabControl>("tabControl1");
                Do(() =>
                {
                    // TabEnable(1) from the constructor is expected to show both buttons and
                    // select the Parameter tab.
                    Assert.True(t.C<Control>("btnParameter").Visible && t.C<Control>("btnService").Visible);
                    Assert.Equal("tabParameter", tabs.SelectedTab.Name);
                    tabs.SelectedTab = tabs.TabPages["tabService"];
                    Assert.True(t.C<Control>("pnlProducer").Visible && t.C<Control>("pnlService2").Visible);
                    // Backdates the mode's private start time to 9.9 minutes ago; after the
                    // half-second sleep that is 9 min 54.5 s, so the mode must still be on.
                    Tool.SetF(t.Form, "ParameterEnableTime", DateTime.Now.AddMinutes(-9.9));
                });
                System.Threading.Thread.Sleep(500);
                Assert.True(Form1.PRODUCER_MODE);
                // At ten minutes back the mode must end, the Parameter button hide and the start
                // page return.
                Do(() => Tool.SetF(t.Form, "ParameterEnableTime", DateTime.Now.AddMinutes(-10)));
                WaitFor(() => !Form1.PRODUCER_MODE && !t.C<Control>("btnParameter").Visible && tabs.SelectedTab.Name == "tabPage1");

                // TabEnable(2) then gives the service view alone: the Service button and
                // pnlService2 show, the Parameter button and pnlProducer do not.
                Do(() => Call(t.Form, "TabEnable", 2));
                Do(() =>
                {
                    Assert.False(t.C<Control>("btnParameter").Visible);
                    Assert.True(t.C<Control>("btnService").Visible);
                    Assert.Equal("tabService", tabs.SelectedTab.Name);
                    Assert.False(t.C<Control>("pnlProducer").Visible);
                    Assert.True(t.C<Control>("pnlService2").Visible);
                });
            }
        }

        [Fact]
        public void ParameterTabReadsAndSavesEveryParameter()
        {
            using (var t = new Tool(0))
            {
                // The pump gets the table's values before the tab opens, so the first read fills
                // the boxes from them.
                foreach (var p in Params)
                    t.Pump.SetValue(p.cmd, p.raw);
                // 0xA4 has bits 0x80, 0x20 and 0x04 set, and with it the solenoid and buzzer boxes
                // must both come up checked.
                t.Pump.SetValue(CommandSet.ConfigFlags, 0xA4);
                Do(() => Call(t.Form, "TabEnable", 1)); // opens the Parameter tab
                // Expected box values, e.g. WarningVoltage 170 over scale 10 shows 17.0,
                // CorrelationFactor1 12000 over 10000 shows 1.2, and a minimum temperature of -4
                // shows -5.
                var shown = Params.Select(p => Shown(p.cmd, p.raw, p.scale)).ToArray();
                // Until waits without failing; the Assert after it names the boxes that differ if
                // the read never completes.
                Tool.Until(() => Boxes(t, Params).SequenceEqual(shown));
                Assert.Equal(shown, Boxes(t, Params));
                Do(() => Assert.True(t.C<CheckBox>("Tab3_chkSolenoidControl").Checked && t.C<CheckBox>("Tab3_chkBuzzerControl").Checked));

                // Every box goes to its minimum so that only a fresh Read can bring the expected
                // values back.
                foreach (var p in Params)
                    t.Set(p.box, t.Num(p.box).Minimum);
                t.Click("btnReadVal_Click");
                Tool.Until(() => Boxes(t, Params).SequenceEqual(shown));
                Assert.Equal(shown, Boxes(t, Params));

                // Each box one step up, one flag on and one off, then Save and Read.
                foreach (var p in Written)
                    t.Set(p.box, Shown(p.cmd, p.raw, p.scale) + t.Num(p.box).Increment);
                // 0xA4 with 0x80 cleared and 0x40 set is 0x64, so auto press on and buzzer off
                // must move just those two bits in the form's DP before anything is sent.
                Do(() => { t.C<CheckBox>("Tab3_chkAutoPress").Checked = true; t.C<CheckBox>("Tab3_chkBuzzerControl").Checked = false; });
                Assert.Equal(0x64, Run(() => F<Form1.DeviceParameter>(t.Form, "DP").ConfigFlags));
                // Snapshot of the boxes after the changes, in Written order, taken before Save so
                // the expected pump values follow from what the boxes showed.
                var saved = Boxes(t, Written);
                t.Click("btnSaveVal_Click");
                // ForceDeviation is not written from its box, but the test waits for one write of
                // it together with empty request and write queues before checking the pump.
                Tool.Until(() => t.Idle() && t.Got(CommandSet.ForceDeviation) == 1);
                // Expected pump value per command is box times scale, or box plus one for the
                // minimum temperature; e.g. a box of 17.1 with scale 10 must arrive as 171, and a
                // minimum temperature box of -4 as -3.
                Assert.Equal(Written.Select((p, i) => (p.cmd, p.cmd == CommandSet.TemperatureLimitMin ? (int)saved[i] + 1 : (int)(saved[i] * p.scale))),
                    Written.Select(p => (p.cmd, t.Pump.GetValue(p.cmd))));
                Assert.Equal(0x64, t.Pump.GetValue(CommandSet.ConfigFlags));

                // A Read after Save must return the same box values, so the scaling out and back
                // loses nothing.
                t.Click("btnReadVal_Click");
                Tool.Until(() => t.Idle() && Boxes(t, Written).SequenceEqual(saved));
                Assert.Equal(saved, Boxes(t, Written));
            }
        }

        /// <summary>The pump holds the minimum temperature one above the box: Save sends box + 1, a read shows pump − 1.</summary>
        [Fact]
        public void SaveThenReadKeepsTheTemperatureLimitMin()
        {
            using (var t = new Tool(1))
            {
                var box = t.Num("numTemperatureLimitMin");
                // With the sample pump file the box settles at -10 once the queues are empty.
                Tool.Until(() => t.Idle() && box.Value == -10);
                // Save runs within one UI call and the box is read right after it, so any change
                // Save makes to the box shows in afterSave.
                decimal afterSave = Run(() => { Call(t.Form, "btnSaveVal_Click", null, EventArgs.Empty); return box.Value; });
                Tool.Until(() => t.Idle() && t.Got(CommandSet.TemperatureLimitMin) == 1);
                t.Click("btnReadVal_Click");
                // The Read is awaited through its frames: the count of read frames for the minimum
                // temperature must reach two.
                Tool.Until(() => t.Idle() && t.Got(CommandSet.TemperatureLimitMin, CommandMode.READ) == 2);
                Assert.Equal(-10m, Run(() => box.Value));
                // Box -10 and pump -9 keep the offset of one through Save and Read without
                // drifting.
                Assert.Equal(-9, t.Pump.GetValue(CommandSet.TemperatureLimitMin));
                Assert.Equal(-10m, afterSave);

                // The transfer sends the same and leaves the box as well.
                decimal afterTransfer = Run(() => { Call(t.Form, "btnTransferParam_Click", null, EventArgs.Empty); return box.Value; });
                // The transfer is the second write of the value; the pump must still hold -9, the
                // box plus one.
                Tool.Until(() => t.Idle() && t.Got(CommandSet.TemperatureLimitMin) == 2);
                Assert.Equal(-9, t.Pump.GetValue(CommandSet.TemperatureLimitMin));
                Assert.Equal(-10m, afterTransfer);
            }
        }

        [Fact]
        public void ParameterFileSavesLoadsAndRefusesAnotherDeviceType()
        {
            // Only a CP10, CP20 or CC20 refuses the file of another type.
            using (var t = new Tool(1, p => p.SetText(CommandSet.DeviceType1, "CP20")))
            {
                // Both files lie in one new folder, so the altered file sits beside the saved one.
                string file = Tool.TempFile("pump.xml"), other = Path.Combine(Path.GetDirectoryName(file), "other.xml");
                Tool.Until(t.Idle);
                var shown = Boxes(t, Params);
                t.File("btnSaveValFile_Click", "xmlSafeDialog", file);
                WaitFor(() => System.IO.File.Exists(file) && new FileInfo(file).Length > 0);
                string xml = System.IO.File.ReadAllText(file);
                // HoldTime is 500 in the sample pump file, and the device name is written padded
                // with spaces, which the Replace below relies on.
                Assert.Contains("name=\"Tab3_numHoldTime\" value=\"500\"", xml);
                Assert.Contains("name=\"txtDevName\" value=\"CP20        \"", xml);

                // Boxes go to their minimum so that loading the file is the only way back to the
                // shown values.
                foreach (var p in Params)
                    t.Set(p.box, t.Num(p.box).Minimum);
                t.File("btnReadValFile_Click", "xmlOpenDialog", file);
                Tool.Until(() => Boxes(t, Params).SequenceEqual(shown));
                Assert.Equal(shown, Boxes(t, Params));

                // The altered file names CP10 and turns every value of 500, among them the hold
                // time, into 900; the leading quote and trailing space tie the Replace to a value
                // starting with the padded name.
                System.IO.File.WriteAllText(other, xml.Replace("\"CP20 ", "\"CP10 ").Replace("\"500\"", "\"900\""));
                t.File("btnReadValFile_Click", "xmlOpenDialog", other);
                // A message box opens for the file of the other type; after OK and a short pause
                // the hold time must still be 500.
                Answer(DialogResult.OK);
                System.Threading.Thread.Sleep(300);
                Assert.Equal(500m, Run(() => t.Num("Tab3_numHoldTime").Value));
            }
        }
    }

    /// <summary>
    /// Tests run one at a time, as the assembly attribute sets, which the single UI thread, the
    /// static pump address in UsbHidPort and Form1's static mode flags require.
    /// </summary>
    public class ServiceTests
    {
        [Fact]
        public void ServiceSettingsReachThePump()
        {
            // DesiredCurrentRef starts at 30 so that its reset to 0 at the end is visible.
            using (var t = new Tool(1, p => p.SetValue(CommandSet.DesiredCurrentRef, 30)))
            {
                // Count of serial number writes before the attempt that must be refused.
                int serials = t.Got(CommandSet.SerialNumber);
                // 25O417 holds the letter O among the digits; after its message box is answered
                // the write count must not have grown.
                Do(() => t.C<TextBox>("Service_txtSerialNumber").Text = "25O417");
                t.Begin("btnSetSerialNumber_Click");
                Answer(DialogResult.OK);
                Assert.Equal(serials, t.Got(CommandSet.SerialNumber));
                Do(() => t.C<TextBox>("Service_txtSerialNumber").Text = "250999");
                t.Click("btnSetSerialNumber_Click");
                // A numeric serial reaches the pump and comes back into txtSerial.
                WaitFor(() => t.Pump.GetValue(CommandSet.SerialNumber) == 250999 && t.C<TextBox>("txtSerial").Text == "250999");

                var at = new DateTime(2027, 2, 3, 4, 5, 6);
                Do(() => t.C<DateTimePicker>("Tab2_dateTimePicker").Value = at);
                t.Click("btnSetDateTime_Click");
                // The pump clock must lie within five seconds of the picker's value, leaving room
                // for the time the write takes.
                WaitFor(() => Math.Abs((t.Pump.Clock - at).TotalSeconds) < 5);

                Do(() =>
                {
                    t.C<TextBox>("Service_txtServiceCounter").Text = "7000";
                    t.C<TextBox>("Service_txtOperatingCounter").Text = "1300";
                    t.C<TextBox>("Service_txtOperatingTime").Text = "12:34:56";
                    t.C<DateTimePicker>("datGuarantee").Value = new DateTime(2027, 5, 20);
                });
                // Each handler runs to its end before the next, in this order.
                foreach (var h in new[] { "btnSetServiceCounter_Click", "btnDelPressingCycles_Click", "btnDelOpHours_Click", "btnSetGuarantee_Click" })
                    t.Click(h);
                // 12:34:56 arrives as 12·3600 + 34·60 + 56 = 45296 in OperatingHours, and the
                // guarantee date is split into day, month and year.
                WaitFor(() => t.Pump.GetValue(CommandSet.ServiceLimit) == 7000 && t.Pump.GetValue(CommandSet.OperatingCounter) == 1300
                    && t.Pump.GetValue(CommandSet.OperatingHours) == 45296 && t.Pump.GetValue(CommandSet.ServiceStartYear) == 2027);
                Assert.Equal((20, 5), (t.Pump.GetValue(CommandSet.ServiceStartDay), t.Pump.GetValue(CommandSet.ServiceStartMonth)));
                // txtGuarantee shows the date again in the culture's short date form.
                WaitFor(() => t.C<TextBox>("txtGuarantee").Text == new DateTime(2027, 5, 20).ToShortDateString());
                t.Click("btnResetGuarantee_Click");
                // After the reset the day, month and year in the pump must add up to zero.
                WaitFor(() => t.Pump.GetValue(CommandSet.ServiceStartDay) + t.Pump.GetValue(CommandSet.ServiceStartMonth) + t.Pump.GetValue(CommandSet.ServiceStartYear) == 0);

                t.Set("numPressureCusMax_Service", 420);
                t.Set("numPressureCusMin_Service", 180);
                t.Set("numPressure_Service", 310);
                t.Click("btnSetDesiredValues_Service_Click");
                WaitFor(() => t.Pump.GetValue(CommandSet.DesiredPressureLimitH) == 420 && t.Pump.GetValue(CommandSet.DesiredPressureLimitL) == 180
                    && t.Pump.GetValue(CommandSet.DesiredPressure) == 310);

                t.Set("Tab2_numDesiredValueSlope", 50);
                t.Set("Service_numServoOverrunTime", 75);
                Do(() => t.C<CheckBox>("Service_chkResetCurrentReference").Checked = true);
                t.Click("btnSetParameter_Service_Click");
                // The checked reset box sends DesiredCurrentRef 0 in place of the 30 set up at the
                // start, and the box is unchecked again afterwards.
                WaitFor(() => t.Pump.GetValue(CommandSet.DesiredValueSlope) == 50 && t.Pump.GetValue(CommandSet.ServoOverrunTime) == 75
                    && t.Pump.GetValue(CommandSet.DesiredCurrentRef) == 0 && !t.C<CheckBox>("Service_chkResetCurrentReference").Checked);
            }
        }

        [Fact]
        public void CounterButtonsRefuseATextThatIsNoNumber()
        {
            using (var t = new Tool(1))
            {
                // An empty counter text is the input each of the three handlers must refuse.
                Do(() => t.C<TextBox>("Service_txtServiceCounter").Text = "");
                foreach (var h in new[] { "btnSetServiceCounter_Click", "button8_Click", "btnDelPressingCycles_Click" })
                {
                    t.Begin(h);
                    var box = Dialog<Form>();
                    // Each refusal must show the form's warningWrongSerial text, read from the
                    // message box's msgbox_text field.
                    Assert.Equal(F<string>(t.Form, "warningWrongSerial"), Run(() => F<string>(box, "msgbox_text")));
                    Answer(DialogResult.OK);
                }
                Tool.Until(t.Idle);
                // Neither a ServiceLimit nor an OperatingCounter write may have reached the pump.
                Assert.Equal((0, 0), (t.Got(CommandSet.ServiceLimit), t.Got(CommandSet.OperatingCounter)));
            }
        }

        [Fact]
        public void AnEditedServiceFieldIsKeptWhileItIsEdited()
        {
            using (var t = new Tool(2))
            {
                var tabs = t.C<TabControl>("tabControl1");
                Do(() => t.C<TextBox>("Service_txtOperatingTime").Text = "12:00:00");
                // Half a second lets the form's polling run while the text stands edited;
                // switching away and back must still show the typed text.
                System.Threading.Thread.Sleep(500);
                Do(() => { tabs.SelectedTab = tabs.TabPages["tabPage1"]; tabs.SelectedTab = tabs.TabPages["tabService"]; });
                Do(() => Assert.Equal("12:00:00", t.C<TextBox>("Service_txtOperatingTime").Text));
            }
        }

        [Fact]
        public void JbSerialNumberGoesInFourParts()
        {
            using (var t = new Tool(1, p => p.SetText(CommandSet.DeviceType1, "JB20")))
            {
                Do(() => t.C<TextBox>("Service_txtSerialNumber").Text = "JB-2025-0417");
                t.Click("btnSetSerialNumber_Click");
                // DeviceExtName14 takes the last part, so one write of it and empty queues mark
                // the end of the serial.
                WaitFor(() => t.Idle() && t.Got(CommandSet.DeviceExtName14) == 1);
                // The 12 characters JB-2025-0417 split into six and six, JB-202 and 5-0417,
                // leaving the last two parts empty after Trim.
                Assert.Equal(new[] { "JB-202", "5-0417", "", "" },
                    new[] { CommandSet.DeviceExtName11, CommandSet.DeviceExtName12, CommandSet.DeviceExtName13, CommandSet.DeviceExtName14 }.Select(c => t.Pump.GetText(c).Trim()));
            }
        }

        [Fact]
        public void BackupSavesThePumpAndTransferWritesTheFile()
        {
            using (var t = new Tool(2))
            {
                string file = Tool.TempFile("pump.xml"), other = Path.Combine(Path.GetDirectoryName(file), "other.xml");
                // The backup reads from the pump, so the 700 set here must appear in the file.
                t.Pump.SetValue(CommandSet.HoldTime, 700);
                t.File("btnParameterBackup_Click", "xmlSafeDialog", file);
                WaitFor(() => System.IO.File.Exists(file) && new FileInfo(file).Length > 0);
                string xml = System.IO.File.ReadAllText(file);
                Assert.Contains("name=\"Tab3_numHoldTime\" value=\"700\"", xml);

                // The three values are changed after the backup so the store is visible: each must
                // return to the value in the file.
                t.Pump.SetValue(CommandSet.HoldTime, 800);
                t.Pump.SetValue(CommandSet.WarningVoltage, 170);
                t.Pump.SetValue(CommandSet.CorrelationFactor1, 12000);
                t.File("btnOpenParameterData_Click", "xmlOpenDialog", file);
                WaitFor(() => t.C<TextBox>("txtParameterFile").Text == file && t.C<Button>("btnTransferParam").Enabled);
                t.Begin("btnStoreParameterData_Click");
                Answer(DialogResult.Yes);
                // Yes confirms the store; 700, 165 and 10000 are the values the file holds, and up
                // to 30 seconds are allowed.
                WaitFor(() => t.Idle() && t.Pump.GetValue(CommandSet.HoldTime) == 700 && t.Pump.GetValue(CommandSet.WarningVoltage) == 165, 30);
                Assert.Equal(10000, t.Pump.GetValue(CommandSet.CorrelationFactor1));

                // A path typed into the box, not chosen in the dialog.
                System.IO.File.WriteAllText(other, xml.Replace("\"250417\"", "\"250999\""));
                Do(() => t.C<TextBox>("txtParameterFile").Text = other);
                t.Pump.SetValue(CommandSet.HoldTime, 800);
                t.Begin("btnStoreParameterData_Click");
                // This store is answered with OK; the serial from the edited file and the hold
                // time from it must both arrive.
                Answer(DialogResult.OK);
                WaitFor(() => t.Idle() && t.Pump.GetValue(CommandSet.SerialNumber) == 250999 && t.Pump.GetValue(CommandSet.HoldTime) == 700, 30);
            }
        }

        [Fact]
        public void StoreDesiredValueWritesDesiredValueAndRunbackTime()
        {
            using (var t = new Tool(0))
            {
                // With mode 0 both boxes start enabled.
                Do(() => Assert.True(t.Num("ToolInf_numServoOverrunTime").Enabled && t.Num("numDesiredValue").Enabled));
                t.Set("ToolInf_numServoOverrunTime", 80);
                t.Set("numDesiredValue", 350);
                t.Click("btnStoreDesiredValue_Click");
                WaitFor(() => t.Pump.GetValue(CommandSet.ServoOverrunTime) == 80 && t.Pump.GetValue(CommandSet.DesiredPressure) == 350);
                t.Set("ToolInf_numServoOverrunTime", 150);
                t.Click("btnStoreDesiredValue_Click");
                // 150 is not stored as given: pump and box both end at 100.
                WaitFor(() => t.Pump.GetValue(CommandSet.ServoOverrunTime) == 100 && t.Num("ToolInf_numServoOverrunTime").Value == 100);

                // Without a maximum the check box switches the runback time off and on.
                t.Pump.SetValue(CommandSet.ServoOverrunTimeMax, 0);
                // Read picks up the zero maximum, after which chckRLZ shows and the runback box is
                // disabled.
                t.Click("btnReadVal_Click");
                WaitFor(() => t.C<CheckBox>("chckRLZ").Visible && !t.Num("ToolInf_numServoOverrunTime").Enabled);
                Do(() => t.C<CheckBox>("chckRLZ").Checked = false);
                t.Click("btnStoreDesiredValue_Click");
                // Unchecked, the store writes ServoOverrunTime 0 together with ForceDeviation 10.
                WaitFor(() => t.Pump.GetValue(CommandSet.ServoOverrunTime) == 0 && t.Pump.GetValue(CommandSet.ForceDeviation) == 10);
                // Waits for empty queues and a still unchecked box before it is checked again.
                WaitFor(() => t.Idle() && !t.C<CheckBox>("chckRLZ").Checked);
                Do(() => t.C<CheckBox>("chckRLZ").Checked = true);
                t.Click("btnStoreDesiredValue_Click");
                // Checked again, the runback time returns to 100.
                WaitFor(() => t.Pump.GetValue(CommandSet.ServoOverrunTime) == 100);
            }
        }
    }
}
