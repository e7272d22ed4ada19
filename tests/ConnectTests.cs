/*
 * Connects the main form to a pump started by the test and checks what the connection shows: tool
 * information, gauges, error reports, polling updates, debug reads, clock correction, an
 * unsupported device, and unplugging and replugging. Most tests use a Tool, which is disposed at
 * the end of its using block. The others start a pump and a form themselves and stop both in
 * finally blocks. Values that arrive through polling are awaited with WaitFor instead of being
 * asserted at once; some waits get the longer limit of 30.
 */
using System;
using System.Windows.Forms;
using AquaControls;
using CompactPumpe;
using Xunit;
using static Tests.Ui;

namespace Tests
{
    public class ConnectTests
    {
        [Fact]
        public void ConnectShowsToolInfoGaugesAndErrors()
        {
            // The setup callback sets an overheat hardware error before the form connects, so the
            // error text and picError are expected from the first readings.
            using (var t = new Tool(setup: p => p.SetValue(CommandSet.HardwareError, (int)HardwareErrors.Overheat)))
            {
                // The gauges' start sweep ends at zero; polling shows the values again.
                WaitFor(() => Math.Abs(C<AquaGauge>(t.Form, "gaugeVoltage").Value - 16.3f) < 0.01 && C<AquaGauge>(t.Form, "gaugeTemp").Value == 27f);
                Do(() =>
                {
                    Assert.Equal("250417", C<TextBox>(t.Form, "txtSerial").Text);
                    Assert.Contains("V1.82", C<TextBox>(t.Form, "txtFWVersion").Text);
                    Assert.Equal("WZ-CP20-0815", C<TextBox>(t.Form, "ToolInf_txtDeviceExtNumber1").Text.Trim());
                    Assert.Equal("1234", C<TextBox>(t.Form, "txtOperatingCounter").Text);
                    Assert.Equal("11:23:42", C<TextBox>(t.Form, "txtOperatingTime").Text);
                    Assert.Equal("8766", C<TextBox>(t.Form, "txtService").Text);
                    // Expected dates are built with ToShortDateString, so they follow the current
                    // culture's format just as the form's fields do.
                    Assert.Equal(new DateTime(2025, 3, 14).ToShortDateString(), C<TextBox>(t.Form, "txtGuarantee").Text);
                    // StartsWith checks only the date part, so whatever follows it in the field
                    // does not matter.
                    Assert.StartsWith(DateTime.Now.ToShortDateString(), C<TextBox>(t.Form, "txtSystemDate").Text);
                    Assert.Contains("Overheat", C<TextBox>(t.Form, "txtErrorReport").Text);
                    Assert.True(C<PictureBox>(t.Form, "picError").Visible);
                });
            }
        }

        [Fact]
        public void PollingShowsChangedValues()
        {
            using (var t = new Tool())
            {
                // All of these values change on the running pump after it has connected, so the
                // form can only show them through its repeated polling.
                t.Pump.SetValue(CommandSet.MotorVoltage, 170);
                t.Pump.SetValue(CommandSet.OperatingCounter, 1235);
                t.Pump.SetValue(CommandSet.SystemError, (int)SystemErrors.Pressure_error);
                // The raw battery value 150 is expected on the voltage gauge as 15, a tenth of it;
                // the motor voltage field only has to show something.
                t.Pump.SetValue(CommandSet.BatteryVoltage, 150);
                t.Pump.SetValue(CommandSet.BoardTemperature, 41);
                t.Pump.SetValue(CommandSet.OperatingHours, 90061); // a day and 1:01:01
                // The operating time is shown in hours with no day part: 90061 s = 25·3600 + 61,
                // hence 25:01:01.
                WaitFor(() => C<AquaGauge>(t.Form, "gaugeTemp").Value == 41f
                    && C<TextBox>(t.Form, "txtOperatingTime").Text == "25:01:01"
                    && C<TextBox>(t.Form, "txtErrorReport").Text.Contains("Pressure error")
                    && C<TextBox>(t.Form, "txtOperatingCounter").Text == "1235"
                    && C<AquaGauge>(t.Form, "gaugeVoltage").Value == 15f
                    && C<TextBox>(t.Form, "Service_txtMotorVoltage").Text != "", 30);
            }
        }

        [Fact]
        public void DebugFormReadSendsTheFrameTyped()
        {
            using (var t = new Tool())
            {
                // The number of serial-number reads so far is the baseline, so a read sent by the
                // debug form can be told apart from the form's own reads.
                int reads = t.Got(CommandSet.SerialNumber, CommandMode.READ);
                Do(() =>
                {
                    // The debug form gets the main form's private Communication instance, so its
                    // frames reach the same pump.
                    using (var debug = new DebugForm(F<Communication.Communication>(t.Form, "comm")))
                    {
                        // The command is entered as its numeric code, typed into txtDataType.
                        C<TextBox>(debug, "txtDataType").Text = ((int)CommandSet.SerialNumber).ToString();
                        Call(debug, "btnReadData_Click", null, EventArgs.Empty);
                    }
                });
                WaitFor(() => t.Got(CommandSet.SerialNumber, CommandMode.READ) > reads);
            }
        }

        [Fact]
        public void ClockOffAsksAndSetsIt()
        {
            // The pump's clock runs an hour behind. The form is expected to ask about it, and
            // answering OK must bring the pump clock within two minutes of now.
            var pump = StartPump(p => p.Clock = DateTime.Now.AddHours(-1));
            var form = NewForm1();
            try
            {
                Answer(DialogResult.OK, 30);
                WaitFor(() => Math.Abs((pump.Clock - DateTime.Now).TotalMinutes) < 2);
            }
            finally
            {
                Close(form);
                pump.Stop();
            }
        }

        [Fact]
        public void UnsupportedDeviceStartsNothing()
        {
            int frames = 0;
            // Product id 0x1234 is not accepted by the form, and every frame the pump receives is
            // counted.
            var pump = StartPump(p => { p.ProductId = 0x1234; p.Received += _ => frames++; });
            var form = NewForm1();
            try
            {
                // The status text is matched exactly, spelling included.
                WaitFor(() => F<ToolStripStatusLabel>(form, "lblStatus").Text == "Unsopported Device connected.");
                // The two-second pause gives any wrongly started polling time to send frames
                // before the count and the serial field are checked.
                System.Threading.Thread.Sleep(2000);
                Do(() => Assert.Equal("", C<TextBox>(form, "txtSerial").Text));
                Assert.Equal(0, frames);
            }
            finally
            {
                Close(form);
                pump.Stop();
            }
        }

        [Fact]
        public void UnplugClearsAndReplugStartsOver()
        {
            using (var t = new Tool())
            {
                WaitFor(() => Math.Abs(C<AquaGauge>(t.Form, "gaugeVoltage").Value - 16.3f) < 0.01); // after the start sweep
                // Stopping the pump acts as an unplug. The form must drop deviceOnline and empty
                // the list, serial, gauge, curve and calendar selection.
                t.Pump.Stop();
                WaitFor(() => !F<bool>(t.Form, "deviceOnline"));
                Do(() =>
                {
                    Assert.Empty(C<ListBox>(t.Form, "lstPressungen").Items);
                    Assert.Equal("", C<TextBox>(t.Form, "txtSerial").Text);
                    Assert.Equal(0f, C<AquaGauge>(t.Form, "gaugeVoltage").Value);
                    Assert.Empty(C<ZedGraph.ZedGraphControl>(t.Form, "zedGraphControl1").GraphPane.CurveList);
                    Assert.Empty(C<Pabo.Calendar.MonthCalendar>(t.Form, "monthCalendar2").SelectedDates);
                });
                // Restarting on the same port must run the whole start again, so the serial and
                // the day list come back.
                t.Pump.Start(t.Pump.Port);
                WaitFor(() => C<TextBox>(t.Form, "txtSerial").Text == "250417" && C<ListBox>(t.Form, "lstPressungen").Items.Count > 0, 30);
            }
        }
    }
}
