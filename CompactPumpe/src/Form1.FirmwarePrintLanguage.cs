/*
 * Provides the main window's handlers for tab switching, sending device settings over `comm`,
 * running a firmware update on a worker thread, printing a curve report and loading cycle data
 * from the calendar. It also relabels the whole UI from lang.xml. Picking a month asks the device
 * for its cycle days, picking a day starts a thread that asks for that day's cycles, and picking a
 * cycle in lstPressungen requests its curve. The fields deviceOnline, DataPolling, CalDataRequest,
 * selected and currentMonth are shared across these handlers. The status and print texts those
 * handlers show are filled in by SelectLanguage.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.VisualBasic.PowerPacks;
using Pabo.Calendar;
using System.Drawing.Printing;
using System.Xml;
using CompactPumpe.Properties;



namespace CompactPumpe
{
    public partial class Form1 : Form
    {
        //New usb device connected
        private void usbHid_OnDeviceArrived(object sender, EventArgs e)
        {
            // Only the status label changes here; deviceOnline is not touched and no data is
            // requested.
            lblStatus.Text = "Unsopported Device connected.";
        }
        /// <summary>
        /// Runs on every tab change. It first loads whatever data the new tab shows, then lights
        /// the one navigation button that matches the tab.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {


            // The Parameter and Service tabs both show parameter data. When offline no request is
            // made, so these tabs keep the values they already hold.
            if ((tabControl1.SelectedTab == tabParameter) || (tabControl1.SelectedTab == tabService))
            {
                if (deviceOnline)
                {
                    RequestParameterData();
                }
            }
            else if (tabControl1.SelectedTab == tabMaintenanceDiary)
            {
                try
                {
                    // The diary file is named after the serial text plus ".txt", so serial 1234
                    // reads "1234.txt" inside the Diary folder. A missing file or any other read
                    // error lands in the catch and clears the box.
                    if ((Settings.Default.Diary != null) && (Settings.Default.Diary != "") && (Directory.Exists(Settings.Default.Diary)))
                    {
                        textBox32.Text = System.IO.File.ReadAllText(Path.Combine(Settings.Default.Diary, txtSerial.Text + ".txt"));
                    }
                    else
                    {
                        textBox32.Text = "";
                    }

                }
                catch
                {
                    textBox32.Text = "";
                }
            }
            // The service counter is always copied from the main tab. The operating time is copied
            // only while Timer_Service_txtOperatingTime is zero, so a nonzero value leaves the
            // service field untouched.
            if (tabControl1.SelectedTab == tabService)
            {
                Service_txtOperatingCounter.Text = txtOperatingCounter.Text;
                if (Timer_Service_txtOperatingTime == 0)
                {
                    Service_txtOperatingTime.Text = txtOperatingTime.Text;
                }
            }
            // All seven navigation buttons are cleared first, so at most one is active after the
            // switch below.
            btnPowerGraph.Active = btnDiary.Active = btnFirmwareTab.Active = btnInfo.Active = btnMachineState.Active = btnParameter.Active = btnService.Active = false;
            // The cases depend on tab order: 0 graph, 1 parameter, 2 service, 3 diary, 4 firmware,
            // 5 info, 6 machine state. Reordering the tabs means editing this switch. Indices 1
            // and 2 leave every button inactive while the device is offline.
            switch (tabControl1.SelectedIndex)
            {
                case 0:
                    btnPowerGraph.Active = true;
                    break;
                case 1:
                    if (deviceOnline)
                        btnParameter.Active = true;
                    break;
                case 2:
                    if (deviceOnline)
                        btnService.Active = true;
                    break;
                case 3:
                    btnDiary.Active = true;
                    break;
                case 4:
                    btnFirmwareTab.Active = true;
                    break;
                case 5:
                    btnInfo.Active = true;
                    break;
                case 6:
                    btnMachineState.Active = true;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Handle is valid only after base.OnHandleCreated, so registration must follow it. If the
        /// handle is ever recreated, this runs again with the new handle.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            usbHid.RegisterHandle(Handle);
        }
        /// <summary>
        /// usbHid sees every window message before the form's normal handling does.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            usbHid.ParseMessages(ref m);
            base.WndProc(ref m);
        }
        /// <summary>
        /// Copies the PC clock to the device as two frames. The date is three bytes with the year
        /// counted from 2000, so 9 April 2031 becomes 31, 4, 9. Convert.ToByte throws an
        /// OverflowException for years outside 2000 to 2255, and that exception is not caught here.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            byte[] date = new byte[3];
            date[0] = Convert.ToByte(DateTime.Now.Year - 2000);
            date[1] = Convert.ToByte(DateTime.Now.Month);
            date[2] = Convert.ToByte(DateTime.Now.Day);
            comm.SendFrame(CommandSet.Date, true, date);
            // Waits about 100 ms between the two frames while pumping messages, so the window
            // keeps redrawing. Because of that, other clicks can also run during the wait.
            DateTime wait = DateTime.Now.AddMilliseconds(100);

            while (DateTime.Now < wait)
            {
                Application.DoEvents();
            }

            try
            {
                // Time of day is sent as seconds since midnight, so 13:30:15 gives 46800 + 1800 +
                // 15 = 48615. Convert.ToInt32 rounds the fractional part. Any exception from the
                // send is swallowed.
                comm.SendFrame(CommandSet.Time, true, Convert.ToInt32(DateTime.Now.TimeOfDay.TotalSeconds));
            }
            catch
            {
            }

        }
        /// <summary>
        /// The serial text must convert to an Int32. Empty, non-numeric or out-of-range text
        /// throws, shows the warning and sends nothing.
        /// </summary>
        private void btnSetSerial_Click(object sender, EventArgs e)
        {
            int serial = 0;
            try
            {
                serial = Convert.ToInt32(Service_txtSerialNumber.Text);
            }
            catch
            {
                MessageBox.Show(this, warningWrongSerial);
                return;
            }
            comm.SendFrame(CommandSet.SerialNumber, true, serial);

        }

        //Call on Main thread
        /// <summary>
        /// Runs only on the UI thread. One int carries two phases: 0 to 100 is erasing, and above
        /// 100 is programming with 100 subtracted, so 150 shows "programming 50%". NewStatus wins
        /// over success, and success wins over the percent.
        /// </summary>
        private void UpdateStatus(int percent, bool NewStatus, bool success)
        {
            if (NewStatus)
            {
                lblStatus.Text = hintStartingFirmwareUpdate;
                progressBar.Value = 0;
            }
            else if (success)
            {
                lblStatus.Text = hintSuccessFirmwareUpdate;
                progressBar.Value = 0;
            }
            else if (percent > 100)
            {
                progressBar.Value = percent - 100;
                lblStatus.Text = hintProgrammingFirmwareUpdate + (percent - 100) + "%";
            }
            else
            {
                progressBar.Value = percent;
                lblStatus.Text = hintErasingFirmwareUpdate + percent + "%";
            }
        }
        /// <summary>
        /// Entry point of the worker thread started by btnFWUpdate_Click; the argument is the full
        /// file path. The progress callback passes each value to UpdateStatus through Invoke, which
        /// blocks this thread until the UI thread has handled it.
        /// </summary>
        private void DoUpdate(object firmwareFile)
        {
            ProgressCallback callback = new ProgressCallback(delegate(int value)
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new UpdateStatusCallback(UpdateStatus), value, false, false);
                }
                else
                    UpdateStatus(value, false, false);
            });
            // The else branch does the same work as UpdateStatus's NewStatus case, for when the
            // method runs on the UI thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new UpdateStatusCallback(UpdateStatus), 0, true, false);
            }
            else
            {
                progressBar.Value = 0;
                lblStatus.Text = hintStartingFirmwareUpdate;
            }
            // A result of 0 means success. Any other value is appended to the error text, so 3
            // shows hintErrorFirmwareUpdate followed by "3". That message box is raised from the
            // calling thread and has no owner window.
            int result = TransmitProgramm(callback, (string)firmwareFile);
            if (result == 0)
            {
                if (this.InvokeRequired)
                    this.Invoke(new UpdateStatusCallback(UpdateStatus), 0, false, true);
                else
                {
                    progressBar.Value = 0;
                    lblStatus.Text = hintSuccessFirmwareUpdate;
                }
            }
            else
                MessageBox.Show(hintErrorFirmwareUpdate + result);
        }
        /// <summary>
        /// The update thread starts only when GetDeviceCount reports at least one device. The
        /// thread is a background thread, so it does not keep the process alive once the window's
        /// foreground threads end. Both text boxes show just the file name, without its folder.
        /// </summary>
        private void btnFWUpdate_Click(object sender, EventArgs e)
        {
            if (dfuDialog.ShowDialog() == DialogResult.OK)
            {
                txtFirmware.Text = txtFirmware2.Text = Path.GetFileName(dfuDialog.FileName);
                Thread FirmwareUpdateThread = null;
                if (GetDeviceCount() > 0)
                {
                    FirmwareUpdateThread = new Thread(new ParameterizedThreadStart(DoUpdate));
                    FirmwareUpdateThread.IsBackground = true;
                    FirmwareUpdateThread.Start(dfuDialog.FileName);
                }
                else
                {
                    MessageBox.Show(this, warningNoProgrammingDeviceFound + Environment.NewLine + warningNoProgrammingDeviceFoundDesc);
                }

            }
        }
        /// <summary>
        /// Works only with at least one listed cycle and an online device. The preview dialog's
        /// built-in print button is swapped for one that calls Print_Click, so printing always goes
        /// through a printer choice. dia and pdia are fields shared with Print_Click and are
        /// disposed once the preview closes.
        /// </summary>
        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {

            if ((lstPressungen.Items.Count == 0) || !deviceOnline)
                return;
            dia = new PrintDialog();
            PrintDocument pd = new PrintDocument();
            pd.PrinterSettings = dia.PrinterSettings;
            pd.PrintPage += new PrintPageEventHandler(this.printDoc_PrintPage);
            pagenumber = 0;
            pdia = new PrintPreviewDialog();
            pdia.Width = Width;
            pdia.Height = Height;
            pdia.Document = pd;
            // This placeholder strip stays in use if no control is named "toolStrip1". In that
            // case the removal and insertion below act on a strip that is not shown, and the
            // preview keeps its own button.
            ToolStrip ts = new ToolStrip();
            ts.Name = "wrongToolStrip";
            foreach (Control c in pdia.Controls)
            {
                if (c.Name.Equals("toolStrip1"))
                {
                    ts = c as ToolStrip;
                    break;
                }
            }

            // If no item is named "printToolStripButton", this blank button is the one "removed",
            // and its image index is the one copied.
            ToolStripButton oldPrintButton = new ToolStripButton();
            foreach (ToolStripItem tsi in ts.Items) //detection of the print button in the toolstrip
            {
                if (tsi.Name.Equals("printToolStripButton"))
                {
                    oldPrintButton = tsi as ToolStripButton;
                }

            }
            ts.Items.Remove(oldPrintButton);
            ToolStripButton printButton = new ToolStripButton(); //inserting the new Button with the image of the removed one
            printButton.ImageIndex = oldPrintButton.ImageIndex;
            printButton.Visible = true;
            // Index 0 puts the new button first on the strip, where it takes over from the removed
            // one.
            ts.Items.Insert(0, printButton);
            printButton.Click += new EventHandler(Print_Click);
            

            pdia.ShowDialog();
            pdia.Dispose();
            dia.Dispose();
           

        }
        
        /// <summary>
        /// Only the printer name and the copy count are taken from the dialog before printing.
        /// Cancelling the dialog prints nothing.
        /// </summary>
        private void Print_Click(object sender, EventArgs e)
        {

            if (dia.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
              pdia.Document.PrinterSettings.PrinterName = dia.PrinterSettings.PrinterName;
              pdia.Document.PrinterSettings.Copies = dia.PrinterSettings.Copies;
              pdia.Document.Print();
            }
        }
        /// <summary>
        /// Lays out a single page in two columns: the left column starts at the margin, the right
        /// one at the page middle plus 10. For a margin X of 100 and width 650, x = 100 + 325 + 10
        /// = 435. Each row moves y down by one text height plus 20.
        /// </summary>
        private void printDoc_PrintPage(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            int lineoffset;
            g.DrawRectangle(Pens.Gray, e.MarginBounds);
            Font font = new Font("Arial", 14, FontStyle.Bold);
            Font namefont = new Font("Arial", 14);
            // The title is measured in the bold font but drawn in the regular one. The bold height
            // sets where the rule line goes.
            SizeF textsize = g.MeasureString(ProtocolName, font);
            g.DrawString(ProtocolName, namefont, Brushes.Black, new Point(e.MarginBounds.X, e.MarginBounds.Y));
            g.DrawLine(Pens.Black, e.MarginBounds.X, e.MarginBounds.Y + textsize.Height, e.MarginBounds.X + e.MarginBounds.Width, e.MarginBounds.Y + textsize.Height);
            int y = e.MarginBounds.Y + (int)textsize.Height + 20;
            int x = e.MarginBounds.X + e.MarginBounds.Width / 2 + 10;
            Font titlefont = new Font("Arial", 12, FontStyle.Bold);
            textsize = g.MeasureString("Date:", titlefont);
            // The height of a bold 12-point sample sets the row step for every later row,
            // including rows drawn in the regular font.
            lineoffset = (int)textsize.Height;
            g.DrawString(lblDate2.Text + " " + txtCurveDate.Text, titlefont, Brushes.Black, new Point(x, y));
            g.DrawString(lblSerialNumber2.Text + " " + txtSerial.Text, titlefont, Brushes.Black, new Point(e.MarginBounds.X, y));
            y += lineoffset + 20;
            // The graph is rendered 30 units narrower than the margin and one third of its height,
            // at the printer's horizontal DPI. The bitmap is disposed right after it is drawn.
            Bitmap b = zedGraphControl1.GraphPane.GetImage(e.MarginBounds.Width - 30, e.MarginBounds.Height / 3, g.DpiX);
            g.DrawImage(b, e.MarginBounds.X + 1, y);
            y += b.Height + 20;
            b.Dispose();
            g.DrawString(ProtocolStatusInformation, titlefont, Brushes.Black, new Point(e.MarginBounds.X, y));
            Font f = new Font("Arial", 12);
            y += lineoffset + 20;
            // Convert.ToString gives an empty string when nothing is selected, so the label prints
            // with no number.
            g.DrawString(lblCounter.Text + " " + Convert.ToString(lstPressungen.SelectedItem), f, Brushes.Black, new Point(e.MarginBounds.X, y));
            y += lineoffset + 20;
            
            // CurrentProcessDataCurve only picks which label is printed; the value text is the
            // same either way. The same choice is made again for maximum pressure below.
            if (!CurrentProcessDataCurve)
            {
                g.DrawString(lblPerssure.Text + " " + txtCurvePressure.Text, f, Brushes.Black, new Point(x, y));
            }
            else
            {
                g.DrawString(CurveData_Current_lblPerssure.Text + " " + txtCurvePressure.Text, f, Brushes.Black, new Point(x, y));
            }
            g.DrawString(lbltotalRunningTime.Text + " " + txtCurveRunningTime.Text, f, Brushes.Black, new Point(e.MarginBounds.X, y));

                y += lineoffset + 20;
                
                if (!CurrentProcessDataCurve)
                {
                    g.DrawString(lblMaxPerssure.Text + " " + txtCurveMaxPressure.Text, f, Brushes.Black, new Point(x, y));
                }
                else
                {
                    g.DrawString(CurveData_Current_lblMaxPerssure.Text + " " + txtCurveMaxPressure.Text, f, Brushes.Black, new Point(x, y));
                }
                g.DrawString(lblBatteryVoltage2.Text + " " + txtCurveBatVoltage.Text, f, Brushes.Black, new Point(e.MarginBounds.X, y));

            y += lineoffset + 20;
                g.DrawString("", f, Brushes.Black, new Point(x, y));
                // DEG_MODE picks which temperature label is printed; the value always comes from
                // txtCurveChipTemp.
                if (DEG_MODE)
                {
                    g.DrawString(lblChipTemperature2.Text + " " + txtCurveChipTemp.Text, f, Brushes.Black, new Point(e.MarginBounds.X, y));
                }
                else
                {
                    g.DrawString(lblChipTemperatureFar.Text + " " + txtCurveChipTemp.Text, f, Brushes.Black, new Point(e.MarginBounds.X, y));
                }

            y += lineoffset + 20;
            // Error text wraps inside a box as wide as x minus the margin X minus 20, so 435 - 100
            // - 20 = 315. Its measured height moves y down. If that height truncates to 0, a
            // normal row step is used instead.
            float messagesize = g.MeasureString(txtCurveError.Text, f, x - e.MarginBounds.X - 20).Height;
            g.DrawString(txtCurveError.Text, f, Brushes.Black, new RectangleF(new Point(x, y), new SizeF(x - e.MarginBounds.X - 20, messagesize)));
            g.DrawString(lblError2.Text + " ", f, Brushes.Black, new Point(e.MarginBounds.X, y));
            y += ((int)messagesize == 0) ? lineoffset + 20 : (int)messagesize + 20;
            // The warning row repeats the error row's layout, with the same width and the same
            // fallback step.
            messagesize = g.MeasureString(txtCurveWarning.Text, f, x - e.MarginBounds.X - 20).Height;
            g.DrawString(txtCurveWarning.Text, f, Brushes.Black, new RectangleF(new Point(x, y), new SizeF(x - e.MarginBounds.X - 20, messagesize)));
            g.DrawString(lblWarning2.Text + " ", f, Brushes.Black, new Point(e.MarginBounds.X, y));
            e.HasMorePages = false;
            y += ((int)messagesize == 0) ? lineoffset + 20 : (int)messagesize + 20;
            // The comment box is limited to eight row heights. Text that does not fit inside the
            // rectangle is not drawn.
            g.DrawString(txtComment.Text, f, Brushes.Black, new RectangleF(new Point(x, y), new SizeF(x - e.MarginBounds.X - 20, 8 * lineoffset)));
            g.DrawString(lblComment.Text, f, Brushes.Black, new Point(e.MarginBounds.X, y));
            // The report is always one page, whatever the text lengths.
            e.HasMorePages = false;
            font.Dispose();
            namefont.Dispose();
            titlefont.Dispose();
            f.Dispose();
        }
       
        /// <summary>
        /// Clicking the footer jumps the calendar to the current month and year.
        /// </summary>
        private void monthCalendar2_FooterClick(object sender, ClickEventArgs e)
        {
            monthCalendar2.ActiveMonth.Year = DateTime.Now.Year;
            monthCalendar2.ActiveMonth.Month = DateTime.Now.Month;

        }
        private void monthCalendar2_DayClick(object sender, DayClickEventArgs e)
        {
            // A day click selects the date only when nothing is selected yet; clicks while a date
            // is selected change nothing here.
            if (monthCalendar2.SelectedDates.Count == 0)
            {
                monthCalendar2.SelectDate(Convert.ToDateTime(e.Date));
            }
        }
        /// <summary>
        /// Waits one second while pumping messages, then stops if a calendar request is still
        /// pending. Only the month number is compared with currentMonth, so the same month in
        /// another year counts as unchanged.
        /// </summary>
        private void monthCalendar2_MonthChanged(object sender, MonthChangedEventArgs e)
        {
            DateTime wait = DateTime.Now.AddMilliseconds(1000);
            while (DateTime.Now < wait)
            {
                Application.DoEvents();
            }
            if (CalDataRequest)
                return;
            if (currentMonth != Convert.ToInt16(monthCalendar2.ActiveMonth.Month))
            {
                lstPressungen.Refresh();
                OperatingDates.Clear();
                monthCalendar2.ClearSelection();
                // Resets the stored selection together with the cleared list, dates and calendar
                // marks, so no stale day survives a month change.
                selected = Convert.ToDateTime("01.01.0001");
                currentMonth = Convert.ToInt16(monthCalendar2.ActiveMonth.Month);

                // Years before 2000 clear the view but send nothing, since the year byte is
                // counted from 2000. For March 2024 the frame carries {24, 3}.
                if (Convert.ToInt16(monthCalendar2.ActiveMonth.Year) >= 2000)
                {
                    if (DataPolling)
                        DataPolling = false;
                    lstPressungen.Items.Clear();
                    CalDataRequest = true;
                    comm.SendFrame(CommandSet.CycleDays, false, new byte[2]{Convert.ToByte(monthCalendar2.ActiveMonth.Year - 2000),Convert.ToByte(monthCalendar2.ActiveMonth.Month)});
                }
            }
        }
        /// <summary>
        /// The day must be in OperatingDates, which is emptied on each month change. Any other day
        /// just empties the cycle list. e.Days[0] is a date string that is parsed several times
        /// below.
        /// </summary>
        public void monthCalendar2_DaySelected(object sender, DaySelectedEventArgs e)
        {
            if (!OperatingDates.Contains(Convert.ToDateTime(e.Days[0])))
            {
                lstPressungen.Items.Clear();
                lstPressungen.Refresh();
                return;
            }
            if (DataPolling)
                DataPolling = false;
            // reload is set here, so the fetch block below runs for every selected operating day.
            // The string comparison that follows cannot change that.
            reload = true;

            selected = DateTime.Parse(e.Days[0]);
            if (e.Days[0] != selected.Date.ToShortDateString() || lstPressungen.Items.Count == 0)
            {
                selected = DateTime.Parse(e.Days[0]);
                reload = true;
            }
            if (reload)
            {
                lstPressungen.Items.Clear();
                CalDataRequest = true;

                // The cycle request is sent from a new thread that is not marked as a background
                // thread. getNewestCurve is set right after the thread starts, possibly before the
                // request has gone out.
                Thread getCyclecountThread = new Thread(new ParameterizedThreadStart(GetDayCycles));
                selected = Convert.ToDateTime(e.Days[0]);
                getCyclecountThread.Start(selected);

                getNewestCurve = true;
                reload = false;
            }
        }
       
        /// <summary>
        /// Runs on the thread started in monthCalendar2_DaySelected. It turns off DataPolling and
        /// empties RequestQueue before asking for the day's cycle count. For 15 March 2024 it sends
        /// {24, 3, 15}. Dates before 2000 send nothing.
        /// </summary>
        public void GetDayCycles(Object o)
        {
            DateTime date = (DateTime)o;
            if (date.Year >= 2000)
            {
                if (DataPolling)
                    DataPolling = false;
                RequestQueue.Clear();
                comm.SendFrame(CommandSet.CyclesCountDay, true, new byte[3]{ Convert.ToByte(date.Year -2000), Convert.ToByte(date.Month), Convert.ToByte(date.Day)});
            }
        }
        private void lstPressungen_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A null sender returns before polling is stopped or any request is made.
            if (sender == null)
                return;            
            DataPolling = false;
            try
            {
                // With no selection Convert.ToInt32 yields 0, so cycle 0 is requested. Item text
                // that is not a number throws and shows the message box instead.
                int selectedcycle = Convert.ToInt32(lstPressungen.SelectedItem);
                byte[] buffer=new byte[6];
                byte[] number = BitConverter.GetBytes(selectedcycle);
                byte[] packet = BitConverter.GetBytes(0);
                Array.Copy(number,0,buffer,0,4);
                // The frame is six bytes: the cycle number as four bytes, then a two-byte packet
                // number of 0. BitConverter follows machine byte order, which is little-endian on
                // Windows PCs, so cycle 300 goes out as 2C 01 00 00 00 00.
                Array.Copy(packet,0,buffer,4,2);
                comm.SendFrame(CommandSet.OperatingCurve, false, buffer);
            }
            catch (Exception)
            {
                MessageBox.Show("Fehler");
            }
        }
        private void lblPrintSingle_Click(object sender, EventArgs e)
        {                            
        }
        /// <summary>
        /// Sends the guarantee start date as three frames, about 100 ms apart with the UI kept
        /// responsive in between. Day and month go as single bytes; the year goes as a 16-bit
        /// value, so it is not offset from 2000.
        /// </summary>
        private void button12_Click(object sender, EventArgs e)
        {
                comm.SendFrame(CommandSet.ServiceStartDay, true, (byte)datGuarantee.Value.Day);
                DateTime wait = DateTime.Now.AddMilliseconds(100);
                while (DateTime.Now < wait)
                {
                    Application.DoEvents();
                }
                comm.SendFrame(CommandSet.ServiceStartMonth, true, (byte)datGuarantee.Value.Month);
                wait = DateTime.Now.AddMilliseconds(100);
                while (DateTime.Now < wait)
                {
                    Application.DoEvents();
                }
                comm.SendFrame(CommandSet.ServiceStartYear, true, (Int16)datGuarantee.Value.Year);
        }
        private void button8_Click(object sender, EventArgs e)
        {
            // The counter text must parse as an int. On success the counter is sent and the cycle
            // list is emptied, since its entries no longer apply.
            if (!int.TryParse(Service_txtServiceCounter.Text, out int counter))
            {
                MessageBox.Show(this, warningWrongSerial);
                return;
            }
            comm.SendFrame(CommandSet.OperatingCounter,true,counter);
            lstPressungen.Items.Clear();
        }
        #region Languages
        private void lblComment_Click(object sender, EventArgs e)
        {
            
        }
        /// <summary>
        /// Loads lang.xml from the program folder with XmlResolver set to null, so no external
        /// references are resolved. The entry whose "code" attribute equals lang is used; if
        /// several match, the last one wins. Any child without that attribute, or any non-element
        /// child, makes the lookup throw.
        /// </summary>
        private void SelectLanguage(string lang)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(System.IO.Path.Combine(Application.StartupPath, "lang.xml"));
            XmlNode root = null;
            foreach (XmlNode node in doc.DocumentElement.ChildNodes)
            {
                if (node.Attributes["code"].Value == lang)
                    root = node;
            }
            if (root != null)
            {
                // Top-level controls are matched to entries by Name, with the fixed marker word
                // removed from the text. Every control with children is recursed into, except the
                // graph control.
                foreach (Control c in Controls)
                {
                    foreach (XmlNode node in root.ChildNodes)
                    {
                        if (node.Attributes["name"].Value == c.Name)
                            c.Text = node.InnerText.Replace("Talrinix", "");
                    }
                    if ((c.Name != "zedGraphControl1") && (c.Controls.Count > 0))
                        LocalizeChilds(c, root);
                }
                // The foreach casts each menu bar item to ToolStripMenuItem, so any other item
                // type in menuStrip1.Items throws an InvalidCastException.
                foreach (ToolStripMenuItem tsmi in menuStrip1.Items)
                {
                    foreach (XmlNode node in root.ChildNodes)
                    {
                        if (node.Attributes["name"].Value == tsmi.Name)
                            tsmi.Text = node.InnerText.Replace("Talrinix", "");
                    }
                    if ((tsmi.DropDownItems.Count > 0))
                        LocalizeMenueChilds(tsmi, root);
                }
                
                // A third pass fills texts that belong to no control of the same name. The window
                // title becomes the ApplicationName text with the product version in parentheses.
                // btnPowerGraph, tabCustomersDiary and HintSaveParameter keep their text
                // unchanged, without the marker removal.
                foreach(XmlNode node in root.ChildNodes)
                {
                    switch (node.Attributes["name"].Value)
                    {
                        case "ApplicationName":
                            Text = node.InnerText.Replace("Talrinix", "") + "(" + Application.ProductVersion +")";
                            break;
                        case "ProtocolName":
                            ProtocolName = node.InnerText.Replace("Talrinix", "");
                            break;
                        case "ProtocolStatusInformation":
                        ProtocolStatusInformation = node.InnerText.Replace("Talrinix", "");
                            break;
                        case "btnPowerGraph":
                            btnPowerGraph.Text = node.InnerText;
                            break;
                        case "tabCustomersDiary":
                            btnDiary.Text = node.InnerText;
                            break;
                        case "warningNoProgrammingDeviceFound":
                            warningNoProgrammingDeviceFound = node.InnerText.Replace("Talrinix", "");
                            break;
                        case "warningNoProgrammingDeviceFoundDesc":
                            warningNoProgrammingDeviceFoundDesc = node.InnerText.Replace("Talrinix", "");
                            break;
                        case "hintStartingFirmwareUpdate":
                            hintStartingFirmwareUpdate = node.InnerText.Replace("Talrinix", "");
                            break;
                        case "hintSuccessFirmwareUpdate":
                            hintSuccessFirmwareUpdate = node.InnerText.Replace("Talrinix", "");
                            break;
                        case "hintErrorFirmwareUpdate":
                            hintErrorFirmwareUpdate = node.InnerText.Replace("Talrinix", "");
                            break;
                        case "hintProgrammingFirmwareUpdate":
                            hintProgrammingFirmwareUpdate = node.InnerText.Replace("Talrinix", "");
                            break;
                        case "hintErasingFirmwareUpdate":
                            hintErasingFirmwareUpdate = node.InnerText.Replace("Talrinix", "");
                            break;
                        case "warningWrongSerial":
                            warningWrongSerial = node.InnerText.Replace("Talrinix", "");
                            break;
                        case "hintFoundDevice":
                            hintFoundDevice = node.InnerText.Replace("Talrinix", "");
                            break;
                        case "hintLostDevice":
                            hintLostDevice = node.InnerText.Replace("Talrinix", "");
                            break;
                        case "hintWriteSuccess":
                            hintWriteSuccess = node.InnerText.Replace("Talrinix", "");
                            break;
                        case "hintReadSuccess":
                            hintReadSuccess = node.InnerText.Replace("Talrinix", "");
                            break;
                        case "hintReadData":
                            hintReadData = node.InnerText.Replace("Talrinix", "");
                            break;
                        case "hintStoreData":
                            hintStoreData = node.InnerText.Replace("Talrinix", "");
                            break;
                        case "SystemErrControl_time_overrun":
                            SystemErrControl_time_overrun = node.InnerText.Replace("Talrinix", "");
                            break;
                        case "SystemErrPressure_error":
                            SystemErrPressure_error = node.InnerText.Replace("Talrinix", "");
                            break;
                        case "AkkuErrAkku_siganl_error":
                            AkkuErrAkku_siganl_error = node.InnerText.Replace("Talrinix", "");
                            break;
                        case "AkkuErrVoltage_underrun":
                            AkkuErrVoltage_underrun = node.InnerText.Replace("Talrinix", "");
                            break;
                        case "HardwareErrADC_Error":
                            HardwareErrADC_Error = node.InnerText.Replace("Talrinix", "");
                            break;
                        case "HardwareErrConnection_loss":
                            HardwareErrConnection_loss = node.InnerText.Replace("Talrinix", "");
                            break;
                        case "HardwareErrCurrent_overrun":
                            HardwareErrCurrent_overrun = node.InnerText.Replace("Talrinix", "");
                            break;
                        case "HardwareErrMain_supply_transistor":
                            HardwareErrMain_supply_transistor = node.InnerText.Replace("Talrinix", "");
                            break;
                        case "HardwareErrOverheat":
                            HardwareErrOverheat = node.InnerText.Replace("Talrinix", "");
                            break;
                        case "HardwareErrPower_stage_error":
                            HardwareErrPower_stage_error = node.InnerText.Replace("Talrinix", "");
                            break;
                        case "HardwareErrPressure_sensor_error":
                            HardwareErrPressure_sensor_error = node.InnerText.Replace("Talrinix", "");
                            break;
                        case "HardwareErrValveControl":
                            HardwareErrValveControl = node.InnerText.Replace("Talrinix", "");
                            break;
                        case "HintSaveParameter":
                            HintSaveParameter = node.InnerText;
                            break;
                        case "ToolInf_lblDesiredValue":
                            // The label is only updated when ANDing DP.ConfigFlags with
                            // CurrentProcessData gives zero; "[%]" is then shown as "[bar]". When
                            // that test is nonzero, the label keeps its previous text.
                            if ((DP.ConfigFlags & CurrentProcessData) == 0)
                            {
                                ToolInf_lblDesiredValue.Text = node.InnerText.Replace("[%]", "[bar]");
                            }
                            break;
                    }
                }
                
                // The navigation buttons copy their text from the tab pages. This only works after
                // the control pass above has localized the tabs, so it must stay last.
                btnMachineState.Text = tabMachineState.Text;
                btnFirmwareTab.Text = tabFirmware.Text;
                btnInfo.Text = tabInformation.Text;
                btnParameter.Text = tabParameter.Text;
                btnService.Text = tabService.Text;
            }
            else
                MessageBox.Show("Lang not Found");
        }
        /// <summary>
        /// Walks the control tree depth first, applying the same Name match at every level. It
        /// skips recursion only for a child whose Name equals its host's; unlike the top level, it
        /// does not skip the graph control.
        /// </summary>
        private void LocalizeChilds(Control host, XmlNode langnode)
        {
            foreach (Control c in host.Controls)
            {
                foreach (XmlNode node in langnode.ChildNodes)
                {
                    if (node.Attributes["name"].Value == c.Name)
                        c.Text = node.InnerText.Replace("Talrinix", "");
                }
                if ((c.Name != host.Name) && (c.Controls.Count > 0))
                    LocalizeChilds(c, langnode);
            }
        }
        private void LocalizeMenueChilds(ToolStripMenuItem host, XmlNode langnode)
        {
            foreach (ToolStripItem c in host.DropDownItems)
            {
                foreach (XmlNode node in langnode.ChildNodes)
                {
                    if (node.Attributes["name"].Value == c.Name)
                        c.Text = node.InnerText.Replace("Talrinix", "");
                }
                // Recursion happens only when the item's exact type is ToolStripMenuItem.
                // Subclasses and other item types are not walked, even if they have children.
                if ((typeof(ToolStripMenuItem) == c.GetType()) && ((ToolStripMenuItem)c).DropDownItems.Count > 0)
                    LocalizeMenueChilds((ToolStripMenuItem)c, langnode);

            }
        }
        /// <summary>
        /// These four handlers apply the language right away and save the code in the settings. The
        /// menu handlers below pass their code and the calendar to SetLanguage instead.
        /// </summary>
        private void btnde_Click(object sender, EventArgs e)
        {
            SelectLanguage("de");
            Settings.Default.Language = "de";
            Settings.Default.Save();
        }
        private void btngb_Click(object sender, EventArgs e)
        {
            SelectLanguage("en");
            Settings.Default.Language = "en";
            Settings.Default.Save();
        }
        private void btnit_Click(object sender, EventArgs e)
        {
            SelectLanguage("it");
            Settings.Default.Language = "it";
            Settings.Default.Save();
        }
        private void pnlFrance_Click(object sender, EventArgs e)
        {
            SelectLanguage("fr");
            Settings.Default.Language = "fr";
            Settings.Default.Save();
        }
        private void deutschToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetLanguage("de", monthCalendar2);
        }
        private void englishToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetLanguage("en", monthCalendar2);
        }
        private void francaisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetLanguage("fr", monthCalendar2);
        }
        private void italianoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetLanguage("it", monthCalendar2);
        }
        private void españolToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetLanguage("es", monthCalendar2);
        }
        private void svenskaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetLanguage("sv", monthCalendar2);
        }
        /// <summary>
        /// The code passed here is "cn".
        /// </summary>
        private void chineseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetLanguage("cn", monthCalendar2);
        }
        private void japaneseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetLanguage("ja", monthCalendar2);
        }

        
        #endregion
    }
}
