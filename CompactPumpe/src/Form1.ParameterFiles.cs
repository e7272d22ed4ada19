/*
 * Moves device parameters between an XML file and the connected device through queued commands.
 * Storing loads a file of Parameter elements with name and value attributes, checks the device
 * type, optionally sets a new serial number and copies the values into the form's controls. It
 * then queues the writes through WriteParameterData and WriteClampingParameterData, pumping the
 * message loop until WriteQueue drains, and finally queues the counters and service dates and
 * starts the queue. Backup requests the parameters, waits until RequestQueue is empty and saves
 * the same name/value layout to a chosen file. A menu handler stops polling and exits, and GetTime
 * converts an H:M:S string to seconds.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.IO.Ports;
using System.IO;
using System.Data;
using System.Xml;

namespace CompactPumpe
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Store parameter data into device from a file.
        /// </summary>
        private void btnStoreParameterData_Click(object sender, EventArgs e)
        {
            // Both transfer buttons are disabled on entry, and nothing in this handler enables
            // them again, including the early returns.
            Service_btnReadStoreParameter.Enabled = false;
            btnTransferParam.Enabled = false;

            string fileDeviceType;
            bool setSerialNum = false;
            // These hold the file's counter values and stay 0 when the file has no such entry or
            // no file is loaded; they are used after the file block in both the serial and
            // non-serial branch.
            uint op = 0, ophr = 0, srv = 0;

            // Without a readable path the whole file block is skipped, but the code after it still
            // queues the counter and date writes. With setSerialNum false and op, ophr and srv at
            // 0, those writes use the form's current values.
            if (txtParameterFile.Text != null && File.Exists(txtParameterFile.Text) )
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(txtParameterFile.Text);

                // First pass looks only at the device type entry; every child is expected to carry
                // name and value attributes as WriteParameterXML writes them.
                foreach (XmlNode node in doc.DocumentElement.ChildNodes)
                {
                    if (node.Attributes["name"].InnerText == "txtDevName")
                    {
                        fileDeviceType = node.Attributes["value"].InnerText; // get device type

                        // The type check applies only to these three types, compared in their
                        // 12-character space-padded form; for any other device type a file of a
                        // different type is accepted.
                        if (DP.DeviceType == "CP10        " || DP.DeviceType == "CP20        " || DP.DeviceType == "CC20        ")
                        {
                            if (fileDeviceType != DP.DeviceType)
                            {
                                // The box offers only OK, so a type mismatch ends the handler
                                // before anything is written.
                                DialogResult answer = MessageBox.Show(node.Attributes["name"].InnerText + "?\n\n" + txtDevName.Text, txtDevName.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                if (answer == System.Windows.Forms.DialogResult.OK)
                                {
                                    return;
                                }
                            }
                        }
                    }
                }

                // Second pass looks for the serial entry, and the user is asked only when the
                // file's serial differs from the one shown.
                foreach (XmlNode node2 in doc.DocumentElement.ChildNodes)
                {
                    char[] commandString = new char[6];
                    System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();

                    if (node2.Attributes["name"].InnerText == "txtSerial")
                    {
                        if (node2.Attributes["value"].InnerText != Service_txtSerialNumber.Text)
                        {
                            // give hint if serial number should be changed
                            DialogResult answer = MessageBox.Show(btnSetSerial.Text + "?" + "\n\n" + lblSerialNumber2.Text + node2.Attributes["value"].InnerText, lblSerialNumber2.Text + " " + txtSerial.Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                            if (answer == System.Windows.Forms.DialogResult.OK)
                            {
                                int newSerialNumber = 0;
                                // Both serial text boxes take the file's value before it is sent,
                                // so a failed conversion below leaves them changed.
                                txtSerial.Text = Service_txtSerialNumber.Text = node2.Attributes["value"].InnerText;
                                
                                // JB types take the serial as 20 characters in chunks of 6, 6, 6
                                // and 2 characters; a shorter text is padded with spaces.
                                if (DP.DeviceType.Contains("JB"))
                                {
                                    // PadRight(20) makes indexes up to 19 exist for every CopyTo;
                                    // a longer text sends only its first 20 characters. For
                                    // "AB123" the first frame is "AB123" followed by one space.
                                    Service_txtSerialNumber.Text.PadRight(20).CopyTo(0, commandString, 0, 6);
                                    WriteQueue.Add(new WriteValue(CommandSet.DeviceExtName11, encoding.GetBytes(commandString), true));

                                    Service_txtSerialNumber.Text.PadRight(20).CopyTo(6, commandString, 0, 6);
                                    WriteQueue.Add(new WriteValue(CommandSet.DeviceExtName12, encoding.GetBytes(commandString), true));

                                    Service_txtSerialNumber.Text.PadRight(20).CopyTo(12, commandString, 0, 6);
                                    WriteQueue.Add(new WriteValue(CommandSet.DeviceExtName13, encoding.GetBytes(commandString), true));

                                    Service_txtSerialNumber.Text.PadRight(20).CopyTo(18, commandString, 0, 2);
                                    WriteQueue.Add(new WriteValue(CommandSet.DeviceExtName14, encoding.GetBytes(commandString), true));

                                    // The queue length is recorded just before StartWriteQueue,
                                    // the same pairing used at the end of this handler and in
                                    // WriteClampingParameterData.
                                    initialQueueCount = WriteQueue.Count;
                                    StartWriteQueue();
                                }
                                else
                                {
                                    try
                                    {
                                        // Other types take the serial as an Int32; non-numeric or
                                        // out-of-range text shows warningWrongSerial and ends the
                                        // handler.
                                        newSerialNumber = Convert.ToInt32(Service_txtSerialNumber.Text);
                                    }
                                    catch
                                    {
                                        MessageBox.Show(this, warningWrongSerial);
                                        return;
                                    }
                                    // The numeric serial is sent directly with comm.SendFrame
                                    // rather than through WriteQueue.
                                    comm.SendFrame(CommandSet.SerialNumber, true, newSerialNumber);
                                }

                                // A set serial skips the save confirmation below and selects the
                                // branch that writes the file's counters unchanged.
                                setSerialNum = true;
                            }
                        }
                    }
                }
                // Without a new serial the user confirms the store and No ends the handler; after
                // a serial change the parameters are applied without asking.
                if (!setSerialNum && MessageBox.Show(HintSaveParameter + "?", txtSerial.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                {
                    return;
                }
                else
                {
                    // For each file entry the inner loop walks pnlSingleParam's controls. The
                    // fixed names are tested before any control name, so they are applied whatever
                    // the control is; other entries only reach a control whose Name matches. An
                    // empty panel means no file entry is applied at all.
                    foreach (XmlNode node2 in doc.DocumentElement.ChildNodes)
                    {
                        foreach (Control ctrl in pnlSingleParam.Controls)
                        {
                            if (node2.Attributes["name"].InnerText == "txtDevName")
                                txtDevName.Text = node2.Attributes["value"].InnerText;              // device type name
                            else if (node2.Attributes["name"].InnerText == "PRM_txtDeviceExtName1")
                                PRM_txtDeviceExtName1.Text = node2.Attributes["value"].InnerText;
                            else if (node2.Attributes["name"].InnerText == "PRM_txtDeviceExtNumber1")
                                PRM_txtDeviceExtNumber1.Text = node2.Attributes["value"].InnerText;
                            else if (node2.Attributes["name"].InnerText == "DevCharacteristics")
                                DP.ConfigFlags = Convert.ToUInt16(node2.Attributes["value"].InnerText);
                            else if (node2.Attributes["name"].InnerText == "txtOperatingCounter")
                                op = Convert.ToUInt32(node2.Attributes["value"].InnerText);         // dynamic loss count
                            else if (node2.Attributes["name"].InnerText == "txtOperatingTime")
                                ophr = Convert.ToUInt32(node2.Attributes["value"].InnerText);       // operating hours
                            else if (node2.Attributes["name"].InnerText == "txtService")
                                srv = Convert.ToUInt32(node2.Attributes["value"].InnerText);        // service in days
                            else if (node2.Attributes["name"].InnerText == "Service" )
                            {   // service date and if checked
                                // The value is a Windows file time in UTC, as written by
                                // ToFileTimeUtc in WriteParameterXML. Only enabled="1" ticks
                                // checkBox1 and enables the picker, but the date is loaded in both
                                // cases.
                                if (node2.Attributes["enabled"].InnerText == "1")
                                {
                                    dtServiceDate.Value = DateTime.FromFileTimeUtc(Convert.ToInt64(node2.Attributes["value"].InnerText)); 
                                    checkBox1.Checked = dtServiceDate.Enabled = true;
                                }
                                else
                                {
                                    dtServiceDate.Value = DateTime.FromFileTimeUtc(Convert.ToInt64(node2.Attributes["value"].InnerText));
                                    checkBox1.Checked = dtServiceDate.Enabled = false;
                                }
                            }
                            else if (ctrl.Name == node2.Attributes["name"].InnerText)
                            {
                                // Dots become the current culture's decimal separator, so the value
                                // parses there.
                                string data = node2.Attributes["value"].InnerText.Replace(".", System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator);    // get setpoint values
                                // A matched control is treated as a NumericUpDown. A value above
                                // Maximum is retried at a tenth, so 250 against a Maximum of 100
                                // sets 25; if the tenth is not below Maximum, the control keeps
                                // its old value.
                                if (Convert.ToDecimal(data) > ((NumericUpDown)ctrl).Maximum)
                                {
                                    if (Convert.ToDecimal(data) / 10 < ((NumericUpDown)ctrl).Maximum)
                                        ((NumericUpDown)ctrl).Value = Convert.ToDecimal(data) / 10;
                                }
                                else
                                    ((NumericUpDown)ctrl).Value = Convert.ToDecimal(data);
                                // After the first matching control the rest of the panel is
                                // skipped for this entry.
                                break;
                            }
                        }
                    }

                    // DataPolling is cleared before the writes and again on each spin of the wait
                    // loops below.
                    DataPolling = false;
                    
                    // WriteParameterData queues the writes; the loop pumps window messages with
                    // DoEvents and ends only when WriteQueue reaches zero.
                    WriteParameterData();
                    while (WriteQueue.Count != 0)
                    {
                        DataPolling = false;
                        Application.DoEvents();
                    }

                    // Clamping parameters go only to the same three types;
                    // WriteClampingParameterData starts the queue itself and adds ForceDeviation
                    // to RequestQueue.
                    if (DP.DeviceType == "CP10        " || DP.DeviceType == "CP20        " || DP.DeviceType == "CC20        ")
                    {
                        WriteClampingParameterData();
                        while (WriteQueue.Count != 0)
                        {
                            DataPolling = false;
                            Application.DoEvents();
                        }
                    }
                }
            }

            // After a serial change the file's counters are written as they are; otherwise each
            // counter is the larger of file and device value, so for file 1200 and device 1500 the
            // device gets 1500.
            if (setSerialNum)
            {// its a new device from factory. set system time. device operating hours and guaranty to zero.
                WriteQueue.Add(new WriteValue(CommandSet.OperatingCounter, op, true));
                WriteQueue.Add(new WriteValue(CommandSet.OperatingHours, ophr, true));
                WriteQueue.Add(new WriteValue(CommandSet.ServiceLimit, srv, true));
                // Maximum operating time is scaled by 1000 into a UInt16, so 12.5 becomes 12500; a
                // scaled value above 65535 makes Convert.ToUInt16 throw.
                WriteQueue.Add(new WriteValue(CommandSet.MaxOperatingTime, Convert.ToUInt16(numMaxOperatingTime.Value * 1000), true));
                // Service start day, month and year are sent as 0 when checkBox1 is unchecked.
                WriteQueue.Add(new WriteValue(CommandSet.ServiceStartDay, Convert.ToByte(checkBox1.Checked ? dtServiceDate.Value.Day : 0), true));
                WriteQueue.Add(new WriteValue(CommandSet.ServiceStartMonth, Convert.ToByte(checkBox1.Checked ? dtServiceDate.Value.Month : 0), true));
                WriteQueue.Add(new WriteValue(CommandSet.ServiceStartYear, Convert.ToUInt16(checkBox1.Checked ? dtServiceDate.Value.Year : 0), true));
            }
            else
            {
                WriteQueue.Add(new WriteValue(CommandSet.OperatingCounter, (op > Convert.ToUInt32(txtOperatingCounter.Text) ? op : Convert.ToUInt32(txtOperatingCounter.Text)), true));
                WriteQueue.Add(new WriteValue(CommandSet.OperatingHours, (ophr > DP.OperatingHours ? ophr : DP.OperatingHours), true));
                WriteQueue.Add(new WriteValue(CommandSet.ServiceLimit, (srv > Convert.ToUInt32(txtService.Text) ? srv : Convert.ToUInt32(txtService.Text)), true));
                WriteQueue.Add(new WriteValue(CommandSet.MaxOperatingTime, Convert.ToUInt16(numMaxOperatingTime.Value * 1000), true));
                WriteQueue.Add(new WriteValue(CommandSet.ServiceStartDay, Convert.ToByte(checkBox1.Checked ? dtServiceDate.Value.Day : 0), true));
                WriteQueue.Add(new WriteValue(CommandSet.ServiceStartMonth, Convert.ToByte(checkBox1.Checked ? dtServiceDate.Value.Month : 0), true));
                WriteQueue.Add(new WriteValue(CommandSet.ServiceStartYear, Convert.ToUInt16(checkBox1.Checked ? dtServiceDate.Value.Year : 0), true));
            }

            {
                // The device date carries the year as an offset from 2000 in one byte, and the
                // time as seconds since midnight, so 13:30:00 becomes 48600.
                if (chkDateTime.Checked)
                {
                    byte[] date = new byte[3];

                    date[0] = Convert.ToByte(DateTime.Now.Year - 2000);
                    date[1] = Convert.ToByte(DateTime.Now.Month);
                    date[2] = Convert.ToByte(DateTime.Now.Day);
                    WriteQueue.Add(new WriteValue(CommandSet.Date, date, true));
                    WriteQueue.Add(new WriteValue(CommandSet.Time, Convert.ToInt32(DateTime.Now.TimeOfDay.TotalSeconds), true));
                }
                // The reset options are added after the values above, so they come later in the
                // queue; either pressing cycles or service counter clears OperatingCounter.
                if (chkDelPressingCycles.Checked || chkDelServiceCounter.Checked)
                    WriteQueue.Add(new WriteValue(CommandSet.OperatingCounter, 0, true));
                if (chkDelOpHours.Checked)
                    WriteQueue.Add(new WriteValue(CommandSet.OperatingHours, 0, true));
                if (chkDelGuarantee.Checked)
                {
                    WriteQueue.Add(new WriteValue(CommandSet.ServiceStartDay, (byte)0, true));
                    WriteQueue.Add(new WriteValue(CommandSet.ServiceStartMonth, (byte)0, true));
                    WriteQueue.Add(new WriteValue(CommandSet.ServiceStartYear, (short)0, true));
                }

                Thread.Sleep(20);
                Application.DoEvents();
                Application.DoEvents();
                // All writes of this handler are queued before the count is taken and the queue is
                // started.
                initialQueueCount = WriteQueue.Count;
                StartWriteQueue();                
            }
        }

        /// <summary>
        /// Backup device parameter, read parameter from device and write them into a file.
        /// </summary>
        private void btnParameterBackup_Click(object sender, EventArgs e)
        {
            Service_btnReadStoreParameter.Enabled = false;
            btnTransferParam.Enabled = false;

            // RequestParameterData only runs first; WriteParameterXML does the waiting for the
            // read results.
            DataPolling = false;//Für diesen Versuch nach Backup DataPolling einmalig anhalten (sonst bleibt es im RequestBlock hängen)
            RequestParameterData();
            WriteParameterXML();
        }

        /// <summary>
        /// Write parameter into XML-File
        /// </summary>
        private void WriteParameterXML()
        {
            // Messages are pumped until RequestQueue is empty, so the form holds the device's
            // values before the save dialog opens.
            while (RequestQueue.Count != 0)
            {
                DataPolling = false;
                Application.DoEvents();
            }

            XmlTextWriter writer;
            
            if (xmlSafeDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                writer = new XmlTextWriter(xmlSafeDialog.FileName, Encoding.Default);
                writer.WriteStartDocument();

                // The root DeviceParameters holds one Parameter element per value. Version:,
                // txtSystemDate and txtFWVersion are saved, but none of them is among the names
                // the store handler checks.
                writer.WriteStartElement("DeviceParameters");
                writer.WriteStartElement("Parameter");
                writer.WriteAttributeString("name", "Version:");
                writer.WriteAttributeString("value", ParameterVersion);
                writer.WriteEndElement();
                writer.WriteStartElement("Parameter");
                writer.WriteAttributeString("name", "txtSystemDate");
                writer.WriteAttributeString("value", txtSystemDate.Text);
                writer.WriteEndElement();
                writer.WriteStartElement("Parameter");
                writer.WriteAttributeString("name", "txtSerial");
                writer.WriteAttributeString("value", txtSerial.Text);
                writer.WriteEndElement();
                writer.WriteStartElement("Parameter");
                writer.WriteAttributeString("name", "txtFWVersion");
                writer.WriteAttributeString("value", txtFWVersion.Text);
                writer.WriteEndElement();
                writer.WriteStartElement("Parameter");
                writer.WriteAttributeString("name", "txtDevName");
                writer.WriteAttributeString("value", txtDevName.Text);
                writer.WriteEndElement();
                writer.WriteStartElement("Parameter");
                writer.WriteAttributeString("name", "DevCharacteristics");
                writer.WriteAttributeString("value", Convert.ToString(DP.ConfigFlags));
                writer.WriteEndElement();
                writer.WriteStartElement("Parameter");
                writer.WriteAttributeString("name", "txtOperatingCounter");
                writer.WriteAttributeString("value", txtOperatingCounter.Text);
                writer.WriteEndElement();
                writer.WriteStartElement("Parameter");
                writer.WriteAttributeString("name", "txtOperatingTime");
                writer.WriteAttributeString("value", Convert.ToString(DP.OperatingHours));
                writer.WriteEndElement();
                writer.WriteStartElement("Parameter");
                writer.WriteAttributeString("name", "txtService");
                writer.WriteAttributeString("value", txtService.Text);
                writer.WriteEndElement();
               
                // Only NumericUpDown controls of the panel are saved, under their control Name,
                // which the store handler matches on load.
                foreach (Control ctrl in pnlSingleParam.Controls)
                {
                    if (ctrl.GetType() == typeof(NumericUpDown))
                    {
                        writer.WriteStartElement("Parameter");
                        writer.WriteAttributeString("name", ctrl.Name);
                        // Steps below 1 are written with one decimal, so 2.54 is saved as 2.5,
                        // using the current culture's separator.
                        if (((NumericUpDown)ctrl).Increment < 1) // Zahlenwerte und Nachkommastellen
                            writer.WriteAttributeString("value", string.Format("{0:0.0}", ((NumericUpDown)ctrl).Value));
                        else
                            writer.WriteAttributeString("value", ((NumericUpDown)ctrl).Value.ToString());
                            // This end tag runs for both branches of the if/else above, whatever
                            // its indentation.
                            writer.WriteEndElement();
                    }
                }
                
                writer.WriteStartElement("Parameter");
                writer.WriteAttributeString("name", "PRM_txtDeviceExtName1");
                // The extension name and number are taken from DP rather than from the text boxes.
                writer.WriteAttributeString("value", DP.DeviceExtName1);
                writer.WriteEndElement();
                writer.WriteStartElement("Parameter");
                writer.WriteAttributeString("name", "PRM_txtDeviceExtNumber1");
                writer.WriteAttributeString("value", DP.DeviceExtNumber1);
                writer.WriteEndElement();

                writer.WriteStartElement("Parameter");
                writer.WriteAttributeString("name", "Service" );
                // The service date is saved as a UTC file time together with the checkbox state as
                // "1" or "0", the form the store handler parses.
                writer.WriteAttributeString("value", dtServiceDate.Value.ToFileTimeUtc().ToString());
                writer.WriteAttributeString("enabled", checkBox1.Checked ? "1" : "0");
                writer.WriteEndElement();
                writer.WriteEndElement();

                writer.WriteEndDocument();
                writer.Flush();
                writer.Close();
            }
            // Polling is switched back on whether or not the dialog was confirmed.
            DataPolling = true;
        }

        /// <summary>
        /// Write parameters into device
        /// </summary>
        private void WriteClampingParameterData()
        {
            // Each chunk is copied into this 6-character buffer and sent as ASCII bytes.
            char[] commandString = new char[6];
            System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();

            // The extension name is written only when DP.DeviceExtName1 differs from INIT_STRING.
            if (DP.DeviceExtName1 != INIT_STRING)
            {
                // Any length other than 20 gets 20 spaces appended, giving the chunks below
                // indexes up to 19; "Press A" becomes 27 characters of which 20 are sent, and the
                // box keeps the padded text.
                if (txtDeviceExtName1.Text.Length != 20)
                {
                    txtDeviceExtName1.Text += "                    ";
                }
                txtDeviceExtName1.Text.CopyTo(0, commandString, 0, 6);
                WriteQueue.Add(new WriteValue(CommandSet.DeviceExtName11, encoding.GetBytes(commandString), true));

                txtDeviceExtName1.Text.CopyTo(6, commandString, 0, 6);
                WriteQueue.Add(new WriteValue(CommandSet.DeviceExtName12, encoding.GetBytes(commandString), true));

                txtDeviceExtName1.Text.CopyTo(12, commandString, 0, 6);
                WriteQueue.Add(new WriteValue(CommandSet.DeviceExtName13, encoding.GetBytes(commandString), true));

                txtDeviceExtName1.Text.CopyTo(18, commandString, 0, 2);
                WriteQueue.Add(new WriteValue(CommandSet.DeviceExtName14, encoding.GetBytes(commandString), true));
            }

            // The factor is stored in DP, then scaled by CORR_FACTOR_MULTIPLIER and rounded to an
            // Int32 for sending.
            DP.CorrelationFactor1 = Convert.ToDouble(PRM_numCorrelationFactor.Value);
            WriteQueue.Add(new WriteValue(CommandSet.CorrelationFactor1, Convert.ToInt32(DP.CorrelationFactor1 * CORR_FACTOR_MULTIPLIER), true));
            // Desired pressure is always sent as 0 here.
            WriteQueue.Add(new WriteValue(CommandSet.DesiredPressure, (ushort)0, true));
            WriteQueue.Add(new WriteValue(CommandSet.HoldTime, Convert.ToUInt16(Tab3_numHoldTime.Value), true));
            WriteQueue.Add(new WriteValue(CommandSet.DeviceOverrunTime, Convert.ToUInt16(Tab3_numDeviceOverrunTime.Value), true));

            // While DP.DeviceExtNumber1 still equals INIT_STRING, the text is sent as a single
            // UInt32, and a non-numeric text throws; otherwise it goes out as four text chunks
            // like the name.
            if (DP.DeviceExtNumber1 == INIT_STRING)
                WriteQueue.Add(new WriteValue(CommandSet.DeviceExtNumber, Convert.ToUInt32(txtDeviceExtNumber1.Text), true));
            else
            {
                if (txtDeviceExtNumber1.Text.Length != 20) 
                    txtDeviceExtNumber1.Text += "                    ";

                txtDeviceExtNumber1.Text.CopyTo(0, commandString, 0, 6);
                WriteQueue.Add(new WriteValue(CommandSet.DeviceExtNumber1, encoding.GetBytes(commandString), true));

                txtDeviceExtNumber1.Text.CopyTo(6, commandString, 0, 6);
                WriteQueue.Add(new WriteValue(CommandSet.DeviceExtNumber2, encoding.GetBytes(commandString), true));

                txtDeviceExtNumber1.Text.CopyTo(12, commandString, 0, 6);
                WriteQueue.Add(new WriteValue(CommandSet.DeviceExtNumber3, encoding.GetBytes(commandString), true));

                txtDeviceExtNumber1.Text.CopyTo(18, commandString, 0, 2);
                WriteQueue.Add(new WriteValue(CommandSet.DeviceExtNumber4, encoding.GetBytes(commandString), true));
            }
            // The queue starts here, so the store handler's wait loop watches it drain;
            // ForceDeviation is requested after the writes are queued.
            initialQueueCount = WriteQueue.Count;
            StartWriteQueue();
            RequestQueue.Add(CommandSet.ForceDeviation);
        }

        /// <summary>
        /// Interrups the communication
        /// </summary>
        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The online flag, init state, indicator and polling timer are reset before the
            // application exits.
            deviceOnline = false;
            DeviceInit = 0;
            txtIndicator.Visible = false;
            timerPolling.Enabled = false;
            Application.Exit();
        }

        /// <summary>
        /// Time string to int.
        /// </summary>
        /// <param name="t">Time string e.g. 10:20:05</param>
        /// <returns>Number of seconds.</returns>
        int GetTime(string t)
        {
            string[] parts;
            int seconds;
            // Each part is converted in its own try block, so a missing or non-numeric part adds
            // nothing. "10:20:05" gives 36000 + 1200 + 5 = 37205, and "01:01" gives 3660.
            parts = t.Split(':');// ruf es einzeln auf, da sonst  ein fehler im index ist. e.g: 01:01
            seconds = 0;
            // HH (3600 * a[0])
            try
            {
                seconds += 3600 * Convert.ToInt32(parts[0]);
            }
            catch
            {
            }
            // MM (60 * a[1])
            try
            {
                seconds += 60 * Convert.ToInt32(parts[1]);
            }
            catch
            {
            }
            // SS
            try
            {
                seconds += Convert.ToInt32(parts[2]);
            }
            catch
            {
            }

            return seconds;
        }


    }
}
