// Stand-in for the Pabo.Calendar month calendar control. The calendar itself is Windows Forms'
// own MonthCalendar, docked inside this control. This control keeps the selected day, the
// bolded days and the shown month, and raises the events the program listens to. What the user
// does in the inner calendar is passed on later (BeginInvoke), one action at a time and in order,
// so the program's handlers (which pump messages) run only after the inner calendar has finished
// its own mouse handling, and never inside one another.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Pabo.Calendar
{
    public delegate void MonthChangedEventHandler(object sender, MonthChangedEventArgs e);
    public delegate void DaySelectedEventHandler(object sender, DaySelectedEventArgs e);
    public delegate void DayClickEventHandler(object sender, DayClickEventArgs e);
    public delegate void ClickEventHandler(object sender, ClickEventArgs e);

    public class MonthChangedEventArgs : EventArgs
    {
    }

    public class ClickEventArgs : EventArgs
    {
    }

    public class DaySelectedEventArgs : EventArgs
    {
        /// <summary>The selected days as short date strings (current culture).</summary>
        public string[] Days { get; private set; }

        public DaySelectedEventArgs(string[] days)
        {
            Days = days;
        }
    }

    public class DayClickEventArgs : EventArgs
    {
        /// <summary>The clicked day as a short date string (current culture).</summary>
        public string Date { get; private set; }

        public DayClickEventArgs(string date)
        {
            Date = date;
        }
    }

    /// <summary>Information for one day. Only the bolding is shown.</summary>
    public class DateItem
    {
        public DateTime Date { get; set; }
        public bool BoldedDate { get; set; }
    }

    /// <summary>The day information given to the calendar with AddDateInfo.</summary>
    public class DateItemCollection
    {
        private readonly MonthCalendar owner;
        internal readonly List<DateItem> Items = new List<DateItem>();

        internal DateItemCollection(MonthCalendar owner)
        {
            this.owner = owner;
        }

        public void Clear()
        {
            Items.Clear();
            owner.UpdateBolding();
        }
    }

    /// <summary>The month the calendar shows. Setting Year or Month moves it.</summary>
    public class ActiveMonth
    {
        private readonly MonthCalendar owner;
        internal int year;
        internal int month;

        internal ActiveMonth(MonthCalendar owner, int year, int month)
        {
            this.owner = owner;
            this.year = year;
            this.month = month;
        }

        public int Year
        {
            get { return year; }
            set { owner.ShowMonth(value, month, true); }
        }

        public int Month
        {
            get { return month; }
            set { owner.ShowMonth(year, value, true); }
        }
    }

    /// <summary>Weekday header settings. The font is only kept: the inner calendar draws the
    /// weekday names in its own font.</summary>
    public class Weekdays
    {
        public Font Font { get; set; }
    }

    public class MonthCalendar : UserControl
    {
        private readonly InnerCalendar calendar = new InnerCalendar();
        private readonly List<DateTime> selectedDates = new List<DateTime>();
        private CultureInfo culture = CultureInfo.CurrentCulture;
        // Set while this control moves the inner calendar itself, so that is not taken as the user.
        private bool updating;
        // What the user did in the inner calendar, handled in order and one at a time: a handler
        // that pumps messages must not see the next user action run inside it.
        private readonly Queue<MethodInvoker> userActions = new Queue<MethodInvoker>();
        private bool handlingUserActions;

        public event MonthChangedEventHandler MonthChanged;
        public event DaySelectedEventHandler DaySelected;
        public event DayClickEventHandler DayClick;
        public event ClickEventHandler FooterClick;

        public MonthCalendar()
        {
            ActiveMonth = new ActiveMonth(this, DateTime.Today.Year, DateTime.Today.Month);
            // The inner calendar starts with today selected, and so does this control.
            selectedDates.Add(DateTime.Today);
            SelectedDates = selectedDates.AsReadOnly();
            Dates = new DateItemCollection(this);
            Weekdays = new Weekdays();
            Weekdays.Font = Font;

            calendar.Dock = DockStyle.Fill;
            calendar.MaxSelectionCount = 1;
            calendar.CalendarDimensions = new Size(1, 1);
            // Mono's calendar leaves the day numbers out at some font sizes, the default 8.25 pt
            // among them; at 8 pt they are drawn.
            calendar.Font = new Font(Font.FontFamily, 8f);
            // Docked in a larger control Mono would make room for more months but still draw one,
            // pushing the "today" footer out of sight; so it keeps the size of one month.
            calendar.MaximumSize = calendar.Size;
            calendar.DateChanged += Calendar_DateChanged;
            calendar.DateSelected += Calendar_DateSelected;
            calendar.TodayClick += Calendar_TodayClick;
            Controls.Add(calendar);
        }

        public ActiveMonth ActiveMonth { get; private set; }

        /// <summary>The selected day; empty when nothing is selected.</summary>
        public ReadOnlyCollection<DateTime> SelectedDates { get; private set; }

        public DateItemCollection Dates { get; private set; }

        public Weekdays Weekdays { get; private set; }

        /// <summary>The culture; the inner calendar takes its first day of the week from it.</summary>
        public CultureInfo Culture
        {
            get { return culture; }
            set
            {
                culture = value ?? CultureInfo.CurrentCulture;
                // System.DayOfWeek counts from Sunday, Windows Forms' Day from Monday.
                calendar.FirstDayOfWeek = (Day)(((int)culture.DateTimeFormat.FirstDayOfWeek + 6) % 7);
            }
        }

        /// <summary>Adds day information; days with BoldedDate are shown bold. Items without a
        /// date (DateTime.MinValue) bold nothing.</summary>
        public void AddDateInfo(DateItem[] info)
        {
            foreach (DateItem item in info)
            {
                if (item != null && !Dates.Items.Contains(item))
                {
                    Dates.Items.Add(item);
                }
            }
            UpdateBolding();
        }

        public void ResetDateInfo()
        {
            Dates.Clear();
        }

        /// <summary>Selects the day (showing its month first) and raises DaySelected.</summary>
        public void SelectDate(DateTime date)
        {
            date = date.Date;
            ShowMonth(date.Year, date.Month, true);
            selectedDates.Clear();
            selectedDates.Add(date);
            ShowInCalendar();
            OnDaySelected(date);
        }

        public void ClearSelection()
        {
            selectedDates.Clear();
        }

        internal void UpdateBolding()
        {
            List<DateTime> days = new List<DateTime>();
            foreach (DateItem item in Dates.Items)
            {
                if (item.BoldedDate && item.Date != DateTime.MinValue)
                {
                    days.Add(item.Date.Date);
                }
            }
            calendar.BoldedDates = days.ToArray();
        }

        /// <summary>Makes year/month the active month and raises MonthChanged if that changed it.
        /// moveCalendar is false when the inner calendar has already moved there.</summary>
        internal void ShowMonth(int year, int month, bool moveCalendar)
        {
            if (year < 1 || year > 9999)
                throw new ArgumentOutOfRangeException("year");
            if (month < 1 || month > 12)
                throw new ArgumentOutOfRangeException("month");
            if (year == ActiveMonth.year && month == ActiveMonth.month)
                return;

            ActiveMonth.year = year;
            ActiveMonth.month = month;
            if (moveCalendar)
            {
                ShowInCalendar();
            }
            if (MonthChanged != null)
            {
                MonthChanged(this, new MonthChangedEventArgs());
            }
        }

        /// <summary>Moves the inner calendar to the active month, on the selected day if that is
        /// in this month, else on the first.</summary>
        private void ShowInCalendar()
        {
            DateTime day = new DateTime(ActiveMonth.year, ActiveMonth.month, 1);
            if (selectedDates.Count > 0 && selectedDates[0].Year == day.Year && selectedDates[0].Month == day.Month)
            {
                day = selectedDates[0];
            }
            if (day < calendar.MinDate)
                day = calendar.MinDate.Date;
            if (day > calendar.MaxDate)
                day = calendar.MaxDate.Date;

            updating = true;
            try
            {
                calendar.SetDate(day);
            }
            finally
            {
                updating = false;
            }
        }

        private void OnDaySelected(DateTime day)
        {
            if (DaySelected != null)
            {
                DaySelected(this, new DaySelectedEventArgs(new string[] { day.ToShortDateString() }));
            }
        }

        // The user moved the inner calendar (month buttons, keys, a day of another month).
        private void Calendar_DateChanged(object sender, DateRangeEventArgs e)
        {
            if (updating)
                return;
            Later(delegate
            {
                DateTime shown = calendar.SelectionStart;
                ShowMonth(shown.Year, shown.Month, false);
            });
        }

        // The user picked a day: it becomes the selection, then DayClick and DaySelected follow.
        private void Calendar_DateSelected(object sender, DateRangeEventArgs e)
        {
            if (updating)
                return;
            DateTime day = e.Start.Date;
            Later(delegate
            {
                ShowMonth(day.Year, day.Month, false);
                selectedDates.Clear();
                selectedDates.Add(day);
                if (DayClick != null)
                {
                    DayClick(this, new DayClickEventArgs(day.ToShortDateString()));
                }
                OnDaySelected(day);
            });
        }

        private void Calendar_TodayClick(object sender, EventArgs e)
        {
            Later(delegate
            {
                if (FooterClick != null)
                {
                    FooterClick(this, new ClickEventArgs());
                }
            });
        }

        private void Later(MethodInvoker action)
        {
            userActions.Enqueue(action);
            BeginInvoke((MethodInvoker)HandleUserActions);
        }

        private void HandleUserActions()
        {
            if (handlingUserActions)
                return;   // called from a handler pumping messages; the loop below takes it
            handlingUserActions = true;
            try
            {
                while (userActions.Count > 0)
                {
                    userActions.Dequeue()();
                }
            }
            finally
            {
                handlingUserActions = false;
                if (userActions.Count > 0 && IsHandleCreated)
                    BeginInvoke((MethodInvoker)HandleUserActions);
            }
        }

        /// <summary>The inner calendar. A click on its "today" footer is only reported, so the
        /// program's FooterClick handler decides what happens.</summary>
        private class InnerCalendar : System.Windows.Forms.MonthCalendar
        {
            public event EventHandler TodayClick;

            protected override void OnMouseDown(MouseEventArgs e)
            {
                if (e.Button == MouseButtons.Left && HitTest(e.Location).HitArea == HitArea.TodayLink)
                {
                    if (TodayClick != null)
                    {
                        TodayClick(this, EventArgs.Empty);
                    }
                    return;
                }
                base.OnMouseDown(e);
            }
        }
    }
}
