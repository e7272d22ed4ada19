/*
 * Event handlers of the main form that turn user actions into device commands and printed or
 * exported reports. The report path starts in lblReport_Click, which queues one OperatingCurve
 * request per selected id and pumps the message loop until repCurvesFinished turns true. It then
 * either calls CSV_DataExport or opens a print preview whose pages printRep_PrintPage draws from
 * repCurves and repCurveIds, using currentRepCurve as a cursor that lasts across page calls.
 * GetCurveImage renders each curve with ZedGraph and sets CurrentProcessDataCurve, which the page
 * layout reads right after. Parameter handlers fill controls from an optional XML file, scale the
 * values into WriteValue entries, set initialQueueCount and then call StartWriteQueue. The tab
 * buttons move the highlight kept in lastbutton.
 */
namespace CompactPumpe
{
    using System;
    using System.IO;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Xml;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;
    using ZedGraph;

    /// <summary>
    /// Form1 class.
    /// </summary>
    public partial class Form1 : Form
    {
        /// <summary>
        /// TESTMETHODE
        /// SAW-CURVE-FOR-TESTAREA
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click_1(object sender, EventArgs e)
        {
            // Builds a synthetic curve from the pressure limit controls and shows it through
            // ShowCurve, with no device traffic.
            DataCurve msg = new DataCurve();
            msg.StartCount = 460;
            bool steigend = false;
            // The array holds 233 samples, but the loop stops at 233 - 30 = 203, so the last 30
            // samples stay zero.
            msg.Data = new byte[233];

            for (int i = 0; i < msg.Data.Length - 30; i++)
            {
                if (i == 80)
                {
                    msg.Data[i] = (byte)((Convert.ToInt16(numPressureLimitH.Value) + 20) / 2);
                }

                // Samples alternate per index, starting with the low branch because steigend
                // begins false. Values are halved because GetCurveImage doubles each sample when
                // plotting. For example, a high limit of 300 gives (300 - 5) / 2 = 147 after
                // integer division, which is plotted as 294.
                if (steigend)
                {
                    msg.Data[i] = (byte)((Convert.ToInt16(numPressureLimitH.Value) - 5) / 2);
                }
                else if (!steigend)
                {
                    msg.Data[i] = (byte)((Convert.ToInt16(numPressureLimitL.Value) + 5) / 2);
                }

                steigend = !steigend;
            }

            // The date is stored as year minus 2000, then month and day, and the time as hour and
            // minute. printRep_PrintPage adds the 2000 back when it rebuilds the DateTime.
            msg.Date = new[] { (byte)(DateTime.Today.Year - 2000), (byte)DateTime.Today.Month, (byte)DateTime.Today.Day };
            msg.Time = new[] { (byte)DateTime.Now.Hour, (byte)DateTime.Now.Minute };

            this.ShowCurve(msg);
        }

        private void txtIndicator_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// lblReport click method
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblReport_Click(object sender, EventArgs e)
        {
            // Polling is switched off for the whole report run. It is set off again before the
            // transfer and inside the wait loop.
            this.DataPolling = false;
            this.printDialog = new Form2();
            this.printDialog.Owner = this;
            // init runs before the online check, so the dialog is set up even in the case where it
            // is then discarded.
            this.printDialog.init();

            // Without a connected device the selection dialog is prepared but never shown, nor kept.
            if (!this.deviceOnline)
            {
                this.printDialog = null;
                return;
            }

            // Only the menu item named toolStripExportCSV selects CSV output. Any other sender,
            // including the label itself, leads to the print preview. CSV_Export is reset at the
            // end whatever the dialog result.
            if (sender is ToolStripMenuItem)
            {
                if (((ToolStripMenuItem)sender).Name == "toolStripExportCSV")
                {
                    this.CSV_Export = true;
                }
            }

            if (this.printDialog.ShowDialog(this) == DialogResult.OK)
            {
                this.DataPolling = false;

                // start transfer of the reps
                this.printDialog.selectedCurves.Sort();

                // The ids were sorted just above, so requests are queued in ascending id order.
                // The PrinterSettings of this PrintDialog are later copied to the PrintDocument;
                // the dialog itself is not shown in this method.
                this.dia = new PrintDialog();
                // repCurveIds refers to the same list object as selectedCurves. printRep_PrintPage
                // labels repCurves[i] with repCurveIds[i], so both lists are read by the same
                // index.
                this.repCurveIds = this.printDialog.selectedCurves;

                // Request the curves from the selection list
                foreach (int id in this.printDialog.selectedCurves)
                {
                    // The request payload is a 4-byte curve index followed by a 2-byte packet
                    // number of 0, in BitConverter's machine byte order. For example, id 5 gives
                    // 05 00 00 00 00 00 on little-endian Windows.
                    byte[] data = new byte[6];

                    // BitConverter gives 4 bytes for the int id and 2 for the ushort packet
                    // number, which fills the 6-byte payload exactly.
                    byte[] index = BitConverter.GetBytes(id);
                    byte[] packet = BitConverter.GetBytes((ushort)0);

                    Array.Copy(index, 0, data, 0, 4);
                    Array.Copy(packet, 0, data, 4, 2);

                    this.WriteQueue.Add(new WriteValue(CommandSet.OperatingCurve, data, false));
                }

                // The receive counter is reset before the queue starts, so incoming curves are
                // counted from zero for this run.
                this.currentRecvRepCurve = 0;
                this.StartWriteQueue();
                this.initialQueueCount = this.printDialog.selectedCurves.Count + 1;

                // Pumps the message loop until repCurvesFinished is true, which keeps the UI and
                // the receive handling running while the curves arrive. There is no time limit, so
                // the method returns only once the flag has been set.
                while (this.repCurvesFinished == false)
                {
                    DataPolling = false;
                    Application.DoEvents();
                }

                // The flag is cleared so that the next report waits again.
                this.repCurvesFinished = false;

                this.progressBar.Value = 0;

                if (this.CSV_Export)
                {
                    this.CSV_DataExport();
                }
                else
                {
                    // PrintDocument calls printRep_PrintPage once per page until HasMorePages
                    // stays false.
                    PrintDocument p = new PrintDocument();
                    p.PrinterSettings = this.dia.PrinterSettings;
                    p.PrintPage += this.printRep_PrintPage;
                    this.pagenumber = 0;

                    this.pdia = new PrintPreviewDialog();
                    this.pdia.Document = p;

                    // This stand-alone strip named wrongToolStrip is used when the preview holds
                    // no control named toolStrip1. The code below then works on an empty strip
                    // instead of on null.
                    ToolStrip toolStrip = new ToolStrip();
                    toolStrip.Name = "wrongToolStrip";
                    foreach (Control t in pdia.Controls)
                    {
                        if (t.Name.Equals("toolStrip1"))
                        {
                            toolStrip = t as ToolStrip;
                            break;
                        }
                    }

                    // Replaces the preview's built-in print button with a new one at position 0.
                    // The new button reuses the old icon index and is wired to Print_Click.
                    ToolStripButton oldPrintButton = new ToolStripButton();
                    foreach (ToolStripItem tsi in toolStrip.Items)
                    {
                        if (tsi.Name.Equals("printToolStripButton"))
                            oldPrintButton = tsi as ToolStripButton;
                    }
                    toolStrip.Items.Remove(oldPrintButton);
                    ToolStripButton printButton = new ToolStripButton();
                    printButton.ImageIndex = oldPrintButton.ImageIndex;
                    printButton.Visible = true;
                    toolStrip.Items.Insert(0, printButton);
                    printButton.Click +=
                        new System.EventHandler(this.Print_Click);

                    // The preview is modal, so the lists below are cleared only after it closes.
                    this.pdia.ShowDialog(this);
                }

                // Clearing repCurveIds also empties the dialog's selectedCurves, because both
                // names refer to one list.
                this.repCurves.Clear();
                this.repCurveIds.Clear();
            }

            this.CSV_Export = false;
            this.printDialog = null;
        }

        /// <summary>
        /// print Report page method
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void printRep_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Called by PrintDocument once per page. It draws the header and the comment, then as
            // many curve blocks as fit on the page. currentRepCurve and pages keep their values
            // between calls, so the next page continues where this one stopped.
            var g = e.Graphics;
            Font headerFont = new Font("Arial", 14f, FontStyle.Bold);
            Font regularSmallBold = new Font("Arial", 12f, FontStyle.Bold);
            Font regularSmall = new Font("Arial", 11f, FontStyle.Regular);

            // TOOL Name
            var headerSize = g.MeasureString(this.ProtocolName, headerFont);
            // The gray band spans the margin width and is as tall as the measured header text.
            g.FillRectangle(Brushes.LightGray, e.MarginBounds.X, e.MarginBounds.Y, e.MarginBounds.Width, headerSize.Height);
            g.DrawString(this.ProtocolName, headerFont, Brushes.Black, new PointF(e.MarginBounds.X, e.MarginBounds.Y));

            // write the comment
            int newPos = e.MarginBounds.Y + (int)(headerSize.Height) + 10;
            // The comment wraps to the margin width minus 20, and its measured size becomes the
            // layout rectangle. newPos is the running y position that each section moves down.
            SizeF commentSize = g.MeasureString(this.txtComment.Text, regularSmallBold, e.MarginBounds.Width - 20);
            g.DrawString(this.txtComment.Text, regularSmallBold, Brushes.Black, new RectangleF(new PointF(e.MarginBounds.X, newPos), commentSize));
            newPos += (int)commentSize.Height + 10;
            // The separator sits 5 units above newPos, which is the middle of the 10-unit gap
            // after the comment.
            g.DrawLine(Pens.Black, new PointF(e.MarginBounds.X, newPos - 5), new PointF(e.MarginBounds.X + e.MarginBounds.Width, newPos - 5));

            // The value 170 is an estimate of one block's height. It is used only to decide
            // whether another block fits on the page.
            var curveBlockHeight = 170; // measurements for placing the curve
            // Five column starts: the margin left edge, then left + k*W/5 + 10 for k = 1 to 4. For
            // example, with a width of 650 the columns start at X, X+140, X+270, X+400 and X+530.
            var imgPosX = new[] { e.MarginBounds.X, e.MarginBounds.X + (e.MarginBounds.Width / 5) + 10, e.MarginBounds.X + ((e.MarginBounds.Width / 5) * 2) + 10, e.MarginBounds.X + ((e.MarginBounds.Width / 5) * 3) + 10, e.MarginBounds.X + ((e.MarginBounds.Width / 5) * 4) + 10 };

            // printArea is MarginBounds.X...(MarginBounds.X+MarginBounds.Width); MarginBounds.Y...(MarginBounds.Y+MarginBounds.Height)
            while (this.currentRepCurve < this.repCurves.Count() && newPos + (curveBlockHeight) < e.MarginBounds.Y + e.MarginBounds.Height - 20)
            {
                // A block is drawn only while curves remain and 170 units still fit above the
                // bottom margin minus 20, which is space kept for the page number. The DateTime
                // constructor throws ArgumentOutOfRangeException if the Date and Time bytes form
                // no valid date.
                var thisCurve = this.repCurves[this.currentRepCurve];

                // The id is printed with six digits, for example 42 becomes #000042.
                int height = (int)g.MeasureString(string.Format("#{0:D6}", this.repCurveIds[this.currentRepCurve]), regularSmallBold).Height;

                // iD
                g.DrawString(string.Format("#{0:D6}", this.repCurveIds[this.currentRepCurve]), regularSmallBold, Brushes.Black, new PointF(imgPosX[0], newPos));

                // DateTime
                g.DrawString(new DateTime(thisCurve.Date[0] + 2000, thisCurve.Date[1], thisCurve.Date[2], thisCurve.Time[0], thisCurve.Time[1], 0).ToString("g"), regularSmallBold, Brushes.Black, new PointF(imgPosX[1], newPos));

                // curve image
                var img = GetCurveImage(thisCurve, e.MarginBounds.X + e.MarginBounds.Width - imgPosX[4] + ((imgPosX[4] - imgPosX[3]) / 2), 90, Convert.ToInt32(g.DpiX));
                // The image runs from half a column before column 4 to the right margin. With W =
                // 650 it is 650 - 530 + 65 = 185 wide, drawn at X+460, and 90 high at the
                // printer's dpi. GetCurveImage also sets CurrentProcessDataCurve for this curve,
                // which the label choices below depend on, so it must run before them.
                g.DrawImage(img, new Point(imgPosX[4] - ((imgPosX[4] - imgPosX[3]) / 2) - 5, newPos));
                // Each bitmap comes from GetCurveImage and is disposed as soon as it has been
                // drawn.
                img.Dispose();

                newPos += height + 5;

                // total runtime
                var statusSize = g.MeasureString(this.lbltotalRunningTime.Text, regularSmall, imgPosX[1] - imgPosX[0]);
                // The label wraps to the width of column 0. OperatingHours is read as a number of
                // seconds and formatted by PrintTime.
                g.DrawString(this.lbltotalRunningTime.Text, regularSmall, Brushes.Black, new RectangleF(new PointF(imgPosX[0], newPos), statusSize));
                g.DrawString(PrintTime(TimeSpan.FromSeconds(thisCurve.OperatingHours)), regularSmall, Brushes.Black, new PointF(imgPosX[1], newPos));

                // desired End Pressure
                if (!CurrentProcessDataCurve)
                {
                    // The flag set by GetCurveImage selects which pair of labels is printed.
                    // Labels start 40 units before column 2, and values sit 10 units after column
                    // 3.
                    var desiredPressureSize = g.MeasureString(this.lblPerssure.Text, regularSmall, imgPosX[3] - imgPosX[2] + 40);
                    g.DrawString(this.lblPerssure.Text, regularSmall, Brushes.Black, new RectangleF(new PointF(imgPosX[2] - 40, newPos), desiredPressureSize));
                    g.DrawString(thisCurve.DesiredPressure.ToString(), regularSmall, Brushes.Black, new PointF(imgPosX[3] + 10, newPos));
                    // The row advances by the taller of the two labels plus 5.
                    newPos += statusSize.Height > desiredPressureSize.Height ? (int)statusSize.Height + 5 : (int)desiredPressureSize.Height + 5;
                }
                else
                {
                    var desiredPressureSize = g.MeasureString(this.CurveData_Current_lblPerssure.Text, regularSmall, imgPosX[3] - imgPosX[2] + 40);
                    g.DrawString(this.CurveData_Current_lblPerssure.Text, regularSmall, Brushes.Black, new RectangleF(new PointF(imgPosX[2] - 40, newPos), desiredPressureSize));
                    // In this mode the value column shows the constant 100.
                    g.DrawString(Convert.ToString(100), regularSmall, Brushes.Black, new PointF(imgPosX[3] + 10, newPos));
                    newPos += statusSize.Height > desiredPressureSize.Height ? (int)statusSize.Height + 5 : (int)desiredPressureSize.Height + 5;
                }

                // Battery voltage
                statusSize = g.MeasureString(this.lblBatteryVoltage2.Text, regularSmall, imgPosX[1] - imgPosX[0]);
                g.DrawString(this.lblBatteryVoltage2.Text, regularSmall, Brushes.Black, new RectangleF(new PointF(imgPosX[0], newPos), statusSize));
                // BatteryVoltage is stored in tenths, so 125 prints as 12.5 in the current
                // culture's number format.
                g.DrawString((thisCurve.BatteryVoltage / 10.0).ToString(), regularSmall, Brushes.Black, new PointF(imgPosX[1], newPos));

                if (!CurrentProcessDataCurve)
                {
                    var maxPressureSize = g.MeasureString(this.lblMaxPerssure.Text, regularSmall, imgPosX[3] - imgPosX[2] + 40);
                    g.DrawString(this.lblMaxPerssure.Text, regularSmall, Brushes.Black, new RectangleF(new PointF(imgPosX[2] - 40, newPos), maxPressureSize));
                    g.DrawString(thisCurve.MaxPressure.ToString(), regularSmall, Brushes.Black, new PointF(imgPosX[3] + 10, newPos));
                    newPos += statusSize.Height > maxPressureSize.Height ? (int)statusSize.Height + 5 : (int)maxPressureSize.Height + 5;
                }
                else
                {
                    var maxPressureSize = g.MeasureString(this.CurveData_Current_lblMaxPerssure.Text, regularSmall, imgPosX[3] - imgPosX[2] + 40);
                    g.DrawString(this.CurveData_Current_lblMaxPerssure.Text, regularSmall, Brushes.Black, new RectangleF(new PointF(imgPosX[2] - 40, newPos), maxPressureSize));

                    // MaxPressure is printed as a percentage of DP.DesiredCurrentRef, for example
                    // 45 * 100 / 90 = 50. When the reference is zero or less, the guard skips the
                    // value and so avoids a division by zero.
                    if (DP.DesiredCurrentRef > 0)
                    {
                        g.DrawString(Convert.ToString(thisCurve.MaxPressure * 100 / DP.DesiredCurrentRef), regularSmall, Brushes.Black, new PointF(imgPosX[3] + 10, newPos));
                    }

                    newPos += statusSize.Height > maxPressureSize.Height ? (int)statusSize.Height + 5 : (int)maxPressureSize.Height + 5;
                }

                // Bits from 13 upward select a WarningClass, and the low 13 bits say whether any
                // warning is set. For example, 0x2001 gives class 1 with low bits 0x0001, so the
                // text for the WarningClass member equal to 1 is shown. Other classes leave the
                // text empty.
                string error = string.Empty;
                switch (thisCurve.Warnings >> 13)// error & 0xE000
                {
                    case (int)WarningClass.SYSTEM_WARNING: // warning
                        error = (thisCurve.Warnings & 0x1FFF) != 0 ? this.SystemErrPressure_warn : string.Empty;
                        break;
                    case (int)WarningClass.HARDWARE_WARNING:// service
                        error = (thisCurve.Warnings & 0x1FFF) != 0 ? "Service" : string.Empty;
                        break;
                    case (int)WarningClass.AKKU_WARNING:// akku
                        error = (thisCurve.Warnings & 0x1FFF) != 0 ? "Akku" : string.Empty;
                        break;
                }

                // Warnings are printed in orange, wrapped to the span from column 0 to 40 units
                // before column 2.
                var warningSize = g.MeasureString(error, regularSmallBold, imgPosX[2] - imgPosX[0] - 40);
                g.DrawString(error, regularSmallBold, Brushes.Orange, new RectangleF(new PointF(imgPosX[0], newPos), warningSize));

                error = string.Empty;
                // Errors use the same split. The low 13 bits are cast to the matching error enum
                // and passed in that class's slot of GetErrors, with the other slots set to zero.
                switch (thisCurve.Errors >> 13)// error & 0xE000
                {
                    case (int)ErrorClass.AKKU_ERROR:
                        error = this.GetErrors(0, (AkkuErrors)(thisCurve.Errors & 0x1FFF), 0);
                        break;
                    case (int)ErrorClass.HARDWARE_ERROR:
                        error = this.GetErrors(0, 0, (HardwareErrors)(thisCurve.Errors & 0x1FFF));
                        break;
                    case (int)ErrorClass.SYSTEM_ERROR:
                        error = this.GetErrors((SystemErrors)(thisCurve.Errors & 0x1FFF), 0, 0);
                        break;
                }

                // The error text is red. It starts 30 units before column 2 and wraps so that it
                // ends 5 units before the curve image's left edge.
                var errorSize = g.MeasureString(error, regularSmallBold, imgPosX[4] - ((imgPosX[4] - imgPosX[3]) / 2) - 5 - (imgPosX[2] - 30));
                g.DrawString(error, regularSmallBold, Brushes.Red, new RectangleF(new PointF(imgPosX[2] - 30, newPos), errorSize));

                // The cursor moves on before the fit check, so a curve drawn on this page is never
                // drawn again.
                this.currentRepCurve++;
                newPos += (warningSize.Height > errorSize.Height ? (int)warningSize.Height : (int)errorSize.Height) + 5;

                // A separator is drawn only if another curve remains and a block plus 10 more
                // units still fits. Otherwise the loop condition sends the next block to the
                // following page.
                if (this.currentRepCurve < this.repCurves.Count)
                {
                    if (newPos + (curveBlockHeight) + 10 < e.MarginBounds.Y + e.MarginBounds.Height - 20)
                    {
                        g.DrawLine(Pens.Black, new PointF(e.MarginBounds.X, newPos), new PointF(e.MarginBounds.X + e.MarginBounds.Width, newPos));
                        newPos += 10;
                    }
                }
            }

            // The page number is pages + 1. It is right-aligned at the bottom margin with a line
            // above it.
            Font pagenumberFont = new Font("Arial", 9f, FontStyle.Bold);
            SizeF pagenumberSize = g.MeasureString(pages.ToString(), pagenumberFont);
            g.DrawLine(Pens.Black, new PointF(e.MarginBounds.X, e.MarginBounds.Y + e.MarginBounds.Height - pagenumberSize.Height), new PointF(e.MarginBounds.X + e.MarginBounds.Width, e.MarginBounds.Y + e.MarginBounds.Height - pagenumberSize.Height));
            g.DrawString((pages + 1).ToString(), pagenumberFont, Brushes.Black, new PointF(e.MarginBounds.X + e.MarginBounds.Width - pagenumberSize.Width, e.MarginBounds.Y + e.MarginBounds.Height - pagenumberSize.Height));

            // HasMorePages makes PrintDocument call this method again. On the last page, pages and
            // currentRepCurve are reset, so a new print run from the replaced print button starts
            // again at the first curve.
            if (this.currentRepCurve < this.repCurves.Count)
            {
                e.HasMorePages = true;
                pages++;
            }
            else
            {
                pages = 0;
                this.currentRepCurve = 0;
            }
            // The fonts are created and disposed on each page call.
            headerFont.Dispose();
            regularSmallBold.Dispose();
            regularSmall.Dispose();
            pagenumberFont.Dispose();
        }

        internal void SendFrame(CommandSet command, bool write, byte[] payload)
        {
            // Passes the frame straight to comm, with no queue.
            this.comm.SendFrame(command, write, payload);
        }

        /// <summary>
        /// Button Maintenance Diary Click method
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnWriteMain_Click(object sender, EventArgs e)
        {
            // An empty serial number is taken to mean that no device is connected.
            if (this.txtSerial.Text == string.Empty)
            {
                MessageBox.Show("Cannot save Diary. Please connect Device.");
                return;
            }

            // chagen the dialog configuration
            if (Properties.Settings.Default.Diary != null && Properties.Settings.Default.Diary != string.Empty && Directory.Exists(Properties.Settings.Default.Diary))
            {
                // The saved folder is used only if it is set and still exists; otherwise the
                // user's Personal folder is used. In both cases the file name is the serial number
                // plus .txt.
                this.diarySafeDialog.InitialDirectory = Properties.Settings.Default.Diary;
                this.diarySafeDialog.FileName = this.txtSerial.Text + ".txt";
            }
            else
            {
                this.diarySafeDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                this.diarySafeDialog.FileName = this.txtSerial.Text + ".txt";
            }

            if (this.diarySafeDialog.ShowDialog() == DialogResult.OK)
            {
                // The diary text replaces any existing file. The chosen folder is saved in the
                // settings, so the next save opens there.
                File.WriteAllText(this.diarySafeDialog.FileName, this.textBox32.Text);

                Properties.Settings.Default.Diary = Path.GetDirectoryName(this.diarySafeDialog.FileName);
                Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// Create the BMP for the curves
        /// </summary>
        /// <param name="msg">single curve message</param>
        /// <param name="width">width of the bitmap</param>
        /// <param name="height">height of the bitmap</param>
        /// <param name="dpi">resolution</param>
        /// <returns>resulting bitmap</returns>
        private Bitmap GetCurveImage(DataCurve msg, int width, int height, int dpi)
        {
            // A temporary ZedGraph control is used only to build the pane. It is disposed once the
            // bitmap has been made.
            ZedGraph.ZedGraphControl curvePicture = new ZedGraph.ZedGraphControl();
            // find maximum pressure value
            int maxPressure = 0, maxPressurePos = 0;
            // Scans from the last sample down to index 1; index 0 is never examined. Because the
            // test is a strict >, the highest index of equal maxima wins: with the value 10 at
            // indices 5 and 9, the position is 9. All-zero data leaves the position at 0.
            for (int i = msg.Data.Length - 1; i > 0; i--)
            {
                if (msg.Data[i] > maxPressure)
                {
                    maxPressure = msg.Data[i];
                    maxPressurePos = i;
                }
            }

            // Bit 31 of CorrFactor marks a current-process curve. The bit is removed from msg
            // itself, so a later call with the same object sees it clear. The flag is stored in
            // CurrentProcessDataCurve, which printRep_PrintPage reads.
            if ((msg.CorrFactor & 2147483648L) > 0)
            {
                msg.CorrFactor &= int.MaxValue;
                CurrentProcessDataCurve = true;
            }
            else
                CurrentProcessDataCurve = false;


            // generate the bmp based on the zedgraph library
            curvePicture.GraphPane.CurveList.Clear();
            PointPairList ppl = new PointPairList();
            // The x axis starts at StartCount * 50 and steps 50 per sample, after a leading point
            // at (0, 0). For example, StartCount 460 puts the first sample at 23000.
            double xvar = msg.StartCount * 50;
            ppl.Add(new PointPair(0, 0));

            // calculate the height of the tolerance
            decimal lowerPressure = msg.DesiredPressure - ((msg.DesiredPressure * this.numDeriveLow.Value) / 100);
            // The tolerance limits are percentages of DesiredPressure. For example, a desired
            // value of 200 with 5 and 10 percent gives 190 and 220.
            decimal upperPressure = msg.DesiredPressure + ((msg.DesiredPressure * this.numDeriveHigh.Value) / 100);

            // calculate the dynamic height of y axis
            double yMax = maxPressure * 2 > Convert.ToDouble(upperPressure) ? maxPressure * 2 + 5 : Convert.ToDouble(upperPressure + 2);
            // Samples are plotted doubled. yMax is twice the raw maximum plus 5 when that exceeds
            // the upper limit, otherwise the upper limit plus 2. For example, a raw maximum of 120
            // gives 240 > 220, so yMax is 245. yMin is the lower limit minus 2.
            double yMin = (double)(lowerPressure - 2);
            // Only samples up to the peak are plotted. After them comes a point at MaxPressure,
            // then a drop to 0 one x unit later.
            for (int i = 0; i <= maxPressurePos; i++)
            {
                ppl.Add(new PointPair(xvar, msg.Data[i] * 2));
                xvar += 50;
            }

            ppl.Add(new PointPair(xvar, msg.MaxPressure));
            ppl.Add(new PointPair(xvar + 1, 0));
            var myCurve = curvePicture.GraphPane.AddCurve("Curve", ppl, Color.Black, SymbolType.None);
            myCurve.Line.Color = Color.Blue;
            myCurve.Line.Width = 2;

            // The x axis ends 0.25 past the last x value.
            curvePicture.GraphPane.XAxis.Scale.Max = xvar + (2500D / 10000D);
            // The y axis gets 5 percent headroom above yMax.
            curvePicture.GraphPane.YAxis.Scale.Max = yMax * 1.05;

            curvePicture.GraphPane.Title.IsVisible = false;
            curvePicture.GraphPane.Legend.IsVisible = false;

            // AxisChange recalculates the axis scales from the curve before the box is sized from
            // the x maximum.
            curvePicture.AxisChange();
            curvePicture.Location = new Point(10, 19);
            curvePicture.Size = new Size(680, 187);
            curvePicture.Invalidate();

            // tolerance box
            curvePicture.GraphPane.GraphObjList.Clear();
            // The box starts at x = 0 with its top at yMax and a height of yMax - yMin, so it
            // spans yMin to yMax in axis coordinates and is drawn behind the grid.
            BoxObj myBox = new BoxObj(0, yMax, Math.Round(curvePicture.GraphPane.XAxis.Scale.Max, 2) - 0.001, yMax - yMin, Color.Yellow, Color.LightGreen);
            myBox.Location.CoordinateFrame = CoordType.AxisXYScale;
            myBox.Location.AlignH = AlignH.Left;
            myBox.Location.AlignV = AlignV.Top;
            myBox.ZOrder = ZOrder.F_BehindGrid;
            curvePicture.GraphPane.GraphObjList.Add(myBox);

            // The pane is rendered at the requested size and dpi. The caller owns the returned
            // bitmap and disposes it.
            Bitmap curve = curvePicture.GraphPane.GetImage(width, height, dpi);
            curvePicture.Dispose();

            return curve;
        }

        /// <summary>
        /// Checkbox change service checkbox method
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // The service date can be edited only while the checkbox is ticked, and the checkbox
            // also decides whether the date fields are sent or zero.
            this.dtServiceDate.Enabled = checkBox1.Checked;
        }

        /// <summary>
        /// Form1 load method
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form1_Load(object sender, EventArgs e)
        {
            // Without a device the tabs are hidden when the form loads.
            if (!this.deviceOnline)
            {
                this.HideTabs();
            }
        }

        /// <summary>
        /// button2 Click method
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button2_Click(object sender, EventArgs e)
        {
            // The path changes only when the user confirms a file.
            if (this.xmlOpenDialog.ShowDialog() == DialogResult.OK)
            {
                this.txtParameterFile.Text = this.xmlOpenDialog.FileName;
            }
        }

        /// <summary>
        /// btnTransferParam Click method
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTransferParam_Click(object sender, EventArgs e)
        {
            // The XML file is optional. The writes below are queued in any case, using whatever
            // values the controls hold.
            if (this.txtParameterFile.Text != null && File.Exists(this.txtParameterFile.Text))
            {
                XmlDocument xDoc = new XmlDocument();
                // With no XmlResolver, external resources referenced by the file are not fetched.
                xDoc.XmlResolver = null;
                xDoc.Load(this.txtParameterFile.Text);
                foreach (XmlNode node in xDoc.DocumentElement.ChildNodes)
                {
                    foreach (Control control in this.pnlSingleParam.Controls)
                    {
                        // Each child element is matched by its name attribute against the panel's
                        // controls. A match is cast to NumericUpDown, and a value outside its
                        // Minimum and Maximum throws ArgumentOutOfRangeException. A missing
                        // attribute makes the indexer return null.
                        if (control.Name == node.Attributes["name"].InnerText)
                        {
                            ((NumericUpDown)control).Value = Convert.ToDecimal(node.Attributes["value"].InnerText);
                            break;
                        }
                        else if (node.Attributes["name"].InnerText == "Service")
                        {
                            // A Service node is handled inside the control loop, so it is applied
                            // for each panel control whose name is not Service. Its value is a
                            // Windows file time, and enabled "1" ticks the checkbox.
                            if (node.Attributes["enabled"].InnerText == "1")
                            {
                                this.dtServiceDate.Value = DateTime.FromFileTimeUtc(Convert.ToInt64(node.Attributes["value"].InnerText));
                                this.checkBox1.Checked = this.dtServiceDate.Enabled = true;
                            }
                            else
                            {
                                this.dtServiceDate.Value = DateTime.FromFileTimeUtc(Convert.ToInt64(node.Attributes["value"].InnerText));
                                this.checkBox1.Checked = this.dtServiceDate.Enabled = false;
                            }
                        }
                    }
                }
            }

            // Scaling: operating time is multiplied by 1000 (2.5 becomes 2500), and voltages and
            // current limit by 10 (10.8 becomes 108). Convert rounds a decimal to the nearest even
            // integer and throws OverflowException outside the target type's range.
            this.WriteQueue.Add(new WriteValue(CommandSet.MaxOperatingTime, Convert.ToUInt16(this.numMaxOperatingTime.Value * 1000), true));
            this.WriteQueue.Add(new WriteValue(CommandSet.WarningVoltage, Convert.ToUInt16(this.numWarningVoltage.Value * 10), true));
            this.WriteQueue.Add(new WriteValue(CommandSet.LimitVoltage, Convert.ToUInt16(this.numLimitVoltage.Value * 10), true));
            this.WriteQueue.Add(new WriteValue(CommandSet.ServiceLimit, Convert.ToUInt32(this.numServiceLimit.Value), true));
            // While the checkbox is clear, day, month and year are sent as zero.
            this.WriteQueue.Add(new WriteValue(CommandSet.ServiceStartDay, Convert.ToByte(this.checkBox1.Checked ? this.dtServiceDate.Value.Day : 0), true));
            this.WriteQueue.Add(new WriteValue(CommandSet.ServiceStartMonth, Convert.ToByte(this.checkBox1.Checked ? this.dtServiceDate.Value.Month : 0), true));
            this.WriteQueue.Add(new WriteValue(CommandSet.ServiceStartYear, Convert.ToUInt16(this.checkBox1.Checked ? this.dtServiceDate.Value.Year : 0), true));
            this.WriteQueue.Add(new WriteValue(CommandSet.TemperatureLimitMin, Convert.ToInt16(this.numTemperatureLimitMin.Value + 1), true));
            this.WriteQueue.Add(new WriteValue(CommandSet.TemperatureLimitMax, Convert.ToInt16(this.numTemperatureLimitMax.Value), true));
            this.WriteQueue.Add(new WriteValue(CommandSet.PowerOffTime, Convert.ToUInt16(this.numPowerOffTime.Value), true));
            this.WriteQueue.Add(new WriteValue(CommandSet.DesiredPressure, Convert.ToUInt16(this.numPressure.Value), true));
            this.WriteQueue.Add(new WriteValue(CommandSet.Current_Limit, Convert.ToUInt16(this.numCurrent_Limit.Value * 10), true));
            this.WriteQueue.Add(new WriteValue(CommandSet.ServoOverrunTimeMax, Convert.ToUInt16(this.numServoOverrunTimeMax.Value), true));
            this.WriteQueue.Add(new WriteValue(CommandSet.ServoOverrunTime, Convert.ToUInt16(this.numServoOverrunTime.Value), true));

            if (this.chkDateTime.Checked)
            {
                byte[] d = new byte[3];

                // year
                d[0] = Convert.ToByte(DateTime.Now.Year - 2000);

                // month
                d[1] = Convert.ToByte(DateTime.Now.Month);

                // day
                d[2] = Convert.ToByte(DateTime.Now.Day);

                // write the date
                this.WriteQueue.Add(new WriteValue(CommandSet.Date, d, true));

                // The time is sent as seconds since midnight, for example 14:30:00 gives 52200.
                this.WriteQueue.Add(new WriteValue(CommandSet.Time, Convert.ToInt32(DateTime.Now.TimeOfDay.TotalSeconds), true));
            }

            // Either checkbox leads to a single OperatingCounter write of zero.
            if (this.chkDelPressingCycles.Checked || this.chkDelServiceCounter.Checked)
            {
                this.WriteQueue.Add(new WriteValue(CommandSet.OperatingCounter, 0, true));
            }

            if (this.chkDelOpHours.Checked)
            {
                this.WriteQueue.Add(new WriteValue(CommandSet.OperatingHours, 0, true));
            }

            // These zero writes are added after the service date entries above, so they come later
            // in WriteQueue.
            if (this.chkDelGuarantee.Checked)
            {
                this.WriteQueue.Add(new WriteValue(CommandSet.ServiceStartDay, (short)0, true));
                this.WriteQueue.Add(new WriteValue(CommandSet.ServiceStartMonth, (short)0, true));
                this.WriteQueue.Add(new WriteValue(CommandSet.ServiceStartYear, (short)0, true));
            }

            System.Threading.Thread.Sleep(20);
            Application.DoEvents();
            Application.DoEvents();
            // initialQueueCount is the total number of entries queued before the queue starts.
            this.initialQueueCount = this.WriteQueue.Count;
            this.StartWriteQueue();

        }

        /// <summary>
        /// Button btnDelOpHours Click method
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelOpHours_Click(object sender, EventArgs e)
        {
            // Sends the operating time from the text box at once, converted by GetTime, bypassing
            // WriteQueue.
            this.comm.SendFrame(CommandSet.OperatingHours, true, this.GetTime(this.Service_txtOperatingTime.Text));
        }

        /// <summary>
        /// Button btnDelPressingCycles Click method
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelPressingCycles_Click(object sender, EventArgs e)
        {
            // Both fields must be numbers; otherwise the warning is shown and nothing is sent.
            if (!int.TryParse(this.Service_txtOperatingCounter.Text, out int counter) || !int.TryParse(this.Service_txtServiceCounter.Text, out int service))
            {
                MessageBox.Show(this, this.warningWrongSerial);
                return;
            }
            // The counter is sent directly as an int. The service counter value itself is never
            // sent.
            this.comm.SendFrame(CommandSet.OperatingCounter, true, counter);

            // A service counter of zero also clears the local log list, the operating dates and
            // the calendar markings.
            if (service == 0)
            {
                // lösch auch logbuch und dann muss man sich vorhanden daten auch auslöschen
                this.lstPressungen.Items.Clear();
                this.OperatingDates.Clear();
                this.OpDateList.Initialize();
                this.monthCalendar2.ClearSelection();
                this.monthCalendar2.ResetDateInfo();
                this.monthCalendar2.Dates.Clear();
                this.selected = Convert.ToDateTime("01.01.0001");
            }
        }

        /// <summary>
        /// Metode to delete the service info
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnResetGuarantee_Click(object sender, EventArgs e)
        {
            // Three zero writes clear the service start date, and the count is recorded before the
            // queue starts.
            this.WriteQueue.Add(new WriteValue(CommandSet.ServiceStartDay, (short)0, true));
            this.WriteQueue.Add(new WriteValue(CommandSet.ServiceStartMonth, (short)0, true));
            this.WriteQueue.Add(new WriteValue(CommandSet.ServiceStartYear, (short)0, true));

            this.initialQueueCount = this.WriteQueue.Count;
            this.StartWriteQueue();
        }

        /// <summary>
        /// Write the service from the date field
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSetGuarantee_Click(object sender, EventArgs e)
        {
            DateTime date = this.datGuarantee.Value;
            // Day and month go out as single bytes and the year as a short, each as a direct
            // frame.
            this.comm.SendFrame(CommandSet.ServiceStartDay, true, (byte)date.Day);
            // Waits 100 ms between frames while pumping messages, so the form keeps responding.
            var waitFor = DateTime.Now.AddMilliseconds(100);

            while (DateTime.Now < waitFor)
            {
                Application.DoEvents();
            }

            this.comm.SendFrame(CommandSet.ServiceStartMonth, true, (byte)date.Month);
            waitFor = DateTime.Now.AddMilliseconds(100);

            while (DateTime.Now < waitFor)
            {
                Application.DoEvents();
            }

            this.comm.SendFrame(CommandSet.ServiceStartYear, true, (short)date.Year);
        }

        /// <summary>
        /// btnSetDesiredValues_Service Click method
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSetDesiredValues_Service_Click(object sender, EventArgs e)
        {
            // The high limit, low limit and desired pressure are queued in that order.
            this.WriteQueue.Add(new WriteValue(CommandSet.DesiredPressureLimitH, Convert.ToUInt16(this.numPressureCusMax_Service.Value), true));
            this.WriteQueue.Add(new WriteValue(CommandSet.DesiredPressureLimitL, Convert.ToUInt16(this.numPressureCusMin_Service.Value), true));
            this.WriteQueue.Add(new WriteValue(CommandSet.DesiredPressure, Convert.ToUInt16(this.numPressure_Service.Value), true));
            this.initialQueueCount = this.WriteQueue.Count;
            this.StartWriteQueue();
        }

        /// <summary>
        /// btnMachineState_Load method
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMachineState_Load(object sender, EventArgs e)
        {
            // Sets the first highlighted button. The tab buttons dereference lastbutton, so it
            // must be set before any of them is clicked.
            this.lastbutton = this.btnMachineState;
            this.lastbutton.Active = true;
        }

        /// <summary>
        /// Button btnMachineState_Click method
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMachineState_Click(object sender, EventArgs e)
        {
            // Every tab button follows one pattern: clear the old highlight, highlight the sender,
            // then switch the tab. A sender that is not a StyleButton throws InvalidCastException.
            this.lastbutton.Active = false;
            this.lastbutton = (StyleButton)sender;
            this.lastbutton.Active = true;
            this.tabControl1.SelectedTab = this.tabPage1;
        }

        /// <summary>
        /// Button btnPowerGraph_Click method
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPowerGraph_Click(object sender, EventArgs e)
        {
            this.lastbutton.Active = false;
            this.lastbutton = (StyleButton)sender;
            this.lastbutton.Active = true;
            this.tabControl1.SelectedTab = this.tabMachineState;
        }

        /// <summary>
        /// btnDiary_Click method
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDiary_Click(object sender, EventArgs e)
        {
            this.lastbutton.Active = false;
            this.lastbutton = (StyleButton)sender;
            this.lastbutton.Active = true;
            this.tabControl1.SelectedTab = this.tabMaintenanceDiary;
        }

        /// <summary>
        /// Button btnFirmwareTab_Click method
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFirmwareTab_Click(object sender, EventArgs e)
        {
            this.lastbutton.Active = false;
            this.lastbutton = (StyleButton)sender;
            this.lastbutton.Active = true;
            this.tabControl1.SelectedTab = this.tabFirmware;
        }

        /// <summary>
        /// btnInfo_Click method
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnInfo_Click(object sender, EventArgs e)
        {
            this.lastbutton.Active = false;
            this.lastbutton = (StyleButton)sender;
            this.lastbutton.Active = true;
            this.tabControl1.SelectedTab = this.tabInformation;
        }

        /// <summary>
        /// btnInfo_Load method
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnInfo_Load(object sender, EventArgs e)
        {
            // Also points lastbutton at btnMachineState rather than at btnInfo.
            this.lastbutton = this.btnMachineState;
            this.lastbutton.Active = true;
        }

        /// <summary>
        /// btnParameter click method
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnParameter_Click(object sender, EventArgs e)
        {
            // Same pattern as the other tab buttons, here selecting the parameter tab.
            this.lastbutton.Active = false;
            this.lastbutton = (StyleButton)sender;
            this.lastbutton.Active = true;
            this.tabControl1.SelectedTab = this.tabParameter;
        }
    }
}
