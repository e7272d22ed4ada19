/*
 * Checks the form's cycle views: the calendar of operating days, the per-day list of cycle
 * counters, the curve and its units, new presses, printing, the report's cycle selection and CSV
 * export. Listed reads the list and SelectDay picks a calendar day. ChooseCycles answers the
 * selection dialog that both the report and the export open. Export runs a whole CSV export into a
 * folder and returns the single file it finds there. Tests that export or print close every dialog
 * they open, waiting until printDialog is null where a job must be over.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CompactPumpe;
using UsbLibrary;
using Xunit;
using static Tests.Ui;
using Calendar = Pabo.Calendar.MonthCalendar;

namespace Tests
{
    public class CycleTests
    {
        /// <summary>
        /// Turns the list's items into strings such as "1223", so the list can be compared with
        /// plain arrays.
        /// </summary>
        static string[] Listed(Form1 form) => Run(() => C<ListBox>(form, "lstPressungen").Items.Cast<object>().Select(o => o.ToString()).ToArray());

        static void SelectDay(Form1 form, DateTime day) => Do(() => C<Calendar>(form, "monthCalendar2").SelectDate(day));

        [Fact]
        public void MonthDayAndCurve()
        {
            using (var t = new Tool())
            {
                // Month: the pump's operating days of November are bolded and the newest is selected.
                Do(() => { var cal = C<Calendar>(t.Form, "monthCalendar2"); cal.ActiveMonth.Year = 2026; cal.ActiveMonth.Month = 11; });
                WaitFor(() => C<Calendar>(t.Form, "monthCalendar2").SelectedDates.FirstOrDefault() == new DateTime(2026, 11, 26)
                    && Listed(t.Form).SequenceEqual(new[] { "1223", "1224" }));
                // The days are sorted first, so only which days are held is checked and not their
                // order.
                Assert.Equal(new[] { 5, 12, 19, 26 }, Run(() => t.Form.OperatingDates.Select(d => d.Day).OrderBy(d => d).ToArray()));

                // Day: an operating day lists its cycles, a day without operation empties the list.
                SelectDay(t.Form, new DateTime(2026, 11, 19));
                WaitFor(() => Listed(t.Form).SequenceEqual(new[] { "1219", "1220", "1221", "1222" }));
                SelectDay(t.Form, new DateTime(2026, 11, 20));
                // The 20th has no operation, so its reply must leave the list empty.
                WaitFor(() => Listed(t.Form).Length == 0);

                // Curve: in bar, in percent for a current-process curve, in newtons with force data;
                // its peak, 340 bar, is above the upper tolerance and falls off slowly.
                SelectDay(t.Form, new DateTime(2026, 11, 19));
                WaitFor(() => Listed(t.Form).Length == 4);
                // Each tuple holds a correction factor, the FORCE_DATA flag and the expected axis
                // title. 0x80002710 is 10000 (0x2710) with the top bit set, and the test expects
                // that bit to switch the curve to percent.
                foreach (var (corr, force, unit) in new[] { (10000u, false, "[bar]"), (0x80002710u, false, "[%]"), (10000u, true, "[N]") })
                {
                    var cycle = t.Pump.Cycles.First(c => c.OperatingCounter == 1220);
                    cycle.CorrFactor = corr;
                    // Cycle 1220's first highest sample becomes 170 and the nine after it fall by
                    // 15 each, from 155 down to 35.
                    int peak = Array.IndexOf(cycle.Data, cycle.Data.Max());
                    cycle.Data[peak] = 170;
                    for (int i = 1; i < 10; i++)
                        cycle.Data[peak + i] = (byte)(170 - 15 * i);
                    t.Pump.AddCycle(cycle);
                    // FORCE_DATA is static, so the value set here stays for anything that runs
                    // later in the same process.
                    Form1.FORCE_DATA = force;
                    // Clearing the selection before choosing index 1 (counter 1220) forces a
                    // change event even when 1220 was already selected, so the curve is drawn
                    // again.
                    Do(() => { var list = C<ListBox>(t.Form, "lstPressungen"); list.SelectedIndex = -1; list.SelectedIndex = 1; });
                    WaitFor(() => C<ZedGraph.ZedGraphControl>(t.Form, "zedGraphControl1").GraphPane.YAxis.Title.Text == unit
                        && C<TextBox>(t.Form, "txtCurveCounter").Text.Contains("1220"));
                    Do(() =>
                    {
                        var pane = C<ZedGraph.ZedGraphControl>(t.Form, "zedGraphControl1").GraphPane;
                        Assert.NotEmpty(pane.CurveList);
                        // The axis reaches above the curve's peak.
                        var points = pane.CurveList[0].Points;
                        // Every plotted Y must lie below the axis maximum so the peak stays inside
                        // the pane; the unit is the failure message.
                        Assert.True(Enumerable.Range(0, points.Count).Max(i => points[i].Y) < pane.YAxis.Scale.Max, unit);
                        Assert.StartsWith(new DateTime(2026, 11, 19).ToShortDateString(), C<TextBox>(t.Form, "txtCurveDate").Text);
                        Assert.NotEqual("", C<TextBox>(t.Form, "txtCurveMaxPressure").Text);
                    });
                }
            }
        }

        [Fact]
        public void DayReplyOfNoCyclesFromCounterZeroListsNothing()
        {
            using (var t = new Tool())
            {
                var listed = Listed(t.Form);
                // A day reply built as the pump would send it, with an all-zero payload, which the
                // test name reads as no cycles from counter zero.
                var frame = Communication.Communication.BuildFrame(CommandSet.OperatingCurveDay, CommandMode.READ, new byte[6]);
                // The handler runs through Task.Run, bounded by a ten-second Wait, so a handler
                // that hangs fails the test instead of blocking it.
                var reply = System.Threading.Tasks.Task.Run(() => Do(() => Call(t.Form, "usbHid_OnDataRecieved", null, new DataRecievedEventArgs(frame))));
                Assert.True(reply.Wait(10000));
                // The empty reply must leave the list exactly as it was before.
                Assert.Equal(listed, Listed(t.Form));
            }
        }

        [Fact]
        public void PressAddsTheNewCycleOnceToListAndCalendar()
        {
            using (var t = new Tool())
            {
                // Today has no cycles before the press, so the list starts empty.
                SelectDay(t.Form, DateTime.Today);
                WaitFor(() => Listed(t.Form).Length == 0);
                t.Pump.Press();
                // The new operating day is selected again, and its reply lists the day's counters.
                WaitFor(() => Listed(t.Form).Contains("1235") && t.Form.OperatingDates.Contains(DateTime.Today)
                    && t.Got(CommandSet.CyclesCountDay) > 0 && t.Idle());
                // The half-second pause leaves time for any further replies, after which 1235 must
                // still be listed exactly once.
                System.Threading.Thread.Sleep(500);
                Assert.Equal(new[] { "1235" }, Listed(t.Form));
            }
        }

        [Fact]
        public void PressRightAfterTheStartIsListed()
        {
            using (var t = new Tool())
            {
                // The press comes right after the start, while the start's own requests may still
                // be running, and the new cycle must still be listed.
                t.Pump.Press();
                WaitFor(() => Listed(t.Form).Contains("1235"));
            }
        }

        [Fact]
        public void SinglePrintShowsThePreview()
        {
            using (var t = new Tool())
            {
                // The label is enabled directly, so the single print does not wait for the form to
                // enable it.
                Do(() => C<Label>(t.Form, "lblPrintSingle").Enabled = true);
                // A sixth comment line with the cursor at the start is taken without an error.
                Do(() => C<TextBox>(t.Form, "txtComment").Text = "1\r\n2\r\n3\r\n4\r\n5\r\n6");
                // The handler is called by name with the label as sender. The preview dialog must
                // appear, and it is closed with Cancel.
                Click(t.Form, "printToolStripMenuItem_Click", C<Label>(t.Form, "lblPrintSingle"));
                Dialog<PrintPreviewDialog>();
                Answer(DialogResult.Cancel);
            }
        }

        /// <summary>Picks a day in the report's cycle selection and checks its cycles.</summary>
        static void ChooseCycles(DateTime day, int count)
        {
            var selection = Dialog<Form2>();
            var calendar = C<MonthCalendar>(selection, "monthCalendar1");
            var list = C<CheckedListBox>(selection, "lstPressungen");
            // Bolded dates show that the selection's operating days have loaded before a day is
            // picked.
            WaitFor(() => calendar.BoldedDates.Length > 0);
            // SetDate raises DateChanged but not DateSelected, so the DateSelected handler is
            // called directly with the same one-day range.
            Do(() => { calendar.SetDate(day); Call(selection, "monthCalendar1_DateSelected", calendar, new DateRangeEventArgs(day, day)); });
            WaitFor(() => list.Items.Count == count);
            Do(() =>
            {
                for (int i = 0; i < count; i++)
                    list.SetItemChecked(i, true);
                // Every listed item is checked before OK; a test further down shows that OK with
                // none checked keeps the dialog open.
                C<Button>(selection, "btnOK").PerformClick();
            });
        }

        [Fact]
        public void ReportShowsThePreviewOfTheChosenCycles()
        {
            using (var t = new Tool())
            {
                Click(t.Form, "lblReport_Click", C<Label>(t.Form, "lblReport"));
                // The pump holds three cycles on 7 December 2026, and all three checked ones must
                // reach repCurves.
                ChooseCycles(new DateTime(2026, 12, 7), 3);
                Dialog<PrintPreviewDialog>(30);
                Assert.Equal(3, Run(() => F<System.Collections.IList>(t.Form, "repCurves").Count));
                Answer(DialogResult.Cancel);
            }
        }

        [Fact]
        public void ReportAskedForOfflineLeavesTheNextConnectionAlone()
        {
            // The form is created pointing at localhost:1, where no pump is started, so the report
            // is asked for while offline.
            UsbHidPort.Address = "localhost:1";
            var form = NewForm1();
            Do(() => Call(form, "lblReport_Click", C<Label>(form, "lblReport"), EventArgs.Empty));
            // The pump starts only after the report request. The form must still load its list and
            // draw a curve once it connects.
            var pump = StartPump();
            try
            {
                WaitFor(() => C<ListBox>(form, "lstPressungen").Items.Count > 0
                    && C<ZedGraph.ZedGraphControl>(form, "zedGraphControl1").GraphPane.CurveList.Count > 0, 30);
            }
            finally
            {
                Close(form);
                pump.Stop();
            }
        }

        [Fact]
        public void ReportOkWithNoCycleCheckedKeepsTheSelectionOpen()
        {
            using (var t = new Tool())
            {
                Click(t.Form, "lblReport_Click", C<Label>(t.Form, "lblReport"));
                var selection = Dialog<Form2>();
                Do(() => C<Button>(selection, "btnOK").PerformClick());
                Do(() => Assert.True(selection.Visible));
                Do(() => C<Button>(selection, "btnCancel").PerformClick());
                // Cancel must end the job with printDialog back at null, the same sign Export
                // waits for.
                WaitFor(() => F<object>(t.Form, "printDialog") == null);
            }
        }

        static string Export(Form1 form, string folder, bool exists = false)
        {
            // The export uses the report's click handler, with the CSV menu item as sender.
            Click(form, "lblReport_Click", F<ToolStripMenuItem>(form, "toolStripExportCSV"));
            ChooseCycles(new DateTime(2026, 12, 2), 2);
            // The folder is typed into the dialog opened after the selection, and OK confirms it.
            Answer(DialogResult.OK, 30, folder);
            if (exists)
                Answer(DialogResult.OK); // "already exists!"
            // One file in the folder and printDialog at null together mark the export as finished,
            // and that file's path is returned.
            WaitFor(() => Directory.GetFiles(folder).Length == 1 && Run(() => F<object>(form, "printDialog") == null));
            return Directory.GetFiles(folder)[0];
        }

        [Fact]
        public void CsvExportWritesTheChosenCyclesOnceEachRun()
        {
            using (var t = new Tool(setup: p =>
            {
                // A pressure tool with two cycles on one day; the second peaks lower and earlier.
                // Both fall off over four samples.
                p.SetText(CommandSet.DeviceType1, "HP20");
                // Cycle 1235 rises to 150 at sample 40 and cycle 1236 to 100 at sample 20.
                // MaxPressure is peak·2+10, which gives 310 and 210.
                foreach (var (counter, peakAt, peak) in new[] { (1235u, 40, (byte)150), (1236u, 20, (byte)100) })
                {
                    var c = p.Cycles.Last();
                    c.OperatingCounter = counter;
                    c.StartCount = 0;
                    c.MaxPressure = (ushort)(peak * 2 + 10);
                    // The date bytes read as year, month and day: 26, 12, 2 is 2 December 2026,
                    // the day Export chooses.
                    c.Date = new byte[] { 26, 12, 2 };
                    c.Data = new byte[223];
                    for (int i = 1; i <= peakAt; i++)
                        c.Data[i] = (byte)(peak * i / peakAt);
                    for (int i = 1; i < 5; i++)
                        c.Data[peakAt + i] = (byte)(peak - 20 * i);
                    p.AddCycle(c);
                }
                p.SetValue(CommandSet.OperatingCounter, 1236);
            }))
            {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
                string file = Export(t.Form, folder);
                var first = File.ReadAllLines(file);
                Assert.Equal(2, first.Count(l => l.StartsWith("Cycle:")));
                // Each cycle's peak row is at its own peak: the second cycle's 210 bar at 1.00 s.
                int second = Array.FindIndex(first, l => l.StartsWith("Cycle:,001236"));
                // Sample 20 at 1.00 s means 0.05 s a sample. The row's 210 equals the cycle's
                // MaxPressure of 2·100+10, and {:F} formats with the current culture, as the file
                // does.
                Assert.Contains($"{1.0:F},{210.0:F}", first.Skip(second));

                // An existing file is kept.
                File.WriteAllText(file, "kept");
                Export(t.Form, folder, exists: true);
                Assert.Equal("kept", File.ReadAllText(file));

                // A further export in the same run starts again at the first chosen cycle.
                File.Delete(file);
                Assert.Equal(2, File.ReadAllLines(Export(t.Form, folder)).Count(l => l.StartsWith("Cycle:")));

                // In newtons the second cycle's highest row is at its peak too.
                File.Delete(file);
                Form1.FORCE_DATA = true;
                // Only rows of two numbers after cycle 1236's header are kept, which drops headers
                // and other text lines.
                var rows = File.ReadAllLines(Export(t.Form, folder)).SkipWhile(l => !l.StartsWith("Cycle:,001236"))
                    .Select(l => l.Split(',')).Where(r => r.Length == 2 && double.TryParse(r[0], out _) && double.TryParse(r[1], out _)).ToList();
                // The largest force value must sit at 1.00 s, the same sample as the pressure
                // peak.
                Assert.Equal($"{1.0:F}", rows.OrderByDescending(r => double.Parse(r[1])).First()[0]);
            }
        }
    }
}
