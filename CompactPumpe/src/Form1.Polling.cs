/*
 * Drives the periodic data exchange with the device from two WinForms timers and turns the results
 * into form state. timerPolling_Tick fills RequestQueue in rotating batches and hands each batch
 * to StartRequestQueue. It also walks the DeviceInit bit flags through several stages: requesting
 * parameters, the ParameterDone bit that CheckDateTime sets, the first curve request made by
 * InitCurve, and finally the Done state that starts regular polling. timerPolling2_Tick handles
 * housekeeping on shared fields. It blinks the offline indicator, counts down the edit-hold timers
 * (Timer_DesiredValue gates the DesiredPressure read in the batches) and forces DataPolling back
 * on when it stays off. The remaining helpers mark calendar days, show or hide controls according
 * to the device's reported limits, and turn the three error bit fields into readable text.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using Microsoft.Win32.SafeHandles;

namespace CompactPumpe
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// This method to set device operation day info on the calendar
        /// when new data is received.
        /// </summary>
        //*--- Better Function Code Readability (V2.0.21 b44, 2014-10-30)
        private void SetDayInfo(DateTime dt)
        {
            // Scans the 32 calendar slots in order and overwrites the first slot whose date lies
            // outside dt's month and year, marking it bold. Slots already in that month are kept,
            // so the days of one month fill up from slot 0. If all 32 slots already hold dates of
            // that month, nothing changes. A day that is already present is still written into the
            // next free slot.
            for (int i=0; i<32;i++)
            {
                if (OpDateList[i].Date.Month != dt.Month || OpDateList[i].Date.Year != dt.Year) 
                {
                    // Rebuilding the date from year, month and day drops dt's time of day, so the
                    // slot holds midnight.
                    OpDateList[i].Date   = new DateTime(dt.Year, dt.Month, dt.Day);
                    OpDateList[i].BoldedDate = true;
                    break;
                }
            }
        }

        #region timer based methods

        private void timerPolling2_Tick(object sender, EventArgs e)
        {
            // One clock reading is used for all countdowns below so they are measured against the
            // same instant.
            DateTime DatTime = DateTime.Now;
            if (PRODUCER_MODE)
            {
                // In producer mode the tabs are switched off whenever the span since
                // ParameterEnableTime shows ten or more minutes; this repeats on each tick while
                // that holds.
                if ((DateTime.Now - ParameterEnableTime).Minutes >= 10) {
                    TabEnable(0); // disable tabs
                }
            }
            // blinkCounter runs 0 to 4, so the offline indicator toggles on every fifth tick and
            // only while deviceOnline is false; when online, the indicator is left unchanged here.
            if (blinkCounter < 4)
            {
                blinkCounter++;
            }
            else
            {
                if (!deviceOnline)
                {
                    this.txtIndicator.Image = Properties.Resources.point_rt;
                    if (this.txtIndicator.Visible)
                        this.txtIndicator.Visible = false;
                    else
                        this.txtIndicator.Visible = true;
                }
                blinkCounter = 0;
            }
            // Each Timer_* field holds the remaining ticks of a hold period that starts at its
            // TimerStart_* time and lasts EDIT_DELAY_TIME ticks. While the field is positive it is
            // recomputed from the clock, and it is clamped to 0 once the period has passed, so 0
            // means no hold. Example: start T, delay D, now T+D-5 gives 5; at T+D+1 the result is
            // negative and the field becomes 0.
            if (Timer_DesiredValue > 0)
            {
                long timer_val = (TimerStart_DesiredValue.Ticks + EDIT_DELAY_TIME) - DatTime.Ticks;
                if (timer_val > 0)
                    Timer_DesiredValue = timer_val;
                else
                    Timer_DesiredValue = 0;
            }
            if (Timer_Service_txtOperatingTime > 0)
            {
                long timer_val = (TimerStart_Service_txtOperatingTime.Ticks + EDIT_DELAY_TIME) - DatTime.Ticks;
                if (timer_val > 0)
                    Timer_Service_txtOperatingTime = timer_val;
                else
                    Timer_Service_txtOperatingTime = 0;
            }
            if (Timer_Service_txtOperatingCounter > 0)
            {
                long timer_val = (TimerStart_Service_txtOperatingCounter.Ticks + EDIT_DELAY_TIME) - DatTime.Ticks;
                if (timer_val > 0)
                    Timer_Service_txtOperatingCounter = timer_val;
                else
                    Timer_Service_txtOperatingCounter = 0;
            }
            if (Timer_Service_txtServiceCounter > 0)
            {
                long timer_val = (TimerStart_Service_txtServiceCounter.Ticks + EDIT_DELAY_TIME) - DatTime.Ticks;
                if (timer_val > 0)
                    Timer_Service_txtServiceCounter = timer_val;
                else
                    Timer_Service_txtServiceCounter = 0;
            }
            if (Timer_Tab3_numDesiredCurrentReference > 0)
            {
                long timer_val = (TimerStart_Tab3_numDesiredCurrentReference.Ticks + EDIT_DELAY_TIME) - DatTime.Ticks;
                if (timer_val > 0)
                    Timer_Tab3_numDesiredCurrentReference = timer_val;
                else
                    Timer_Tab3_numDesiredCurrentReference = 0;
            }
            // The polling watchdog runs only after initialisation is Done, while the device is
            // online and no print dialog is open; in every other state the counter is reset so no
            // stale count carries over.
            if (func.CheckBitSetUInt16(DeviceInit, DeviceInit_Done) && deviceOnline == true && printDialog == null)
            {
                // A tick counts as stalled when polling is off, a calendar data request is
                // pending, or lstPressungen is empty; one normal tick resets the count, so only
                // consecutive stalled ticks add up.
                if (!DataPolling || CalDataRequest || lstPressungen.Items.Count == 0)
                {
                    PollingCounter += 1;
                }
                else
                {
                    PollingCounter = 0;
                }
                // On the sixth consecutive stalled tick (count above 5) polling is forced back on
                // and any pending calendar request is dropped.
                if (PollingCounter > 5)
                {
                    DataPolling = true;
                    CalDataRequest = false;
                    // With an empty list and a calendar selection, the selection is cleared and
                    // its first date selected again, leaving a single selected date.
                    if(lstPressungen.Items.Count == 0 && monthCalendar2.SelectedDates.Count != 0)
                    {
                        DateTime firstSelectedDate = monthCalendar2.SelectedDates[0];
                        monthCalendar2.ClearSelection();
                        monthCalendar2.SelectDate(firstSelectedDate);
                    }
                    PollingCounter = 0;
                }
            }
            else
            {
                PollingCounter = 0;
            }
        }

        private void timerPolling_Tick(object sender, EventArgs e)
        {
            // Only the millisecond field of the clock (0 to 999) is used as an interval timer.
            // TimeStamp holds that field at the start of an interval, and 0 means no interval is
            // running, so a reading of 0 is stored as 1 to keep that meaning.
            uint nowMs = (uint)DateTime.Now.Millisecond;
            if (TimeStamp == 0)
            {
                if (nowMs > 0)
                    TimeStamp = nowMs;
                else
                    TimeStamp = 1;
            }
            if (TimeStamp > 0)
            {
                // The interval ends once TimeScale milliseconds have passed, and the second test
                // handles a wrap through 1000. Example: TimeStamp 950, TimeScale 100, now 60 gives
                // 60 + 50 = 110 >= 100, so it ends. Equal readings match neither test and the
                // interval continues. Differences here never exceed 999, so TimeScale must stay
                // below 1000 for an interval to end.
                if (nowMs > TimeStamp && (nowMs - TimeStamp) >= TimeScale)
                    TimeStamp = 0;
                else if (nowMs < TimeStamp && (nowMs + (1000-TimeStamp)) >= TimeScale)
                    TimeStamp = 0;
            }

            // Each finished interval advances the polling counters, both capped at 500;
            // pollingInterval1 only advances while START_FLAG is set.
            if (TimeStamp == 0)
            {
                if (((ControlFlags & START_FLAG) > 0) && (pollingInterval1 < 500))
                    pollingInterval1 += 1;
                if (pollingInterval2 < 500)
                    pollingInterval2 += 1;
            }
            // New requests are queued only after the previous batch has been fully consumed;
            // RequestCounter, which measures how long a batch has been pending, restarts here.
            if (RequestQueue.Count == 0)
            {
                RequestCounter = 0;
                // Every 20 finished intervals, while DataPolling is on, one batch is queued
                // according to data_step1. The order runs 0, 1, 2 four times over, then 3, and
                // then starts again at 0. Cases 0 to 2 each re-read MaxPressure, so it is fetched
                // far more often than the warnings in case 3.
                if (pollingInterval2 >= 20 && DataPolling)
                {
                    // add here the Commands to the Request-Queue
                    switch (data_step1)
                    {
                        case 0:
                            RequestQueue.Add(CommandSet.MaxPressure);
                            RequestQueue.Add(CommandSet.Pressure);
                            RequestQueue.Add(CommandSet.OperatingCounter);
                            RequestQueue.Add(CommandSet.MotorCurrent);
                            RequestQueue.Add(CommandSet.MotorVoltage);
                            RequestQueue.Add(CommandSet.MotorRev);
                            RequestQueue.Add(CommandSet.Poti_1);
                            RequestQueue.Add(CommandSet.Poti_2);
                            // initialQueueCount keeps the batch size before StartRequestQueue
                            // starts working through RequestQueue.
                            initialQueueCount = RequestQueue.Count;
                            StartRequestQueue();
                            data_step1 += 1;
                            break;
                        case 1:
                            RequestQueue.Add(CommandSet.MaxPressure);
                            RequestQueue.Add(CommandSet.BatteryVoltage);
                            RequestQueue.Add(CommandSet.BoardTemperature);
                            RequestQueue.Add(CommandSet.OperatingHours);
                            RequestQueue.Add(CommandSet.Time);
                            RequestQueue.Add(CommandSet.ServoCurrent);
                            RequestQueue.Add(CommandSet.MotorCurrent);
                            RequestQueue.Add(CommandSet.MotorRev);
                            initialQueueCount = RequestQueue.Count;
                            StartRequestQueue();
                            data_step1 += 1;
                            break;
                        case 2:
                            RequestQueue.Add(CommandSet.MaxPressure);
                            RequestQueue.Add(CommandSet.ServoCurrent);
                            RequestQueue.Add(CommandSet.MotorCurrent);
                            RequestQueue.Add(CommandSet.SystemError);
                            RequestQueue.Add(CommandSet.HardwareError);
                            RequestQueue.Add(CommandSet.AkkuError);
                            // DesiredPressure is left out of the batch while Timer_DesiredValue is
                            // still counting down in timerPolling2_Tick.
                            if (Timer_DesiredValue == 0)
                            {
                                RequestQueue.Add(CommandSet.DesiredPressure);
                            }
                            initialQueueCount = RequestQueue.Count;
                            StartRequestQueue();
                            // data_step_count1 counts passes through this case. Example: counts 1,
                            // 2 and 3 return to step 0; count 4 resets the count and moves on to
                            // step 3.
                            data_step_count1 += 1;
                            if (data_step_count1 >= 4)
                            {
                                data_step_count1 = 0;
                                data_step1 += 1;
                            }
                            else
                            {
                                data_step1 = 0;
                            }
                            break;
                        case 3:
                            RequestQueue.Add(CommandSet.AkkuWarning);
                            RequestQueue.Add(CommandSet.ServiceWarning);
                            initialQueueCount = RequestQueue.Count;
                            StartRequestQueue();
                            data_step1 = 0;
                            break;
                        // Step 4 sends MotorStop with payload 1 when START_FLAG is set and STOP is
                        // clear. It then advances data_step2 and continues at that step number;
                        // once data_step2 passes 3, both step variables return to 0.
                        case 4:
                            if (((ControlFlags & START_FLAG) > 0) && (ControlFlags & STOP) == 0)
                            {
                                comm.SendFrame(CommandSet.MotorStop, true, new byte[] { Convert.ToByte(1) });
                            }
                            data_step2 += 1;
                            if (data_step2 > 3)
                            {
                                data_step1 = 0;
                                data_step2 = 0;
                            }
                            else
                            {
                                data_step1 = data_step2;
                            }
                            break;
                    }
                    // Restarting pollingInterval2 makes the next batch wait another 20 finished
                    // intervals.
                    pollingInterval2 = 0;
                }
                else if (pollingInterval1 >= 2)
                {
                    // Between batches, every second finished interval resends MotorStop with
                    // payload 1 while START_FLAG is set and STOP is clear; pollingInterval1 is
                    // reset even when nothing is sent.
                    if (((ControlFlags & START_FLAG) > 0) && (ControlFlags & STOP) == 0)
                    {
                        comm.SendFrame(CommandSet.MotorStop, true, new byte[] { Convert.ToByte(1) });
                    }
                    pollingInterval1 = 0;
                }
                // Initialisation moves through the DeviceInit bits, at most one step per
                // empty-queue tick. First, Parameter is set and RequestToolData(true) is called.
                // Once ParameterDone is set (CheckDateTime sets it) and TP.OperatingCounter is
                // non-zero, Curve is set and InitCurve requests a curve. Once lstPressungen has
                // entries, CurveDone and Done are set, printing and report are enabled, and
                // regular DataPolling starts.
                if (deviceOnline)
                {
                    if (!func.CheckBitSetUInt16(DeviceInit, DeviceInit_Parameter))
                    {
                        DeviceInit = func.BitSetUInt16(DeviceInit, DeviceInit_Parameter);
                        RequestToolData(true);
                    } else if (func.CheckBitSetUInt16(DeviceInit, DeviceInit_ParameterDone) && 
                        !func.CheckBitSetUInt16(DeviceInit, DeviceInit_Curve))
                    {
                        // With OperatingCounter 0 this step is retried each tick without setting
                        // Curve, so initialisation waits here.
                        if (TP.OperatingCounter > 0)
                        {
                            DeviceInit = func.BitSetUInt16(DeviceInit, DeviceInit_Curve);
                            getNewestCurve = true;
                            InitCurve();
                        }
                    }
                    else if (!func.CheckBitSetUInt16(DeviceInit, DeviceInit_CurveDone) && lstPressungen.Items.Count > 0)
                    {
                        DeviceInit = func.BitSetUInt16(DeviceInit, DeviceInit_CurveDone);
                        DeviceInit = func.BitSetUInt16(DeviceInit, DeviceInit_Done);
                        lblPrintSingle.Enabled = true;
                        lblReport.Enabled = true;
                        DataPolling = true;
                        CalDataRequest = false;
                    }
                    // If any of the four parameter buttons is disabled, a tick counter re-enables
                    // all of them after a delay. The post-increment compares the old value, so
                    // counting from 0 they come back on the 102nd such tick. btnTransferParam is
                    // only enabled when txtParameterFile names an existing file.
                    if (!btnSaveVal.Enabled || !btnReadVal.Enabled || !Service_btnReadStoreParameter.Enabled || !btnTransferParam.Enabled)
                    {
                        if (StoreButtonEnableTime++ > 100)
                        {
                            btnSaveVal.Enabled = true;
                            btnReadVal.Enabled = true;
                            Service_btnReadStoreParameter.Enabled = true;
                            if(txtParameterFile.Text != null)
                                if(File.Exists(txtParameterFile.Text))
                                    btnTransferParam.Enabled = true;
                            StoreButtonEnableTime = 0;
                        }
                    }
                }
            }
            else
            {
                // While a batch is pending, RequestCounter measures its age in ticks. On the 202nd
                // tick, if initialisation is not Done, both queues are emptied and DeviceInit is
                // cleared, so the sequence restarts at the Parameter step on the next empty-queue
                // tick. After Done, a pending queue is left as it is and the counter keeps rising.
                if (RequestCounter++ > 200)
                {
                    if (!func.CheckBitSetUInt16(DeviceInit, DeviceInit_Done))
                    {
                        RequestQueue.Clear();
                        WriteQueue.Clear();
                        RequestCounter = 0;
                        DeviceInit = 0;
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// This method will be executed when all device data are loaded and
        /// the device is ready for use (finish initialisation). The requested curve
        /// will be loaded.
        /// </summary>
        //*--- improve device data loading (V2.0.21 b44, 2014-10-30)
        private void InitCurve()
        {
            int curve_counter = 0;
            // While txtCurveCounter is empty, the curve number is taken from txtOperatingCounter;
            // otherwise it comes from the selected entry of lstPressungen. With nothing selected,
            // Convert.ToString yields an empty string and curve number 0 is sent. Text that is not
            // a number makes Convert.ToInt32 throw.
            if (txtCurveCounter.Text == "")
            {
                txtCurveCounter.Text = txtOperatingCounter.Text;
            }
            else
            {
                txtCurveCounter.Text = Convert.ToString(lstPressungen.SelectedItem);
            }
            if (txtCurveCounter.Text != "")
            {
                curve_counter = Convert.ToInt32(txtCurveCounter.Text);
            }
            // The frame is the 4-byte curve number followed by the low 2 bytes of packet number 0,
            // in machine byte order. For curve 1234 on x86 this is D2 04 00 00 00 00.
            byte[] buff = new byte[6];
            byte[] curve = BitConverter.GetBytes(curve_counter);
            byte[] packet = BitConverter.GetBytes(0);
            Array.Copy(curve, 0, buff, 0, 4);
            Array.Copy(packet, 0, buff, 4, 2);
            comm.SendFrame(CommandSet.OperatingCurve, false, buff);
        }

        private void CheckDeviceVariant()
        {
            //Desired Pressure Variant
            if (DP.DesiredPressureLimitH > DP.DesiredPressureLimitL && ((DP.ConfigFlags & SensorlessControl) == 0))
            {
                // The desired-value control is offered only when the high limit exceeds the low
                // one and ConfigFlags lacks the SensorlessControl bit; otherwise it and its label
                // are hidden and disabled. Example: limits 10 and 10 hide it.
                numDesiredValue.Maximum = DP.DesiredPressureLimitH;
                numDesiredValue.Minimum = DP.DesiredPressureLimitL;
                numDesiredValue.Enabled = true;
                numDesiredValue.Visible = true;
                ToolInf_lblDesiredValue.Visible = true;
            }
            else
            {
                numDesiredValue.Enabled = false;
                numDesiredValue.Visible = false;
                ToolInf_lblDesiredValue.Visible = false;
            }
            //*--- Special Tool Functions RLZ / Nachlaufzeit(V2.0.21 b44, 2014-10-30)
            if (DP.ServoOverrunTimeMax > 0)
            {
                // A positive ServoOverrunTimeMax makes the overrun time editable as a number and
                // hides the checkbox; with 0 the checkbox is shown and the numeric field stays
                // visible but disabled.
                this.chckRLZ.Visible = false;
                this.ToolInf_numServoOverrunTime.Visible = true;
                this.ToolInf_numServoOverrunTime.Enabled = true ;
                this.ToolInf_lblRunbackTime.Visible = true;
            }
            else
            {
                this.chckRLZ.Visible = true;
                this.ToolInf_numServoOverrunTime.Visible = true;
                this.ToolInf_numServoOverrunTime.Enabled = false;
                this.ToolInf_lblRunbackTime.Visible = true;
            }
            // The extension-number row is hidden when PRM_txtDeviceExtNumber1 holds either of two
            // fixed 20-character values, one of them all spaces; any other text, including an
            // empty one, shows it.
            if (PRM_txtDeviceExtNumber1.Text == "00000012345678900000" || PRM_txtDeviceExtNumber1.Text == "                    ")
            {
                ToolInf_lblDevName.Visible = false;
                ToolInf_txtDeviceExtNumber1.Visible = false;
            }
            else
            {
                ToolInf_lblDevName.Visible = true;
                ToolInf_txtDeviceExtNumber1.Visible = true;
            }
        }

        private void CheckDateTime()
        {
            DateTime TimeOutFrame;
            // Offers to write the PC date and time to the device when its time of day differs from
            // SystemDate by 1800 s (30 minutes) or more, or the two short date strings differ.
            // TotalSeconds is a double, so the subtraction is done in double and a PC time earlier
            // than SystemDate gives a negative value for Math.Abs rather than a wrapped unsigned
            // one. Example: 36000 against 37900 gives 1900, which asks.
            uint pcSeconds = Convert.ToUInt32(DateTime.Now.TimeOfDay.TotalSeconds);
            //*--- time difference if greater then 30 min combine with day difference
            if (Math.Abs(pcSeconds - SystemDate.TimeOfDay.TotalSeconds) >= 30 * 60 ||
                SystemDate.ToShortDateString() != DateTime.Now.ToShortDateString())
            {
                if (MessageBox.Show(btnDateTime.Text + "?\n\n" + pnlTime_Service.Text +
                    " " + DateTime.Now.ToString() + "\n => " +
                    SystemDate.ToShortDateString() + " " + SystemDate.ToShortTimeString(), btnDateTime.Text,
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    // The date goes out as three bytes: year minus 2000, month and day;
                    // Convert.ToByte throws for a year outside 2000 to 2255.
                    byte[] VDate = new byte[3];
                    VDate[0] = Convert.ToByte(DateTime.Now.Year - 2000);
                    VDate[1] = Convert.ToByte(DateTime.Now.Month);
                    VDate[2] = Convert.ToByte(DateTime.Now.Day);
                    comm.SendFrame(CommandSet.Date, true, VDate);
                    // The 100 ms wait pumps messages with DoEvents, keeping the window responsive
                    // and spacing the date frame from the time frame.
                    TimeOutFrame = DateTime.Now.AddMilliseconds(100);
                    while (DateTime.Now < TimeOutFrame) {
                        Application.DoEvents();
                    }
                    try
                    {
                        // Time is sent as seconds since midnight, rounded, and read after the
                        // wait; any failure of this send is ignored.
                        comm.SendFrame(CommandSet.Time, true, Convert.ToInt32(DateTime.Now.TimeOfDay.TotalSeconds));
                    }
                    catch
                    {
                        // do nothing
                    }
                }
            }
            // ParameterDone is set whether the clocks matched, the user confirmed or cancelled,
            // which lets timerPolling_Tick go on to the curve step.
            this.DeviceInit = func.BitSetUInt16(this.DeviceInit, DeviceInit_ParameterDone);
        }

        #region Errors

        private void ShowErrors()
        {
            // Builds a comma-separated message from the three stored error bit fields.
            // Enum.GetValues returns members sorted by value, so the texts appear in rising bit
            // order: system errors first, then Akku errors, then hardware errors. Bits with no
            // case below, and zero-valued members, add nothing.
            String error = "";
            foreach (int val in Enum.GetValues(typeof(SystemErrors)))
            {
                if((val & (int)this.systemErr) > 0)
                {
                    switch((SystemErrors)val)
                    {
                        case SystemErrors.Control_time_overrun:
                            error += (error.Length>0 ? ", " : "") + this.SystemErrControl_time_overrun;
                            break;
                        case SystemErrors.Pressure_error:
                            error += (error.Length>0 ? ", " : "") + this.SystemErrPressure_error;
                            break;
                    }
                }
            }
            foreach (int val in Enum.GetValues(typeof(AkkuErrors)))
            {
                if ((val & (int)this.akkuErr) > 0)
                {
                    switch ((AkkuErrors)val)
                    {
                        case AkkuErrors.Akku_siganl_error:
                            error += (error.Length>0 ? ", " : "") + this.AkkuErrAkku_siganl_error;
                            break;
                        case AkkuErrors.Voltage_underrun:
                            error += (error.Length>0 ? ", " : "") + this.AkkuErrVoltage_underrun;
                            break;
                    }
                }
            }
            foreach (int val in Enum.GetValues(typeof(HardwareErrors)))
            {
                if ((val & (int)this.hardwErr) > 0)
                {
                    switch ((HardwareErrors)val)
                    {
                        case HardwareErrors.ADC_Error:
                            error += (error.Length>0 ? ", " : "") + this.HardwareErrADC_Error;
                            break;
                        case HardwareErrors.Connection_loss:
                            error += (error.Length>0 ? ", " : "") + this.HardwareErrConnection_loss;
                            break;
                        case HardwareErrors.Current_overrun:
                            error += (error.Length>0 ? ", " : "") + this.HardwareErrCurrent_overrun;
                            break;
                        case HardwareErrors.Main_supply_transistor:
                            error += (error.Length>0 ? ", " : "") + this.HardwareErrMain_supply_transistor;
                            break;
                        case HardwareErrors.Overheat:
                            error += (error.Length>0 ? ", " : "") + this.HardwareErrOverheat;
                            break;
                        case HardwareErrors.Power_stage_error:
                            error += (error.Length>0 ? ", " : "") + this.HardwareErrPower_stage_error;
                            break;
                        case HardwareErrors.Pressure_sensor_error:
                            error += (error.Length>0 ? ", " : "") + this.HardwareErrPressure_sensor_error;
                            break;
                        case HardwareErrors.ValveControl:
                            error += (error.Length>0 ? ", " : "") + this.HardwareErrValveControl;
                            break;
                    }
                }
            }
            // picError follows the text, so unknown bits alone leave it hidden.
            if(error.Length > 0)
                this.picError.Visible = true;
            else
                this.picError.Visible = false;
            this.txtErrorReport.Text = error;
        }

        private String GetErrors(SystemErrors systemErr, AkkuErrors akkuErr, HardwareErrors hardwErr)
        {
            // Builds the same text as ShowErrors, but from the given values, and returns it
            // without touching the form; an empty string means no known bit was set.
            String error = "";
            foreach (int val in Enum.GetValues(typeof(SystemErrors)))
            {
                if((val & (int)systemErr) > 0)
                {
                    switch((SystemErrors)val)
                    {
                        case SystemErrors.Control_time_overrun:
                            error += (error.Length>0 ? ", " : "") + this.SystemErrControl_time_overrun;
                            break;
                        case SystemErrors.Pressure_error:
                            error += (error.Length>0 ? ", " : "") + this.SystemErrPressure_error;
                            break;
                    }
                }
            }
            foreach (int val in Enum.GetValues(typeof(AkkuErrors)))
            {
                if ((val & (int)akkuErr) > 0)
                {
                    switch ((AkkuErrors)val)
                    {
                        case AkkuErrors.Akku_siganl_error:
                            error += (error.Length>0 ? ", " : "") + this.AkkuErrAkku_siganl_error;
                            break;
                        case AkkuErrors.Voltage_underrun:
                            error += (error.Length>0 ? ", " : "") + this.AkkuErrVoltage_underrun;
                            break;
                    }
                }
            }
            foreach (int val in Enum.GetValues(typeof(HardwareErrors)))
            {
                if ((val & (int)hardwErr) > 0)
                {
                    switch ((HardwareErrors)val)
                    {
                        case HardwareErrors.ADC_Error:
                            error += (error.Length>0 ? ", " : "") + this.HardwareErrADC_Error;
                            break;
                        case HardwareErrors.Connection_loss:
                            error += (error.Length>0 ? ", " : "") + this.HardwareErrConnection_loss;
                            break;
                        case HardwareErrors.Current_overrun:
                            error += (error.Length>0 ? ", " : "") + this.HardwareErrCurrent_overrun;
                            break;
                        case HardwareErrors.Main_supply_transistor:
                            error += (error.Length>0 ? ", " : "") + this.HardwareErrMain_supply_transistor;
                            break;
                        case HardwareErrors.Overheat:
                            error += (error.Length>0 ? ", " : "") + this.HardwareErrOverheat;
                            break;
                        case HardwareErrors.Power_stage_error:
                            error += (error.Length>0 ? ", " : "") + this.HardwareErrPower_stage_error;
                            break;
                        case HardwareErrors.Pressure_sensor_error:
                            error += (error.Length>0 ? ", " : "") + this.HardwareErrPressure_sensor_error;
                            break;
                        case HardwareErrors.ValveControl:
                            error += (error.Length>0 ? ", " : "") + this.HardwareErrValveControl;
                            break;
                    }
                }
            }
            return error;
        }

        #endregion
    }
}
