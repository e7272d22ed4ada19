/*
 * Event handlers of the main form for the service tab, the manual links, unit and language
 * selection, password-based access levels and sending settings to the connected device. Settings
 * leave the form in one of two ways: as a single frame through comm.SendFrame, or as WriteValue
 * entries added to WriteQueue, with initialQueueCount set to the queue length just before
 * StartWriteQueue runs. TabEnable turns the PRODUCER_MODE, SERVICE_MODE and EXTENDED_SERVICE flags
 * into visible buttons, panels and a selected tab, and the password menu handler decides which
 * mode it gets. Parameter sets can be read from or written to the device or an XML file, and the
 * temperature display switches between Celsius and Fahrenheit, tracked by DEG_MODE.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.IO.Ports;
using System.Diagnostics;
using System.Drawing;
using System.Xml;
using System.Drawing.Printing;
using Pabo.Calendar;
using System.Xml.Schema;
using System.Globalization;
using System.Resources;
using System.Collections.Generic;

namespace CompactPumpe
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Moves the highlight from the previously active navigation button to this one and shows
        /// the service tab. lastbutton must already hold a button, because its Active flag is
        /// cleared first.
        /// </summary>
        private void btnService_Click(object sender, EventArgs e)
        {
            lastbutton.Active = false;
            lastbutton = (StyleButton)sender;
            lastbutton.Active = true;
            tabControl1.SelectedTab = tabService;
        }

        /// <summary>
        /// Opens the software manual PDF from the executable's folder with the shell's default
        /// viewer on a left-button press. If the file is missing the handler returns without any
        /// message.
        /// </summary>
        private void linkLabel1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Process thisProcess = new Process();
                // The path is built from the directory of Application.ExecutablePath, so it does
                // not depend on the current working directory.
                if (File.Exists(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "softwareManual.pdf")) == true)
                {
                    thisProcess.StartInfo.FileName = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "softwareManual.pdf");
                }
                else
                    return;

                // UseShellExecute lets Windows choose the program associated with .pdf rather than
                // trying to run the PDF itself.
                thisProcess.StartInfo.UseShellExecute = true;
                thisProcess.Start();
            }
        }

        /// <summary>
        /// Same flow as the software-manual handler, but for deviceManual.pdf.
        /// </summary>
        private void linkLabel2_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Process thisProcess = new Process();
                if (File.Exists(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "deviceManual.pdf")) == true)
                {
                    thisProcess.StartInfo.FileName = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "deviceManual.pdf");
                }
                else
                    return;

                thisProcess.StartInfo.UseShellExecute = true;
                thisProcess.Start();
            }
        }

        /// <summary>
        /// Forces both gauges to repaint once the form is first displayed.
        /// </summary>
        private void Form1_Shown(object sender, System.EventArgs e)
        {
            gaugeTemp.Invalidate();
            gaugeVoltage.Invalidate();
        }

        /// <summary>
        /// Builds one synthetic DataCurve with fixed counters and today's date and time, puts it
        /// into the report lists and opens a print preview of it. The report lists are emptied
        /// again after the modal preview closes, so the curve only exists while the preview is
        /// open.
        /// </summary>
        private void button1_Click_2(object sender, EventArgs e)
        {
            DataCurve curve;
            int i;
            ToolStrip prt_strip;
            ToolStripButton oldPrintButton, printButton;

            // The PrintDialog is never shown here; only its default PrinterSettings are copied
            // into the document below.
            dia = new PrintDialog();
            PrintDocument pdoc = new PrintDocument();

            // These limits feed the sample curve values below, so setting them first is required.
            numPressureLimitH.Value = 500;
            numPressureLimitL.Value = 300;

            curve = new DataCurve();
            curve.OperatingCounter = 333;
            curve.OperatingHours = 3;
            curve.BatteryVoltage = 19;
            curve.BoardTemperature = 31;
            curve.DesiredPressure = 519;
            curve.Errors = 0;
            curve.StartCount = 460;

            // 233 data bytes, plus the date as three bytes (year minus 2000, month, day) and the
            // time as hour and minute.
            curve.Data = new byte[233];
            curve.Date = new byte[3];
            curve.Time = new byte[2];
            curve.Date[0] = (byte)(DateTime.Today.Year - 2000);
            curve.Date[1] = (byte)(DateTime.Today.Month);
            curve.Date[2] = (byte)(DateTime.Today.Day);
            curve.Time[0] = (byte)DateTime.Now.Hour;
            curve.Time[1] = (byte)DateTime.Now.Minute;

            // Only the first 203 bytes are filled; the last 30 keep their default value of zero.
            // Outside index 80 each byte is half of the low limit plus 5, e.g. (300 + 5) / 2 =
            // 152.
            for (i = 0; i < curve.Data.Length - 30; i++)
            {
                if (i == 80)
                    curve.Data[i] = (byte)((Convert.ToInt16(numPressureLimitH.Value) + 20) / 2);
                else
                    curve.Data[i] = (byte)((Convert.ToInt16(numPressureLimitL.Value) + 5) / 2);
            }

            repCurves.Add(curve);
            repCurveIds.Add(333);

            pdoc.PrinterSettings = dia.PrinterSettings;
            pdoc.PrintPage += new PrintPageEventHandler(printRep_PrintPage);
            // pagenumber is reset before the preview starts so printRep_PrintPage begins on the
            // first page.
            pagenumber = 0;

            pdia = new PrintPreviewDialog();
            pdia.Document = pdoc;

            // Placeholder strip: if the preview dialog has no control named toolStrip1, the edits
            // below go to this detached strip and the preview keeps its own toolbar unchanged.
            prt_strip = new ToolStrip();
            prt_strip.Name = "wrongToolStrip";

            foreach (object obj in pdia.Controls)
            {
                if (((Control)obj).Name.Equals("toolStrip1"))
                {
                    prt_strip = obj as ToolStrip;
                    break;
                }
            }
            // Placeholder so the removal and ImageIndex copy below have an object even when no
            // printToolStripButton is found.
            oldPrintButton = new ToolStripButton();

            foreach (object obj in prt_strip.Items)
            {
                if (((ToolStripItem)obj).Name.Equals("printToolStripButton"))
                    oldPrintButton = obj as ToolStripButton;
            }
            // The preview's own print button is taken out and a new one is put at position 0 with
            // the same ImageIndex, so printing from the preview goes through Print_Click.
            prt_strip.Items.Remove(oldPrintButton);

            printButton = new ToolStripButton();
            printButton.ImageIndex = oldPrintButton.ImageIndex;
            printButton.Visible = true;
            prt_strip.Items.Insert(0, printButton);
            printButton.Click += new EventHandler(Print_Click);

            // ShowDialog blocks until the preview is closed; only then are the report lists
            // cleared.
            pdia.ShowDialog(this);
            repCurves.Clear();
            repCurveIds.Clear();
        }
        private void btnMachineState_Load_1(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Keeps the status label filling the space left of the progress bar, with a 40 pixel
        /// margin: a client width of 800 and a bar width of 200 give 560.
        /// </summary>
        private void Form1_SizeChanged(object sender, EventArgs e)
        {
            lblStatus.Width = this.ClientSize.Width - progressBar.Width - 40;
        }

        /// <summary>
        /// Limits the comment box to about five lines of 60 characters. Each assignment to Text
        /// raises TextChanged again, so the method re-enters and repeats its checks on the changed
        /// text.
        /// </summary>
        private void txtComment_TextChanged(object sender, EventArgs e)
        {
            if (txtComment.Lines.Length > 0)
            {
                if (txtComment.Lines.Length < 6)
                {
                    // When the last line reaches 60 characters and there are fewer than five
                    // lines, a line break is appended and the caret is put at the end so typing
                    // continues on the new line.
                    if ((txtComment.Lines[txtComment.Lines.Length - 1].Length >= 60) && (txtComment.Lines.Length < 5))
                    {
                        txtComment.Text = txtComment.Text + "\r\n";
                        txtComment.Focus();
                        txtComment.SelectionStart = txtComment.Text.Length;
                    }
                }
                else if (txtComment.SelectionStart >= 2)
                    txtComment.Text = txtComment.Text.Remove(txtComment.SelectionStart - 2, 2);

                // Any line longer than 60 characters loses the character before the caret; the
                // re-entry through TextChanged repeats this until no line is too long or the caret
                // is at the start.
                for (int i = 0; i < txtComment.Lines.Length; i++)
                {
                    if ((txtComment.Lines[i].Length > 60) && (txtComment.SelectionStart > 0))                     
                        txtComment.Text = txtComment.Text.Remove(txtComment.SelectionStart - 1, 1);
                }
            }
        }

        /// <summary>
        /// Queues the servo overrun time, force deviation and desired pressure for writing,
        /// according to which input controls are enabled, then starts the write queue if anything
        /// was queued.
        /// </summary>
        private void btnStoreDesiredValue_Click(object sender, EventArgs e)
        {
            if (ToolInf_numServoOverrunTime.Enabled)
            {
               // Values above DP.ServoOverrunTimeMax are clamped, and the control is updated so
               // the user sees the value that is actually sent.
               if (ToolInf_numServoOverrunTime.Value <= DP.ServoOverrunTimeMax)
               {
                    WriteQueue.Add(new WriteValue(CommandSet.ServoOverrunTime, Convert.ToUInt16(ToolInf_numServoOverrunTime.Value), true));
               }
               else
               {
                    ToolInf_numServoOverrunTime.Value = DP.ServoOverrunTimeMax;
                    WriteQueue.Add(new WriteValue(CommandSet.ServoOverrunTime, Convert.ToUInt16(ToolInf_numServoOverrunTime.Value), true));
               }
            }
            else
            {
                // With the overrun box disabled, chckRLZ chooses between the two settings: when it
                // is checked a zero overrun time is derived from the force deviation, when it is
                // unchecked the overrun time is turned back into a force deviation.
                if (chckRLZ.Checked == true)
                {
                    if (DP.ServoOverrunTime == 0)
                    {
                       if (DP.ForceDeviation > 0)
                       {
                          // The force deviation is scaled by 10, e.g. 150 gives 1500; a product
                          // above 65535 makes Convert.ToUInt16 throw. When the deviation is zero,
                          // 2000 is used instead.
                          DP.ServoOverrunTime = Convert.ToUInt16(DP.ForceDeviation * 10);
                       }
                       else
                       {
                          DP.ServoOverrunTime = 2000;
                       }   
                       
                       WriteQueue.Add(new WriteValue(CommandSet.ServoOverrunTime, DP.ServoOverrunTime, true));
                    }
                }
                else
                {
                   // The reverse of the scaling above: 1500 becomes 150. It must be computed
                   // before ServoOverrunTime is zeroed on the next lines, or it would always be 0.
                   DP.ForceDeviation = Convert.ToUInt16(DP.ServoOverrunTime / 10);
                   WriteQueue.Add(new WriteValue(CommandSet.ForceDeviation, DP.ForceDeviation, true));
                   DP.ServoOverrunTime = 0;
                   WriteQueue.Add(new WriteValue(CommandSet.ServoOverrunTime, Convert.ToUInt16(0), true));
                }                                      
            }

            if (numDesiredValue.Enabled)
            {
                WriteQueue.Add(new WriteValue(CommandSet.DesiredPressure, Convert.ToUInt16(numDesiredValue.Value), true));
            }
            // initialQueueCount is set to the number of queued writes just before StartWriteQueue
            // runs; when nothing was queued, no transfer is started.
            if (WriteQueue.Count > 0)
            {
                initialQueueCount = WriteQueue.Count;
                StartWriteQueue();
            }
        }

        /// <summary>
        /// LinkClicked variant of the manual links: opens SoftwareManual.pdf from the executable's
        /// folder through the shell, and does nothing if the file is missing.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Process thisProcess = new Process();
                if (File.Exists(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "SoftwareManual.pdf")) == true)
                {
                    thisProcess.StartInfo.FileName = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "SoftwareManual.pdf");
                }
                else
                    return;

                thisProcess.StartInfo.UseShellExecute = true;
                thisProcess.Start();
            }
        }

        /// <summary>
        /// LinkClicked variant for DeviceManual.pdf, with the same missing-file behaviour.
        /// </summary>
        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Process thisProcess = new Process();
                if (File.Exists(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "DeviceManual.pdf")) == true)
                {
                    thisProcess.StartInfo.FileName = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "DeviceManual.pdf");


                }
                else
                    return;

                thisProcess.StartInfo.UseShellExecute = true;
                thisProcess.Start();
            }
        }

        /// <summary>
        /// Switches the user interface language, saves it to the application settings, sets the
        /// menu flag icon and the calendar culture, and redraws the two date boxes. Any code other
        /// than the eight listed ones is treated as English.
        /// </summary>
        public void SetLanguage(string lang, Pabo.Calendar.MonthCalendar cal)
        {
            Font f;
            DateTime guaranteeTime;
            DateTime dataTime;

            // Both dates are parsed from the boxes before the language changes and written back at
            // the end, so the boxes are reformatted by ToShortDateString and ToLongTimeString
            // under the culture in effect at the end. An empty box falls back to 1 January 2000,
            // and text that does not parse as a date throws.
            if (txtGuarantee.Text != "")
                guaranteeTime = Convert.ToDateTime(txtGuarantee.Text);
            else
                guaranteeTime = Convert.ToDateTime("01.01.2000");

            if (txtCurveDate.Text != "")
                dataTime = Convert.ToDateTime(txtCurveDate.Text);
            else
                dataTime = Convert.ToDateTime("01.01.2000");

            if (lang == "en")
            {
                SelectLanguage(lang);
                // The chained assignment stores the code in the saved setting and in TP.Language
                // together; Save persists it for the next start.
                TP.Language = CompactPumpe.Properties.Settings.Default.Language = lang;
                CompactPumpe.Properties.Settings.Default.Save();
                selectLLanguageToolStripMenuItem.Image = CompactPumpe.Properties.Resources.us_gb;
                cal.Culture = new CultureInfo("en-GB");
                f = cal.Weekdays.Font;
                // The weekday header font is rebuilt at a smaller size, and the size differs per
                // language: 5.8 for French and the form's default font size for German.
                cal.Weekdays.Font = new Font(f.Name, 6);
                
            }
            else if (lang == "fr")
            {
                SelectLanguage(lang);
                TP.Language = CompactPumpe.Properties.Settings.Default.Language = lang;
                CompactPumpe.Properties.Settings.Default.Save();
                selectLLanguageToolStripMenuItem.Image = CompactPumpe.Properties.Resources.fr_1;
                cal.Culture = new CultureInfo("fr-FR");
                f = cal.Weekdays.Font;
                cal.Weekdays.Font = new Font(f.Name, 5.8f);

            }
            else if (lang == "it")
            {
                SelectLanguage(lang);
                TP.Language = CompactPumpe.Properties.Settings.Default.Language = lang;
                CompactPumpe.Properties.Settings.Default.Save();
                selectLLanguageToolStripMenuItem.Image = CompactPumpe.Properties.Resources.it_1;
                cal.Culture = new CultureInfo("it-IT");
                f = cal.Weekdays.Font;
                cal.Weekdays.Font = new Font(f.Name, 6);
            }
            else if (lang == "de")
            {
                SelectLanguage(lang);
                TP.Language = CompactPumpe.Properties.Settings.Default.Language = lang;
                CompactPumpe.Properties.Settings.Default.Save();
                selectLLanguageToolStripMenuItem.Image = CompactPumpe.Properties.Resources.de_1;
                cal.Culture = new CultureInfo("de-DE");
                f = cal.Weekdays.Font;
                cal.Weekdays.Font = new Font(f.Name, DefaultFont.Size);

            }
            else if (lang == "sv")
            {
                SelectLanguage(lang);
                TP.Language = CompactPumpe.Properties.Settings.Default.Language = lang;
                CompactPumpe.Properties.Settings.Default.Save();
                selectLLanguageToolStripMenuItem.Image = CompactPumpe.Properties.Resources.se;
                cal.Culture = new CultureInfo("sv-SE");
                f = cal.Weekdays.Font;
                cal.Weekdays.Font = new Font(f.Name, 6);

            }
            else if (lang == "es")
            {
                SelectLanguage(lang);
                TP.Language = CompactPumpe.Properties.Settings.Default.Language = lang;
                CompactPumpe.Properties.Settings.Default.Save();
                selectLLanguageToolStripMenuItem.Image = CompactPumpe.Properties.Resources.es;
                cal.Culture = new CultureInfo("es-ES");
                f = cal.Weekdays.Font;
                cal.Weekdays.Font = new Font(f.Name, 6);

            }
            else if (lang == "cn")
            {
                SelectLanguage(lang);
                TP.Language = CompactPumpe.Properties.Settings.Default.Language = lang;
                CompactPumpe.Properties.Settings.Default.Save();
                selectLLanguageToolStripMenuItem.Image = CompactPumpe.Properties.Resources.cn;
                cal.Culture = new CultureInfo("zh-CN");
                f = cal.Weekdays.Font;
                cal.Weekdays.Font = new Font(f.Name, 6);
            }
            else if (lang == "ja")
            {
                SelectLanguage(lang);
                TP.Language = CompactPumpe.Properties.Settings.Default.Language = lang;
                CompactPumpe.Properties.Settings.Default.Save();
                selectLLanguageToolStripMenuItem.Image = CompactPumpe.Properties.Resources.ja;
                cal.Culture = new CultureInfo("ja-JP");
                f = cal.Weekdays.Font;
                cal.Weekdays.Font = new Font(f.Name, 6);

            }
            else
            {
                SelectLanguage("en");
                TP.Language = CompactPumpe.Properties.Settings.Default.Language = "en";
                CompactPumpe.Properties.Settings.Default.Save();
                selectLLanguageToolStripMenuItem.Image = CompactPumpe.Properties.Resources.us_gb;
                cal.Culture = new CultureInfo("en-GB");
                f = cal.Weekdays.Font;
                cal.Weekdays.Font = new Font(f.Name, 6);

            }
            txtGuarantee.Text = guaranteeTime.ToShortDateString();
            txtCurveDate.Text = dataTime.ToShortDateString() + " " + dataTime.ToLongTimeString();
        }

        private void Tab3_chkValveAdjust_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void numMaxOperatingTime_Leave(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Both transfer buttons are disabled before the device request starts so a second read or
        /// write cannot overlap it; this handler leaves them disabled.
        /// </summary>
        private void btnReadVal_Click(object sender, EventArgs e)
        {
            btnReadVal.Enabled = false;
            btnSaveVal.Enabled = false;
            RequestParameterData();
        }

        /// <summary>
        /// Same guard as the read button, before the parameter set is written to the device.
        /// </summary>
        private void btnSaveVal_Click(object sender, EventArgs e)
        {
            btnReadVal.Enabled = false;
            btnSaveVal.Enabled = false;
            WriteParameterData();
        }

        private void btnSaveValFile_Click(object sender, EventArgs e)
        {
            WriteParameterXML();
        }

        /// <summary>
        /// Loads a parameter set from an XML file whose root children carry name and value
        /// attributes. A first pass checks the device type, and a second pass copies values into
        /// the text fields, the configuration flags, the service date and the NumericUpDown
        /// controls of pnlSingleParam whose names match.
        /// </summary>
        private void btnReadValFile_Click(object sender, EventArgs e)
        {
            String fileDeviceType;

            if (xmlOpenDialog.ShowDialog() == DialogResult.OK)
            {
                XmlDocument xmlDoc = new XmlDocument();
                // With XmlResolver set to null, Load does not fetch DTDs or external entities
                // referenced by the file.
                xmlDoc.XmlResolver = null;
                //load the file.
                xmlDoc.Load(xmlOpenDialog.FileName);

                // First pass: for the three listed device types (space-padded to 12 characters, as
                // DP.DeviceType is compared), a file whose txtDevName differs is reported and the
                // load stops. A message box with only an OK button returns OK, so that branch
                // always returns.
                foreach (XmlNode node in xmlDoc.DocumentElement.ChildNodes)
                {
                    if (node.Attributes["name"].InnerText == "txtDevName")
                    {
                        fileDeviceType = node.Attributes["value"].InnerText;

                        if (DP.DeviceType == "CP10        " || DP.DeviceType == "CP20        " || DP.DeviceType == "CC20        ")
                        {
                            if ((fileDeviceType != DP.DeviceType) && (MessageBox.Show(node.Attributes["name"].InnerText + "?\n\n" + txtDevName.Text, txtDevName.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk) == DialogResult.OK))
                            {
                                return;
                            }
                        }
                    }
                }


                // Second pass: each node is compared against every control in the panel. A child
                // node without a name attribute makes the lookup throw and ends the load.
                foreach (XmlNode node in xmlDoc.DocumentElement.ChildNodes)
                {
                    foreach (Control con in this.pnlSingleParam.Controls)
                    {
                        if (node.Attributes["name"].InnerText == "txtDevName")
                        {
                            txtDevName.Text = node.Attributes["value"].InnerText;
                        }
                        else if (node.Attributes["name"].InnerText == "PRM_txtDeviceExtName1")
                        {
                            PRM_txtDeviceExtName1.Text = node.Attributes["value"].InnerText;
                        }
                        else if (node.Attributes["name"].InnerText == "PRM_txtDeviceExtNumber1")
                        {
                            PRM_txtDeviceExtNumber1.Text = node.Attributes["value"].InnerText;
                        }
                        else if (node.Attributes["name"].InnerText == "DevCharacteristics")
                        {
                            // The configuration flags must be an integer from 0 to 65535, or
                            // Convert.ToUInt16 throws.
                            DP.ConfigFlags = Convert.ToUInt16(node.Attributes["value"].InnerText);
                        }
                        else if (node.Attributes["name"].InnerText == "txtOperatingCounter")
                        {
                            Convert.ToUInt32(node.Attributes["value"].InnerText);
                        }
                        else if (node.Attributes["name"].InnerText == "txtOperatingTime")
                        {
                            Convert.ToUInt32(node.Attributes["value"].InnerText);
                        }
                        else if (node.Attributes["name"].InnerText == "txtService")
                        {
                            Convert.ToUInt32(node.Attributes["value"].InnerText);
                        }
                        else if (node.Attributes["name"].InnerText == "Service")
                        {
                            // The service date is stored as a Windows file time and read as UTC;
                            // the enabled attribute "1" ticks checkBox1 and enables the picker,
                            // any other value clears and disables both.
                            if (node.Attributes["enabled"].InnerText == "1")
                            {
                                dtServiceDate.Value = DateTime.FromFileTimeUtc(Convert.ToInt64(node.Attributes["value"].InnerText));
                                checkBox1.Checked = dtServiceDate.Enabled = true;
                            }
                            else
                            {
                                dtServiceDate.Value = DateTime.FromFileTimeUtc(Convert.ToInt64(node.Attributes["value"].InnerText));
                                checkBox1.Checked = dtServiceDate.Enabled = false;
                            }

                        }
                        else if (con.Name == node.Attributes["name"].InnerText)
                        {
                            // The file's decimal point is replaced by the local separator, so
                            // "2.5" parses on cultures that use a comma.
                            String value = node.Attributes["value"].InnerText.Replace(".", NumberFormatInfo.CurrentInfo.NumberDecimalSeparator);
                            
                            
                            // A value above the control's maximum is tried once more divided by
                            // 10: 1500 with a maximum of 200 becomes 150. If that is still not
                            // below the maximum, e.g. 5000 gives 500, the control keeps its old
                            // value.
                            if (Convert.ToDecimal(value) > ((NumericUpDown)con).Maximum)
                            {
                                if ((Convert.ToDecimal(value) / 10) < ((NumericUpDown)con).Maximum)
                                {
                                    ((NumericUpDown)con).Value = Convert.ToDecimal(value) / 10;
                                }
                            }
                            else
                            {
                                ((NumericUpDown)con).Value = Convert.ToDecimal(value);
                            }
                            // Stops scanning controls once the matching one is set, so each node
                            // sets at most one NumericUpDown. A matching control that is not a
                            // NumericUpDown makes the cast throw.
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Pauses data polling and asks for a service password in a masked dialog of at most 10
        /// characters. The entered text is compared against two codes derived from the current
        /// clock time: the first grants mode 1 (producer and extended service), the second mode 2
        /// (service only), anything else mode 0.
        /// </summary>
        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            DataPolling = false;
            EditServicePassword = new Form4();
            EditServicePassword.Owner = this;
            EditServicePassword.txtEditServicePassword.PasswordChar = '*';
            EditServicePassword.txtEditServicePassword.MaxLength = 10;
            EditServicePassword.init();
            if (EditServicePassword.ShowDialog(this) == DialogResult.OK)
            {
                ASCIIEncoding tempbyte = new ASCIIEncoding();

                try
                {
                    if (EditServicePassword.txtEditServicePassword.Text == ("ic" + Convert.ToString(DateTime.Now.Hour + DateTime.Now.Minute)))
                    {
                        // After the comparison the dialog text is padded with spaces in every
                        // branch.
                        EditServicePassword.txtEditServicePassword.Text = EditServicePassword.txtEditServicePassword.Text + "         ";
                        TabEnable(1);
                    }
                    else if (EditServicePassword.txtEditServicePassword.Text == ("ic" + DateTime.Now.Minute.ToString("00") + DateTime.Now.Hour.ToString("00")))
                    {
                        EditServicePassword.txtEditServicePassword.Text = EditServicePassword.txtEditServicePassword.Text + "         ";
                        TabEnable(2);
                    }
                    else
                    {
                        EditServicePassword.txtEditServicePassword.Text = EditServicePassword.txtEditServicePassword.Text + "         ";
                        TabEnable(0);
                        // After a failed entry the dialog reference is dropped; a successful one
                        // keeps it in EditServicePassword.
                        EditServicePassword = null;
                    }
                }
                catch
                {
                    // Any exception raised during the check or the mode change is reported as a
                    // wrong password.
                    MessageBox.Show(this, "Wrong password");
                }
            }
        }

        /// <summary>
        /// Applies an access level: 1 sets all three mode flags, 2 service only, 0 clears them all,
        /// 3 sets service mode while hiding the service controls. Other values change nothing in
        /// the branches; only the final panel block runs, with the current flags.
        /// </summary>
        private void TabEnable(int modus)
        {
            if (modus == 1)
            {
                PRODUCER_MODE = true;
                SERVICE_MODE = true;
                EXTENDED_SERVICE = true;
                // The parameter and service buttons are only shown and the parameter tab selected
                // while a device is online; offline, only the read and save buttons are disabled.
                if (deviceOnline == true)
                {
                    btnParameter.Active = true;
                    btnParameter.Enabled = true;
                    btnParameter.Visible = true;
                    btnReadVal.Enabled = true;
                    btnSaveVal.Enabled = true;
                    btnService.Active = true;
                    btnService.Enabled = true;
                    btnService.Visible = true;
                    tabControl1.SelectedTab = tabParameter;
                }
                else
                {
                    btnReadVal.Enabled = false;
                    btnSaveVal.Enabled = false;
                }

                // ParameterEnableTime records when access was granted for modes 1 and 2.
                ParameterEnableTime = System.DateTime.Now;
            }
            else if (modus == 2)
            {
                PRODUCER_MODE = false;
                SERVICE_MODE = true;
                EXTENDED_SERVICE = false;
                btnParameter.Active = false;
                btnParameter.Enabled = false;
                btnParameter.Visible = false;

                if (deviceOnline == true)
                {
                    btnReadVal.Enabled = true;
                    btnSaveVal.Enabled = true;
                    btnService.Active = true;
                    btnService.Enabled = true;
                    btnService.Visible = true;
                    tabControl1.SelectedTab = tabService;

                }
                else
                {
                    btnReadVal.Enabled = false;
                    btnSaveVal.Enabled = false;
                }
                ParameterEnableTime = System.DateTime.Now;

            }
            else if (modus == 0)
            {
                // Mode 0 hides both navigation buttons, disables transfers, returns to the first
                // tab and clears all flags.
                btnParameter.Active = false;
                btnParameter.Enabled = false;
                btnParameter.Visible = false;
                btnService.Active = false;
                btnService.Enabled = false;
                btnService.Visible = false;
                btnReadVal.Enabled = false;
                btnSaveVal.Enabled = false;
                tabControl1.SelectedTab = tabPage1;
                pnlProducer.Visible = false;
                pnlService2.Visible = false;
                Service_pnlMeasurement.Visible = false;
                PRODUCER_MODE = false;
                SERVICE_MODE = false;
                EXTENDED_SERVICE = false;
            }
            else if (modus == 3)
            {
                btnParameter.Active = false;
                btnParameter.Enabled = false;
                btnParameter.Visible = false;
                btnService.Active = false;
                btnService.Enabled = false;
                btnService.Visible = false;
                btnReadVal.Enabled = false;
                btnSaveVal.Enabled = false;
                tabControl1.SelectedTab = tabPage1;
                pnlProducer.Visible = false;
                pnlService2.Visible = false;
                Service_pnlMeasurement.Visible = false;
                PRODUCER_MODE = false;
                SERVICE_MODE = true;
                EXTENDED_SERVICE = false;
            }

            // This block runs for every mode: only pnlProducer follows EXTENDED_SERVICE, while
            // pnlService2 and Service_pnlMeasurement are set visible in both branches, also after
            // modes 0 and 3 hid them above.
            if (EXTENDED_SERVICE == true)
            {
                pnlProducer.Visible = true;
                pnlService2.Visible = true;
                Service_pnlMeasurement.Visible = true;
            }
            else
            {
                pnlProducer.Visible = false;
                pnlService2.Visible = true;
                Service_pnlMeasurement.Visible = true;
            }
        }
        /// <summary>
        /// The three unit items act as a radio group. A click that arrives with the item checked
        /// clears the other two; one that arrives unchecked just checks it again, so the clicked
        /// unit always stays selected.
        /// </summary>
        private void BarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.BarToolStripMenuItem.Checked)
            {
                this.BarToolStripMenuItem.Checked = true;
                this.PsiToolStripMenuItem.Checked = false;
                this.ForceToolStripMenuItem.Checked = false;
            }
            else
                this.BarToolStripMenuItem.Checked = true;
        }

        private void PsiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.PsiToolStripMenuItem.Checked)
            {
                this.BarToolStripMenuItem.Checked = false;
                this.PsiToolStripMenuItem.Checked = true;
                this.ForceToolStripMenuItem.Checked = false;
            }
            else
                this.PsiToolStripMenuItem.Checked = true;
        }

        private void ForceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.ForceToolStripMenuItem.Checked)
            {
                this.BarToolStripMenuItem.Checked = false;
                this.PsiToolStripMenuItem.Checked = false;
                this.ForceToolStripMenuItem.Checked = true;
            }
            else
                this.ForceToolStripMenuItem.Checked = true;
        }

        /// <summary>
        /// Switches the temperature display to Celsius: label, gauge text and a gauge range of -20
        /// to 100. The curve chip temperature is converted back from Fahrenheit only if DEG_MODE
        /// shows it was Fahrenheit, which stops a second click from converting twice.
        /// </summary>
        private void DegToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (DegToolStripMenuItem.Checked == true)
            {
                DegToolStripMenuItem.Checked = true;
                FarToolStripMenuItem.Checked = false;
                lblChipTemperature2.Visible = true;
                lblChipTemperatureFar.Visible = false;
                gaugeTemp.DialText = "[°C]";
                gaugeTemp.MinValue = -20;
                gaugeTemp.MaxValue = 100;

                if (deviceOnline)
                {
                    // The gauge only gets a live value while a device is online.
                    gaugeTemp.Value = Convert.ToSingle(TP.BoardTemperature);
                }

                if (DEG_MODE == false)
                {
                    // Online, the shown Fahrenheit value is converted, e.g. 86 becomes 30; a box
                    // that does not hold an integer makes Convert.ToInt32 throw. Offline the box
                    // is reset to "0".
                    if (deviceOnline)
                        txtCurveChipTemp.Text = Convert.ToString(CalcFarDeg(Convert.ToInt32(txtCurveChipTemp.Text)));
                    else
                        txtCurveChipTemp.Text = "0";
                    DEG_MODE = true;
                }
            }
            else DegToolStripMenuItem.Checked = true;
        }

        /// <summary>
        /// Switches the display to Fahrenheit with a gauge range of -10 to 220; DEG_MODE guards the
        /// curve value conversion in the same way as the Celsius handler.
        /// </summary>
        private void FarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (FarToolStripMenuItem.Checked == true)
            {
                DegToolStripMenuItem.Checked = false;
                FarToolStripMenuItem.Checked = true;
                lblChipTemperature2.Visible = false;
                lblChipTemperatureFar.Visible = true;
                
                if (deviceOnline)
                    gaugeTemp.Value = CalcDegFar(TP.BoardTemperature);

                if (DEG_MODE == true)
                {
                    if (deviceOnline)
                        txtCurveChipTemp.Text = Convert.ToString(CalcDegFar(Convert.ToInt32(txtCurveChipTemp.Text)));

                    DEG_MODE = false;
                }

                gaugeTemp.DialText = "[°F]";
                gaugeTemp.MinValue = -10;
                gaugeTemp.MaxValue = 220;
            }
            else
                FarToolStripMenuItem.Checked = true;
        }

        /// <summary>
        /// The cast truncates toward zero: 31 °C gives 87.8 and returns 87.
        /// </summary>
        private int CalcDegFar(int deg)
        {
            return (int)((double)deg * 1.8 + 32);
        }

        /// <summary>
        /// Also truncates, so a round trip can lose a degree: 87 °F gives 30.55 and returns 30, not
        /// the original 31.
        /// </summary>
        private int CalcFarDeg(int far)
        {
            return (int)(((double)far - 32) / 1.8);
        }

        /// <summary>
        /// Sends the picked date and then the picked time to the device as two separate frames.
        /// </summary>
        private void btnSetDateTime_Click(object sender, EventArgs e)
        {
            Byte[] date = new byte[3];
            // The year goes as an offset from 2000 in one byte, so Convert.ToByte throws for years
            // before 2000 or after 2255.
            date[0] = Convert.ToByte(Tab2_dateTimePicker.Value.Date.Year - 2000);
            date[1] = Convert.ToByte(Tab2_dateTimePicker.Value.Date.Month);
            date[2] = Convert.ToByte(Tab2_dateTimePicker.Value.Date.Day);
            comm.SendFrame(CommandSet.Date, true, date);
            DateTime endtime;

            // Waits at least 100 ms between the date and time frames while pumping window
            // messages, so the form keeps responding during the pause.
            endtime = DateTime.Now.AddMilliseconds(100);
            while (DateTime.Now < endtime)
                Application.DoEvents();

            try
            {
                // The time goes as seconds since midnight: 14:30:05 becomes 52205. Errors from
                // this send are ignored.
                comm.SendFrame(CommandSet.Time, true, Convert.ToInt32(Tab2_dateTimePicker.Value.TimeOfDay.TotalSeconds));
            }
            catch
            {

            }
        }

        private void btnSetServiceCounter_Click(object sender, EventArgs e)
        {
            Service_txtServiceCounter.Text = Service_txtServiceCounter.Text;
            // A counter that is not an integer is rejected with the serial-number warning text,
            // and nothing is sent.
            if (!int.TryParse(Service_txtServiceCounter.Text, out int counter))
            {
                MessageBox.Show(this, warningWrongSerial);
                return;
            }
            comm.SendFrame(CommandSet.ServiceLimit, true, counter);

        }

        /// <summary>
        /// Sends the serial number either as text split over four extended-name writes (device
        /// types containing "JB") or as a single integer frame for all other types.
        /// </summary>
        private void btnSetSerialNumber_Click(object sender, EventArgs e)
        {
            int snumber = 0;
            char[] commandString = new char[6];
            ASCIIEncoding encoding = new ASCIIEncoding();

            if (DP.DeviceType.Contains("JB"))
            {
                // The text is padded with spaces to 20 characters and sent in chunks of 6, 6, 6
                // and 2 characters; PadRight does not shorten, so only the first 20 characters of
                // longer text are sent.
                Service_txtSerialNumber.Text.PadRight(20).CopyTo(0, commandString, 0, 6);
                WriteQueue.Add(new WriteValue(CommandSet.DeviceExtName11, encoding.GetBytes(commandString), true));
                Service_txtSerialNumber.Text.PadRight(20).CopyTo(6, commandString, 0, 6);
                WriteQueue.Add(new WriteValue(CommandSet.DeviceExtName12, encoding.GetBytes(commandString), true));
                Service_txtSerialNumber.Text.PadRight(20).CopyTo(12, commandString, 0, 6);
                WriteQueue.Add(new WriteValue(CommandSet.DeviceExtName13, encoding.GetBytes(commandString), true));
                Service_txtSerialNumber.Text.PadRight(20).CopyTo(18, commandString, 0, 2);
                WriteQueue.Add(new WriteValue(CommandSet.DeviceExtName14, encoding.GetBytes(commandString), true));
                // The four writes go through the queue, with initialQueueCount set to the queue
                // length before the transfer starts.
                initialQueueCount = WriteQueue.Count;
                StartWriteQueue();
            }
            else
            {
                try
                {
                    // A non-numeric or out-of-range entry shows the warning and sends nothing.
                    snumber = Convert.ToInt32(Service_txtSerialNumber.Text);
                }
                catch
                {
                    MessageBox.Show(this, warningWrongSerial);
                    return;
                }
                comm.SendFrame(CommandSet.SerialNumber, true, snumber);
            }
        }

        /// <summary>
        /// Remembers the chosen parameter file and enables the transfer button only when that file
        /// exists.
        /// </summary>
        private void btnOpenParameterData_Click(object sender, EventArgs e)
        {
            if (xmlOpenDialog.ShowDialog() == DialogResult.OK)
            {
                txtParameterFile.Text = xmlOpenDialog.FileName;
                if (txtParameterFile.Text != null)
                {
                    if (File.Exists(txtParameterFile.Text))
                    {
                        btnTransferParam.Enabled = true;
                    }
                    else
                    {
                        btnTransferParam.Enabled = false;
                    }
                }
            }
        }
    }
}
