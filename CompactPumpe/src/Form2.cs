using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CompactPumpe
{
    /// <summary>
    /// Cycle selection for the report and the CSV export. The calendar bolds the tool's operating
    /// days; picking one lists its cycles, and OK hands the checked ones to Form1 in
    /// selectedCurves. The requests go out through the owner, Form1.SendFrame, and Form1's reply
    /// handler fills BoldedDates and calls AddPressung.
    /// </summary>
    public partial class Form2 : Form
    {
        /// <summary>The checked cycle counters, filled by OK.</summary>
        public List<int> selectedCurves = new List<int>();

        // First day of the month the operating days were last asked for.
        private DateTime shownMonth;

        public Form2()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The calendar's bold dates: the days with stored cycles.
        /// </summary>
        public DateTime[] BoldedDates
        {
            get { return monthCalendar1.BoldedDates; }
            set
            {
                monthCalendar1.BoldedDates = value;
                monthCalendar1.UpdateBoldedDates();
            }
        }

        /// <summary>
        /// Asks the tool for the operating days of the month the calendar shows. Owner must be
        /// the Form1 that sends the frames.
        /// </summary>
        public void init()
        {
            shownMonth = new DateTime(monthCalendar1.SelectionStart.Year, monthCalendar1.SelectionStart.Month, 1);
            RequestCycleDays(shownMonth);
        }

        /// <summary>
        /// Lists one cycle counter of the selected day. Counters already listed are not added twice.
        /// </summary>
        public void AddPressung(UInt32 counter)
        {
            if (!lstPressungen.Items.Contains(counter))
                lstPressungen.Items.Add(counter);
        }

        private void RequestCycleDays(DateTime month)
        {
            // The year travels as an offset from 2000, so earlier years send nothing.
            if (month.Year >= 2000)
            {
                ((Form1)Owner).SendFrame(CommandSet.CycleDays, false, new byte[] { (byte)(month.Year - 2000), (byte)month.Month });
            }
        }

        private void monthCalendar1_DateChanged(object sender, DateRangeEventArgs e)
        {
            // Scrolling the calendar moves the selection into the new month; only a change of
            // month asks for its operating days again.
            DateTime month = new DateTime(e.Start.Year, e.Start.Month, 1);
            if (month != shownMonth)
            {
                shownMonth = month;
                RequestCycleDays(month);
            }
        }

        private void monthCalendar1_DateSelected(object sender, DateRangeEventArgs e)
        {
            lstPressungen.Items.Clear();

            // As on the main calendar, only days with stored cycles are asked for.
            DateTime day = e.Start.Date;
            if (day.Year >= 2000 && Array.IndexOf(monthCalendar1.BoldedDates, day) >= 0)
            {
                ((Form1)Owner).SendFrame(CommandSet.CyclesCountDay, true, new byte[] { (byte)(day.Year - 2000), (byte)day.Month, (byte)day.Day });
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // With no cycle checked there is nothing to hand on; the dialog stays open.
            if (lstPressungen.CheckedItems.Count == 0)
                return;
            selectedCurves.Clear();
            foreach (object item in lstPressungen.CheckedItems)
            {
                selectedCurves.Add(Convert.ToInt32(item));
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
