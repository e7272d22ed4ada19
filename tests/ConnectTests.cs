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
            var pump = StartPump(p => p.SetValue(CommandSet.HardwareError, (int)HardwareErrors.Overheat));
            var form = Connected();
            try
            {
                // The gauges' start sweep ends at zero; polling shows the values again.
                WaitFor(() => Math.Abs(C<AquaGauge>(form, "gaugeVoltage").Value - 16.3f) < 0.01 && C<AquaGauge>(form, "gaugeTemp").Value == 27f);
                Do(() =>
                {
                    Assert.Equal("250417", C<TextBox>(form, "txtSerial").Text);
                    Assert.Contains("V1.82", C<TextBox>(form, "txtFWVersion").Text);
                    Assert.Equal("WZ-CP20-0815", C<TextBox>(form, "ToolInf_txtDeviceExtNumber1").Text.Trim());
                    Assert.Equal("1234", C<TextBox>(form, "txtOperatingCounter").Text);
                    Assert.Equal("11:23:42", C<TextBox>(form, "txtOperatingTime").Text);
                    Assert.Equal("8766", C<TextBox>(form, "txtService").Text);
                    Assert.Equal(new DateTime(2025, 3, 14).ToShortDateString(), C<TextBox>(form, "txtGuarantee").Text);
                    Assert.StartsWith(DateTime.Now.ToShortDateString(), C<TextBox>(form, "txtSystemDate").Text);
                    Assert.Contains("Overheat", C<TextBox>(form, "txtErrorReport").Text);
                    Assert.True(C<PictureBox>(form, "picError").Visible);
                });
            }
            finally
            {
                Close(form);
                pump.Stop();
            }
        }

        [Fact]
        public void PollingShowsChangedValues()
        {
            var pump = StartPump();
            var form = Connected();
            try
            {
                pump.SetValue(CommandSet.MotorVoltage, 170);
                pump.SetValue(CommandSet.OperatingCounter, 1235);
                pump.SetValue(CommandSet.SystemError, (int)SystemErrors.Pressure_error);
                pump.SetValue(CommandSet.BatteryVoltage, 150);
                pump.SetValue(CommandSet.BoardTemperature, 41);
                WaitFor(() => C<AquaGauge>(form, "gaugeTemp").Value == 41f
                    && C<TextBox>(form, "txtErrorReport").Text.Contains("Pressure error")
                    && C<TextBox>(form, "txtOperatingCounter").Text == "1235"
                    && C<AquaGauge>(form, "gaugeVoltage").Value == 15f
                    && C<TextBox>(form, "Service_txtMotorVoltage").Text != "", 30);
            }
            finally
            {
                Close(form);
                pump.Stop();
            }
        }

        [Fact]
        public void ClockOffAsksAndSetsIt()
        {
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
            var pump = StartPump(p => { p.ProductId = 0x1234; p.Received += _ => frames++; });
            var form = NewForm1();
            try
            {
                WaitFor(() => F<ToolStripStatusLabel>(form, "lblStatus").Text == "Unsopported Device connected.");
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
            var pump = StartPump();
            var form = Connected();
            try
            {
                // The start sweep of the gauges must be over, or it sets them after the unplug.
                WaitFor(() => Math.Abs(C<AquaGauge>(form, "gaugeVoltage").Value - 16.3f) < 0.01);
                pump.Stop();
                WaitFor(() => !F<bool>(form, "deviceOnline"));
                Do(() =>
                {
                    Assert.Empty(C<ListBox>(form, "lstPressungen").Items);
                    Assert.Equal("", C<TextBox>(form, "txtSerial").Text);
                    Assert.Equal(0f, C<AquaGauge>(form, "gaugeVoltage").Value);
                    Assert.Empty(C<ZedGraph.ZedGraphControl>(form, "zedGraphControl1").GraphPane.CurveList);
                    Assert.Empty(C<Pabo.Calendar.MonthCalendar>(form, "monthCalendar2").SelectedDates);
                });
                pump.Start(pump.Port);
                WaitFor(() => C<TextBox>(form, "txtSerial").Text == "250417" && C<ListBox>(form, "lstPressungen").Items.Count > 0, 30);
            }
            finally
            {
                Close(form);
                pump.Stop();
            }
        }
    }
}
