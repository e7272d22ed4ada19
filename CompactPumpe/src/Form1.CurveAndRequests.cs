/*
 * Draws a recorded pressing curve in the ZedGraph control in one of three units and fills the
 * curve detail boxes. It also builds batches of device reads and writes, and resets the form when
 * the USB device arrives or leaves. A batch is built by appending command entries to RequestQueue
 * or WriteQueue and storing the batch size in initialQueueCount. Only the head entry is then sent
 * through comm.SendFrame and removed. ShowCurve reads the mode flags FORCE_DATA and
 * CurrentProcessDataCurve, the piston diameter, the force deviation and the tolerance spinners,
 * which WriteParameterData also sends to the device.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ZedGraph;
using System.Runtime.CompilerServices;

namespace CompactPumpe
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Chooses one of three modes: FORCE_DATA first, then a process-data curve flagged in
        /// CorrFactor, otherwise plain pressure. Each mode fills the text boxes, finds the peak and
        /// the end of the data, builds the point list, sets a tolerance band and a Y scale, and
        /// draws. Samples are 0.05 s apart and are doubled before plotting.
        /// </summary>
        private void ShowCurve(DataCurve msg)
        {

            zedGraphControl1.Visible = true;

            // Set by the scans below: max is the peak in the mode's unit, maxIndex is the sample
            // it came from, and lastIndex is the last sample plotted.
            int max = 0;
            int maxIndex = 0;
            int lastIndex = 0;

            double zed_scale_min = 0;

            decimal pressure_min_calc = 0;
            decimal pressure_max_calc = 0;
            double zed_scale_max = 0; ;

            // Convert.ToString of a null SelectedItem gives an empty string, so with no pressing
            // selected the operating counter is shown instead.
            if (Convert.ToString(lstPressungen.SelectedItem) == "")
            {
                txtCurveCounter.Text = txtOperatingCounter.Text;
            }
            else
            {
                txtCurveCounter.Text = Convert.ToString(lstPressungen.SelectedItem);
            }

            txtCurveSerialNumber.Text = txtSerial.Text;
            // Date holds the year offset from 2000, then month and day; Time holds hour and
            // minute, and seconds are fixed at 0. Out-of-range bytes make the DateTime constructor
            // throw.
            txtCurveDate.Text = String.Format("{0:G}", new DateTime(2000 + msg.Date[0], msg.Date[1], msg.Date[2], msg.Time[0], msg.Time[1], 0));
            // Battery voltage arrives in tenths of a volt, so 124 shows as 12.4.
            txtCurveBatVoltage.Text = (msg.BatteryVoltage / 10.0).ToString();
            // With DEG_MODE off, the board temperature goes through CalcDegFar before display.
            if (DEG_MODE)
            {
                txtCurveChipTemp.Text = msg.BoardTemperature.ToString();
            }
            else
            {
                txtCurveChipTemp.Text = CalcDegFar(msg.BoardTemperature).ToString();

            }
            // OperatingHours is taken as a count of seconds here.
            txtCurveRunningTime.Text = PrintTime(TimeSpan.FromSeconds(msg.OperatingHours));

            // Bit 31 of CorrFactor flags a process-data curve. It is masked off so that only the
            // factor remains in msg.CorrFactor, which the force calculations below divide by
            // CORR_FACTOR_MULTIPLIER: 0x80000400 leaves 0x400 and sets the flag. The flag is set
            // anew on every call.
            if ((msg.CorrFactor & 0x80000000) > 0)
            {
                msg.CorrFactor &= 0x7fffffff;
                CurrentProcessDataCurve = true;
            }
            else
            {
                CurrentProcessDataCurve = false;
            }

            // Force mode shows the desired value raw but converts the maximum through
            // calc.CalculateForceData, with the piston diameter divided by 10. Warning bit 0x1000
            // decides the scaling: when it is set, MaxPressure goes in as is; when it is clear, it
            // is multiplied by 10 first.
            if (FORCE_DATA)
            {
                txtCurvePressure.Text = Convert.ToString(msg.DesiredPressure);
                if ((msg.Warnings & 0x1000) > 0)
                {
                    txtCurveMaxPressure.Text = Convert.ToString(calc.CalculateForceData( msg.MaxPressure, Convert.ToDouble(msg.CorrFactor) / CORR_FACTOR_MULTIPLIER, Convert.ToDouble(DP.PistonDiameter) / 10.0, SPRING_FORCE));
                }
                else
                {
                    txtCurveMaxPressure.Text = Convert.ToString(calc.CalculateForceData(msg.MaxPressure * 10, Convert.ToDouble(msg.CorrFactor) / CORR_FACTOR_MULTIPLIER, Convert.ToDouble(DP.PistonDiameter) / 10.0, SPRING_FORCE));
                }
            }
            else if (CurrentProcessDataCurve)
            {
                // Percent mode swaps in the percent labels, shows the target as 100 and shows the
                // maximum relative to it: MaxPressure 550 with DesiredPressure 500 shows 110. With
                // DesiredPressure 0 the maximum box keeps its previous text.
                lblMaxPerssure.Visible = false;
                lblPerssure.Visible = false;
                CurveData_Current_lblPerssure.Visible = true;
                CurveData_Current_lblMaxPerssure.Visible = true;
                txtCurvePressure.Text = Convert.ToString(100);
                if (msg.DesiredPressure > 0)
                {
                    txtCurveMaxPressure.Text = Convert.ToString(msg.MaxPressure * 100 / msg.DesiredPressure);
                }
            }
            else
            {
                // Plain pressure mode restores the bar labels and shows both values unconverted.
                lblMaxPerssure.Visible = true;
                lblPerssure.Visible = true;
                CurveData_Current_lblPerssure.Visible = false;
                CurveData_Current_lblMaxPerssure.Visible = false;
                txtCurvePressure.Text = msg.DesiredPressure.ToString();
                txtCurveMaxPressure.Text = msg.MaxPressure.ToString();
            }

            string warnstr = "";
            // The bits above bit 12 hold the warning class and the low 13 bits hold the details;
            // 0x2005 gives class 1 with detail 5. Text is set only when a detail bit is set, and
            // an unlisted class leaves it empty. Bit 0x1000 lies among the detail bits and also
            // switches the force scaling above.
            switch (msg.Warnings >> 13)
            {
                case (int)WarningClass.SYSTEM_WARNING:
                    {
                        warnstr = ((msg.Warnings & 0x1FFF) != 0 ? SystemErrPressure_warn : "");
                        break;
                    }
                case (int)WarningClass.HARDWARE_WARNING:
                    {
                        warnstr = ((msg.Warnings & 0x1FFF) != 0 ? "Service" : "");
                        break;
                    }
                case (int)WarningClass.AKKU_WARNING:
                    {
                        warnstr = ((msg.Warnings & 0x1FFF) != 0 ? "Akku" : "");
                        break;
                    }
            }

            txtCurveWarning.Text = warnstr;//convert de number to warning class and the string

            string errstr;
            errstr = "";
            // Errors are split the same way. The detail bits are cast to the class's enum and
            // passed in the matching GetErrors slot, with the other two slots 0. An unlisted class
            // shows no text.
            switch (msg.Errors >> 13)
            {
                case ((int)ErrorClass.AKKU_ERROR):
                    {
                        errstr = GetErrors(0, (AkkuErrors)(msg.Errors & 0x1FFF), 0);
                        break;
                    }
                case ((int)ErrorClass.HARDWARE_ERROR):
                    {
                        errstr = GetErrors(0, 0, (HardwareErrors)(msg.Errors & 0x1FFF));
                        break;
                    }
                case ((int)ErrorClass.SYSTEM_ERROR):
                    {
                        errstr = GetErrors((SystemErrors)(msg.Errors & 0x1FFF),0,0);
                        break;
                    }
            }

            txtCurveError.Text = errstr;//convert the number to error class and the string

            if (FORCE_DATA)
            {
                // All three scans run backwards from the last sample down to index 1, so index 0
                // is never taken as the peak. lastIndex ends as the last index before the first
                // zero that follows data: Data {0,5,9,7,0,0} gives 3. If no zero follows the data
                // it stays 0 and only sample 0 is plotted.
                for (int n = msg.Data.Length - 1; n > 0; n--)
                {
                    // Each sample is doubled and then multiplied by 10 before force conversion, so
                    // max here is in the unit shown as [N] rather than in raw sample units.
                    int force = calc.CalculateForceData(msg.Data[n] * 2 * 10, Convert.ToDouble(msg.CorrFactor) / CORR_FACTOR_MULTIPLIER, Convert.ToDouble(DP.PistonDiameter) / 10.0, SPRING_FORCE);
                    if (force > max)
                    {
                        max = force;
                        maxIndex = n;
                    }

                    if (msg.Data[n] == 0 && msg.Data[n - 1] > 0)
                    {
                        lastIndex = n - 1;
                    }
                }
            }
            else if (CurrentProcessDataCurve)
            {
                // Raw samples are compared here; max is turned into a percent after the scan.
                for (int n = msg.Data.Length - 1; n > 0; n--)
                {
                    if (msg.Data[n] > max)
                    {
                        max = msg.Data[n];
                        maxIndex = n;
                    }

                    if (msg.Data[n] == 0 && msg.Data[n - 1] > 0)
                    {
                        lastIndex = n - 1;
                    }
                }

                // Peak as a percent of target: a raw 260 with DesiredPressure 500 gives 260 * 2 *
                // 100 / 500 = 104. A zero target would divide by zero, so max falls back to 100.
                if (msg.DesiredPressure > 0)
                {
                    max = max * 2 * 100 / msg.DesiredPressure;
                }
                else
                {
                    max = 100;
                }
            }
            else
            {
                // max stays a raw sample value here, half of the plotted bar value, which is why
                // the scale below compares max * 2.
                for (int n = msg.Data.Length - 1; n > 0; n--)
                {
                    if (msg.Data[n] > max)
                    {
                        max = msg.Data[n];
                        maxIndex = n;
                    }

                    if (msg.Data[n] == 0 && msg.Data[n - 1] > 0)
                    {
                        lastIndex = n - 1;
                    }
                }
            }


            // configure layout of zedgraph
            zedGraphControl1.GraphPane.CurveList.Clear();
            zedGraphControl1.GraphPane.XAxis.MajorGrid.IsVisible = true;
            zedGraphControl1.GraphPane.YAxis.MajorGrid.IsVisible = true;
            zedGraphControl1.GraphPane.XAxis.MajorGrid.Color = Color.Gray;
            zedGraphControl1.GraphPane.YAxis.MajorGrid.Color = Color.Gray;


            PointPairList list = new PointPairList();
            // Plotting starts StartCount samples in, at 0.05 s each, so StartCount 20 puts the
            // first sample at 1.0 s. The (0, 0) point added first makes the line rise from the
            // origin.
            double time = msg.StartCount * 0.05;

            list.Add(0, 0);

            if (FORCE_DATA)
            {
                // The force band is the desired value plus or minus ForceDeviation, and the Y
                // scale reaches 100 above the larger of the peak and the upper limit.
                pressure_min_calc = msg.DesiredPressure - Convert.ToUInt32(DP.ForceDeviation);
                pressure_max_calc = msg.DesiredPressure + Convert.ToUInt32(DP.ForceDeviation);
                zed_scale_max = max > Convert.ToDouble(pressure_max_calc) ? max + 100 : Convert.ToDouble(pressure_max_calc + 100);
                zed_scale_min = Convert.ToDouble(pressure_min_calc);
            }
            else if (CurrentProcessDataCurve)
            {
                // The percent band runs from 100 minus to 100 plus the deviation spinners, so 10
                // and 15 give 90 to 115; the scale margin is 5.
                pressure_min_calc = (100 - numDeriveLow.Value);
                pressure_max_calc = (100 + numDeriveHigh.Value);
                zed_scale_max = max > Convert.ToDouble(pressure_max_calc) ? max + 5 : Convert.ToDouble(pressure_max_calc + 5);
                zed_scale_min = Convert.ToDouble(pressure_min_calc);
            }
            else //normal pressuire 
            {
                // The pressure band scales the target by the deviation percentages: target 500
                // with 10 and 10 gives 450 to 550. max is doubled to bar before comparing, so a
                // raw peak of 290 (580 bar) gives a scale maximum of 585.
                pressure_min_calc = msg.DesiredPressure - msg.DesiredPressure * numDeriveLow.Value / 100;
                pressure_max_calc = msg.DesiredPressure + msg.DesiredPressure * numDeriveHigh.Value / 100;
                zed_scale_max = max * 2 > Convert.ToDouble(pressure_max_calc) ? max * 2 + 5 : Convert.ToDouble(pressure_max_calc + 5);
                zed_scale_min = Convert.ToDouble(pressure_min_calc);
            }

            if (FORCE_DATA)
            {
                // Each sample up to lastIndex is added at its own 0.05 s step. At the peak sample,
                // MaxPressure replaces the sample when it exceeds the doubled sample. MaxPressure
                // above 500 goes into the conversion unscaled; otherwise it is multiplied by 10.
                for (int n = 0; n <= lastIndex; n++)
                {
                    if (n == maxIndex)
                    {
                        if (msg.MaxPressure > 500)
                        {
                            if (msg.MaxPressure > msg.Data[maxIndex] * 2)
                            {
                                list.Add(time, calc.CalculateForceData(msg.MaxPressure, Convert.ToDouble(msg.CorrFactor) / CORR_FACTOR_MULTIPLIER, Convert.ToDouble(DP.PistonDiameter) / 10.0, SPRING_FORCE));
                            }
                            else
                            {
                                list.Add(time, calc.CalculateForceData(msg.Data[maxIndex] * 2 * 10, Convert.ToDouble(msg.CorrFactor) / CORR_FACTOR_MULTIPLIER, Convert.ToDouble(DP.PistonDiameter) / 10.0, SPRING_FORCE));
                            }

                        }
                        else
                        {
                            if (msg.MaxPressure > msg.Data[maxIndex] * 2)
                            {
                                list.Add(time, calc.CalculateForceData(msg.MaxPressure * 10, Convert.ToDouble(msg.CorrFactor) / CORR_FACTOR_MULTIPLIER, Convert.ToDouble(DP.PistonDiameter) / 10.0, SPRING_FORCE));
                            }
                            else
                            {
                                list.Add(time, calc.CalculateForceData(msg.Data[n] * 2 * 10, Convert.ToDouble(msg.CorrFactor) / CORR_FACTOR_MULTIPLIER, Convert.ToDouble(DP.PistonDiameter) / 10.0, SPRING_FORCE));
                            }
                        }
                    }
                    else
                    {
                        list.Add(time, calc.CalculateForceData(msg.Data[n] * 2 * 10, Convert.ToDouble(msg.CorrFactor) / CORR_FACTOR_MULTIPLIER, Convert.ToDouble(DP.PistonDiameter) / 10.0, SPRING_FORCE));
                    }
                    time += 0.05;
                }

                // The hold phase repeats the maximum force once per 50 ms of HoldTime, plus one
                // point: HoldTime 1000 adds 21 points, covering 1.05 s. Warning bit 0x1000 chooses
                // the scaling as for the text box above.
                for (int n = 0; n <= msg.HoldTime / 50; n++)
                {
                    if ((msg.Warnings & 0x1000) > 0)
                    {
                        list.Add(time, calc.CalculateForceData(msg.MaxPressure, Convert.ToDouble(msg.CorrFactor) / CORR_FACTOR_MULTIPLIER, Convert.ToDouble(DP.PistonDiameter) / 10.0, SPRING_FORCE));
                    }
                    else
                    {
                        list.Add(time, calc.CalculateForceData(msg.MaxPressure * 10, Convert.ToDouble(msg.CorrFactor) / CORR_FACTOR_MULTIPLIER, Convert.ToDouble(DP.PistonDiameter) / 10.0, SPRING_FORCE));
                    }
                    time += 0.05;
                }
                // The final zero, 1 ms after the last point, draws a near-vertical drop; the other
                // two modes end the same way but have no hold phase.
                list.Add(time + 0.001, 0);
            }
            else if (CurrentProcessDataCurve)
            {
                for (int n = 0; n <= lastIndex; n++)
                {
                    // With DesiredPressure 0 no sample point is added, yet time still advances, so
                    // only the origin and the closing zero are drawn.
                    if (msg.DesiredPressure > 0)
                    {
                        if (n == maxIndex)
                        {

                            // As in the other modes, the peak sample is replaced by MaxPressure
                            // when that is larger than the doubled sample.
                            if (msg.MaxPressure > msg.Data[maxIndex] * 2)
                            {
                                list.Add(time, msg.MaxPressure * 100 / msg.DesiredPressure);
                            }
                            else
                            {
                                list.Add(time, msg.Data[n] * 2 * 100 / msg.DesiredPressure);
                            }

                        }
                        else
                        {
                            list.Add(time, msg.Data[n] * 2 * 100 / msg.DesiredPressure);
                        }
                    }
                    time += 0.05;
                }
                list.Add(time + 0.001, 0);
            }
            else
            {
                // Samples are doubled to bar, so a sample of 120 plots as 240.
                for (int n = 0; n <= lastIndex; n++)
                {
                    if (n == maxIndex)
                    {
                        if (msg.MaxPressure > msg.Data[maxIndex] * 2)
                        {
                            list.Add(time, msg.MaxPressure);
                        }
                        else
                        {
                            list.Add(time, msg.Data[n] * 2);
                        }
                    }
                    else
                    {
                        list.Add(time, msg.Data[n] * 2);
                    }
                    time += 0.05;
                }
                list.Add(time + 0.001, 0);
            }

            // The Black passed to AddCurve is overridden by the blue line colour. The X axis ends
            // 0.1 s after the closing point, and the Y axis ends 5 % above zed_scale_max.
            LineItem myCurve = zedGraphControl1.GraphPane.AddCurve("Curve", list, Color.Black, SymbolType.None);
            myCurve.Line.Color = Color.Blue;
            myCurve.Line.Width = 2;
            zedGraphControl1.GraphPane.XAxis.Scale.Max = time + 0.1;
            zedGraphControl1.GraphPane.YAxis.Scale.Max = zed_scale_max * 1.05;
            zedGraphControl1.GraphPane.XAxis.Title.Text = "[sec]";
            if (FORCE_DATA)
            {
                zedGraphControl1.GraphPane.YAxis.Title.Text = "[N]";
            }
            else if (CurrentProcessDataCurve)
            {
                zedGraphControl1.GraphPane.YAxis.Title.Text ="[%]";

            }
            else
            {
                zedGraphControl1.GraphPane.YAxis.Title.Text = "[bar]";
            }
            zedGraphControl1.GraphPane.XAxis.Title.IsVisible = true;
            zedGraphControl1.GraphPane.YAxis.Title.IsVisible = true;
            zedGraphControl1.GraphPane.Title.IsVisible = false;
            zedGraphControl1.GraphPane.Legend.IsVisible = false;

            // AxisChange recalculates the axis layout after the scale changes; SetSize then
            // stretches the graph to its panel.
            zedGraphControl1.AxisChange();
            SetSize();


            zedGraphControl1.GraphPane.GraphObjList.Clear();

            // Old graph objects are cleared first, so only one band remains. The box's top-left
            // corner is at (0, zed_scale_max) in axis units and its height is zed_scale_max -
            // zed_scale_min. It therefore spans from the lower limit up to the top of the scale,
            // not only up to the upper limit.
            BoxObj area = new BoxObj(0, zed_scale_max, Math.Round(zedGraphControl1.GraphPane.XAxis.Scale.Max, 2) - 0.001, zed_scale_max - zed_scale_min, Color.Yellow, Color.LightGreen);

            // AxisXYScale places the box in data coordinates, and F_BehindGrid draws it under the
            // grid lines; Yellow is the border and LightGreen the fill.
            area.Location.CoordinateFrame = CoordType.AxisXYScale;
            area.Location.AlignH = AlignH.Left;
            area.Location.AlignV = AlignV.Top;

            area.ZOrder = ZOrder.F_BehindGrid;
            zedGraphControl1.GraphPane.GraphObjList.Add(area);

            zedGraphControl1.Invalidate();
        }

        /// <summary>
        /// Leaves one pixel of panel1 uncovered on the right and bottom; ShowCurve calls it after
        /// each axis recalculation.
        /// </summary>
        private void SetSize()
        {
            zedGraphControl1.Height = panel1.Height - 1;
            zedGraphControl1.Width = panel1.Width - 1;
        }

        /// <summary>
        /// Each field is padded to two digits, so 3725 s gives 01:02:05.
        /// </summary>
        private string PrintTime(TimeSpan t)
        {
            // Hours count the days too, so 90000 s shows as 25:00:00.
            return ((int)t.TotalHours >= 10 ? "" : "0") + (int)t.TotalHours + ":" + (t.Minutes >= 10 ? "" : "0") + t.Minutes + ":" + (t.Seconds >= 10 ? "" : "0") + t.Seconds;
        }


        private void startup_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {

        }

        /// <summary>
        /// Sends the head of RequestQueue with false as the second argument and removes it. The
        /// list must hold at least one entry or the index throws; later entries stay queued.
        /// </summary>
        private void StartRequestQueue()
        {
            comm.SendFrame(RequestQueue[0], false);
            RequestQueue.RemoveAt(0);
        }

        /// <summary>
        /// Same for WriteQueue: the head's set, write and value fields become the SendFrame
        /// arguments.
        /// </summary>
        private void StartWriteQueue()
        {
            comm.SendFrame(WriteQueue[0].set, WriteQueue[0].write, WriteQueue[0].value);
            WriteQueue.RemoveAt(0);
        }

        /// <summary>
        ///     USB Requests
        /// </summary>
        private void RequestToolData(bool newestCurve = false)
        {
            // TransferCompleteFlag is cleared in TP.CommFlags before the batch is queued.
            TP.CommFlags &= ~TransferCompleteFlag;

            // Entries go out in list order, one per StartRequestQueue call. ConfigFlags and
            // DeviceExtNumber appear twice and are requested twice.
            RequestQueue.Add(CommandSet.FirmwareVendor);
            RequestQueue.Add(CommandSet.FirmwareVersion);
            RequestQueue.Add(CommandSet.DeviceType1);
            RequestQueue.Add(CommandSet.DeviceType2);
            RequestQueue.Add(CommandSet.ConfigFlags);
            RequestQueue.Add(CommandSet.ConfigFlags);
            RequestQueue.Add(CommandSet.DeviceExtName11);
            RequestQueue.Add(CommandSet.DeviceExtName12);
            RequestQueue.Add(CommandSet.DeviceExtName13);
            RequestQueue.Add(CommandSet.DeviceExtName14);
            RequestQueue.Add(CommandSet.DeviceExtName1);
            RequestQueue.Add(CommandSet.DeviceExtName2);
            RequestQueue.Add(CommandSet.CorrelationFactor1);
            RequestQueue.Add(CommandSet.PistonDiameter);
            RequestQueue.Add(CommandSet.DeviceExtNumber);
            RequestQueue.Add(CommandSet.DeviceExtNumber1);
            RequestQueue.Add(CommandSet.DeviceExtNumber2);
            RequestQueue.Add(CommandSet.DeviceExtNumber3);
            RequestQueue.Add(CommandSet.DeviceExtNumber4);
            RequestQueue.Add(CommandSet.ForceDeviation);
            RequestQueue.Add(CommandSet.DesiredCurrentRef);
            RequestQueue.Add(CommandSet.OperatingCounter);
            RequestQueue.Add(CommandSet.OperatingHours);
            RequestQueue.Add(CommandSet.ServiceLimit);
            RequestQueue.Add(CommandSet.SystemError);
            RequestQueue.Add(CommandSet.HardwareError);
            RequestQueue.Add(CommandSet.AkkuError);
            RequestQueue.Add(CommandSet.SerialNumber);
            RequestQueue.Add(CommandSet.BatteryVoltage);
            RequestQueue.Add(CommandSet.BoardTemperature);
            RequestQueue.Add(CommandSet.Pressure);
            RequestQueue.Add(CommandSet.Date);
            RequestQueue.Add(CommandSet.Time);
            RequestQueue.Add(CommandSet.DesiredPressure);
            RequestQueue.Add(CommandSet.PressureLimitH);
            RequestQueue.Add(CommandSet.PressureLimitL);
            RequestQueue.Add(CommandSet.DesiredPressureLimitL);
            RequestQueue.Add(CommandSet.DesiredPressureLimitH);
            RequestQueue.Add(CommandSet.PressureDeviationL);
            RequestQueue.Add(CommandSet.PressureDeviationH);
            RequestQueue.Add(CommandSet.ServiceStartDay);
            RequestQueue.Add(CommandSet.ServiceStartMonth);
            RequestQueue.Add(CommandSet.ServiceStartYear);
            RequestQueue.Add(CommandSet.DeviceExtNumber);

            RequestQueue.Add(CommandSet.HoldTime);
            RequestQueue.Add(CommandSet.DeviceOverrunTime);
            RequestQueue.Add(CommandSet.ServoOverrunTimeMax);
            RequestQueue.Add(CommandSet.ServoOverrunTime);

            // Counted before StartRequestQueue removes the head, so this is the full batch: 48 on
            // an empty queue. The queue is not cleared first, so leftover entries are counted too.
            initialQueueCount = RequestQueue.Count;
            StartRequestQueue();
        }
        /// <summary>
        /// Queues only the three service start date parts; unlike the other batches, it leaves
        /// TP.CommFlags untouched.
        /// </summary>
        private void RequestServiceData()
        {

            RequestQueue.Add(CommandSet.ServiceStartDay);
            RequestQueue.Add(CommandSet.ServiceStartMonth);
            RequestQueue.Add(CommandSet.ServiceStartYear);

            initialQueueCount = RequestQueue.Count;
            StartRequestQueue();

        }

        /// <summary>
        /// Like RequestToolData but with the limit, voltage, temperature and timing parameters: 47
        /// entries, counted before the head is sent.
        /// </summary>
        private void RequestParameterData()
        {
            TP.CommFlags &= ~TransferCompleteFlag;

            RequestQueue.Add(CommandSet.FirmwareVendor);
            RequestQueue.Add(CommandSet.FirmwareVersion);
            RequestQueue.Add(CommandSet.DeviceType1);
            RequestQueue.Add(CommandSet.DeviceType2);
            RequestQueue.Add(CommandSet.ConfigFlags);
            RequestQueue.Add(CommandSet.ConfigFlags);
            RequestQueue.Add(CommandSet.DeviceExtName11);
            RequestQueue.Add(CommandSet.DeviceExtName12);
            RequestQueue.Add(CommandSet.DeviceExtName13);
            RequestQueue.Add(CommandSet.DeviceExtName14);
            RequestQueue.Add(CommandSet.DeviceExtName1);
            RequestQueue.Add(CommandSet.DeviceExtName2);
            RequestQueue.Add(CommandSet.CorrelationFactor1);
            RequestQueue.Add(CommandSet.PistonDiameter);
            RequestQueue.Add(CommandSet.DeviceExtNumber);
            RequestQueue.Add(CommandSet.DeviceExtNumber1);
            RequestQueue.Add(CommandSet.DeviceExtNumber2);
            RequestQueue.Add(CommandSet.DeviceExtNumber3);
            RequestQueue.Add(CommandSet.DeviceExtNumber4);
            RequestQueue.Add(CommandSet.ForceDeviation);
            RequestQueue.Add(CommandSet.OperatingCounter);
            RequestQueue.Add(CommandSet.MaxOperatingTime);
            RequestQueue.Add(CommandSet.WarningVoltage);
            RequestQueue.Add(CommandSet.LimitVoltage);
            RequestQueue.Add(CommandSet.ServiceLimit);
            RequestQueue.Add(CommandSet.ServiceStartDay);
            RequestQueue.Add(CommandSet.ServiceStartMonth);
            RequestQueue.Add(CommandSet.ServiceStartYear);
            RequestQueue.Add(CommandSet.TemperatureLimitMin);
            RequestQueue.Add(CommandSet.TemperatureLimitMax);
            RequestQueue.Add(CommandSet.PowerOffTime);
            RequestQueue.Add(CommandSet.PressureLimitH);
            RequestQueue.Add(CommandSet.PressureLimitL);
            RequestQueue.Add(CommandSet.DesiredPressure);
            RequestQueue.Add(CommandSet.Current_Limit);
            RequestQueue.Add(CommandSet.DesiredCurrentRef);
            RequestQueue.Add(CommandSet.DesiredValueSlope);
            RequestQueue.Add(CommandSet.PressureDeviationL);
            RequestQueue.Add(CommandSet.PressureDeviationH);
            RequestQueue.Add(CommandSet.DesiredPressureLimitL);
            RequestQueue.Add(CommandSet.DesiredPressureLimitH);
            RequestQueue.Add(CommandSet.DeviceExtNumber);
            RequestQueue.Add(CommandSet.HoldTime);
            RequestQueue.Add(CommandSet.DeviceOverrunTime);
            RequestQueue.Add(CommandSet.SL_HOLD_VALUE);
            RequestQueue.Add(CommandSet.ServoOverrunTimeMax);
            RequestQueue.Add(CommandSet.ServoOverrunTime);

            initialQueueCount = RequestQueue.Count;
            StartRequestQueue();
        }

        private void WriteParameterData()
        {
            // tmp is reused for every 6-character chunk of the two 20-character fields.
            char[] tmp = new char[6];
            // ASCIIEncoding turns characters outside ASCII into '?'.
            ASCIIEncoding enc = new ASCIIEncoding();
     
            TP.CommFlags &= ~TransferCompleteFlag;

            // A text that is not exactly 20 characters gets 20 spaces appended, visibly in the
            // text box, so the copies below always find at least 20 characters. Only the first 20
            // are sent: "AB" goes out as AB plus 18 spaces.
            if (PRM_txtDeviceExtName1.Text.Length != 20)
            {
                PRM_txtDeviceExtName1.Text += "                    ";
            }

            PRM_txtDeviceExtName1.Text.CopyTo(0, tmp, 0, 6);
            WriteQueue.Add(new WriteValue(CommandSet.DeviceExtName11, enc.GetBytes(tmp), true));
            PRM_txtDeviceExtName1.Text.CopyTo(6, tmp, 0, 6);
            WriteQueue.Add(new WriteValue(CommandSet.DeviceExtName12, enc.GetBytes(tmp), true));
            PRM_txtDeviceExtName1.Text.CopyTo(12, tmp, 0, 6);
            WriteQueue.Add(new WriteValue(CommandSet.DeviceExtName13, enc.GetBytes(tmp), true));
            // The last chunk copies 2 characters. Positions 2 to 5 of tmp keep characters 14 to 17
            // from the previous chunk, and all six are encoded.
            PRM_txtDeviceExtName1.Text.CopyTo(18, tmp, 0, 2);
            WriteQueue.Add(new WriteValue(CommandSet.DeviceExtName14, enc.GetBytes(tmp), true));

            if (PRM_txtDeviceExtNumber1.Text.Length != 20)
            {
                PRM_txtDeviceExtNumber1.Text += "                    ";
            }

            PRM_txtDeviceExtNumber1.Text.CopyTo(0, tmp, 0, 6);
            WriteQueue.Add(new WriteValue(CommandSet.DeviceExtNumber1, enc.GetBytes(tmp), true));
            PRM_txtDeviceExtNumber1.Text.CopyTo(6, tmp, 0, 6);
            WriteQueue.Add(new WriteValue(CommandSet.DeviceExtNumber2, enc.GetBytes(tmp), true));
            PRM_txtDeviceExtNumber1.Text.CopyTo(12, tmp, 0, 6);
            WriteQueue.Add(new WriteValue(CommandSet.DeviceExtNumber3, enc.GetBytes(tmp), true));
            PRM_txtDeviceExtNumber1.Text.CopyTo(18, tmp, 0, 2);
            WriteQueue.Add(new WriteValue(CommandSet.DeviceExtNumber4, enc.GetBytes(tmp), true));

            // Convert.ToUInt16 and its siblings round the decimal spinner values and throw
            // OverflowException outside the target type's range.
            WriteQueue.Add(new WriteValue(CommandSet.DesiredPressureLimitH, System.Convert.ToUInt16(numPressureCusMax.Value), true));
            WriteQueue.Add(new WriteValue(CommandSet.DesiredPressureLimitL, System.Convert.ToUInt16(numPressureCusMin.Value), true));
            // Values are scaled to device units: operating time by 1000, and voltages, current
            // limit, piston diameter and current reference by 10, so 12.5 V is sent as 125.
            WriteQueue.Add(new WriteValue(CommandSet.MaxOperatingTime, System.Convert.ToUInt16(numMaxOperatingTime.Value * 1000), true));
            WriteQueue.Add(new WriteValue(CommandSet.WarningVoltage, System.Convert.ToUInt16(numWarningVoltage.Value * 10), true));
            WriteQueue.Add(new WriteValue(CommandSet.LimitVoltage, System.Convert.ToUInt16(numLimitVoltage.Value * 10), true));
            WriteQueue.Add(new WriteValue(CommandSet.ServiceLimit, System.Convert.ToUInt32(numServiceLimit.Value), true));
            // With checkBox1 cleared, the service date is sent as day, month and year 0.
            WriteQueue.Add(new WriteValue(CommandSet.ServiceStartDay, System.Convert.ToByte(checkBox1.Checked ? dtServiceDate.Value.Day : 0), true));
            WriteQueue.Add(new WriteValue(CommandSet.ServiceStartMonth, System.Convert.ToByte(checkBox1.Checked ? dtServiceDate.Value.Month : 0), true));
            WriteQueue.Add(new WriteValue(CommandSet.ServiceStartYear, System.Convert.ToUInt16(checkBox1.Checked ? dtServiceDate.Value.Year : 0), true));
            // The minimum temperature is sent one above the spinner value.
            WriteQueue.Add(new WriteValue(CommandSet.TemperatureLimitMin, System.Convert.ToInt16(numTemperatureLimitMin.Value + 1), true));
            WriteQueue.Add(new WriteValue(CommandSet.TemperatureLimitMax, System.Convert.ToInt16(numTemperatureLimitMax.Value), true));
            WriteQueue.Add(new WriteValue(CommandSet.PowerOffTime, System.Convert.ToUInt16(numPowerOffTime.Value), true));
            WriteQueue.Add(new WriteValue(CommandSet.DesiredPressure, System.Convert.ToUInt16(numPressure.Value), true));
            WriteQueue.Add(new WriteValue(CommandSet.Current_Limit, System.Convert.ToUInt16(numCurrent_Limit.Value * 10), true));
            WriteQueue.Add(new WriteValue(CommandSet.ServoOverrunTimeMax, System.Convert.ToUInt16(numServoOverrunTimeMax.Value), true));
            WriteQueue.Add(new WriteValue(CommandSet.ServoOverrunTime, System.Convert.ToUInt16(numServoOverrunTime.Value), true));
            WriteQueue.Add(new WriteValue(CommandSet.PressureDeviationH, System.Convert.ToUInt16(numDeriveHigh.Value), true));
            WriteQueue.Add(new WriteValue(CommandSet.PressureDeviationL, System.Convert.ToUInt16(numDeriveLow.Value), true));
            WriteQueue.Add(new WriteValue(CommandSet.HoldTime, System.Convert.ToUInt16(Tab3_numHoldTime.Value), true));
            WriteQueue.Add(new WriteValue(CommandSet.DeviceOverrunTime, System.Convert.ToUInt16(Tab3_numDeviceOverrunTime.Value), true));
            // ConfigFlags and ForceDeviation are taken from DP unchanged, not from controls.
            WriteQueue.Add(new WriteValue(CommandSet.ConfigFlags, DP.ConfigFlags, true));
            WriteQueue.Add(new WriteValue(CommandSet.PistonDiameter, System.Convert.ToUInt16(Tab3_numPistonDiameter.Value * 10), true));
            WriteQueue.Add(new WriteValue(CommandSet.DesiredCurrentRef, System.Convert.ToUInt16(Tab3_numDesiredCurrentReference.Value * 10), true));
            WriteQueue.Add(new WriteValue(CommandSet.DesiredValueSlope, System.Convert.ToUInt16(Tab3_numDesiredValueSlope.Value), true));
            // The factor is multiplied by CORR_FACTOR_MULTIPLIER, the reverse of the division in
            // ShowCurve; the piston diameter's factor of 10 likewise mirrors its division by 10
            // there.
            WriteQueue.Add(new WriteValue(CommandSet.CorrelationFactor1, System.Convert.ToInt32(Convert.ToDouble(PRM_numCorrelationFactor.Value) * CORR_FACTOR_MULTIPLIER), true));
            WriteQueue.Add(new WriteValue(CommandSet.ForceDeviation, DP.ForceDeviation, true));

            // Counted before StartWriteQueue removes the head.
            initialQueueCount = WriteQueue.Count;
            StartWriteQueue();
        }


        #region Event Handling


        /// <summary>
        /// Empties both queues, resets the export flag, marks the device online and enables the
        /// reading controls and the polling timer; no frame is sent here. DeviceInit is cleared and
        /// then given only the DeviceInit_Start bit.
        /// </summary>
        private void usbHid_OnSpecifiedDeviceArrived(object sender, EventArgs e)
        {
            txtIndicator.Image = Properties.Resources.point;
            txtIndicator.Visible = true;
            lblStatus.Text = hintFoundDevice;

            RequestQueue.Clear();
            WriteQueue.Clear();
            CSV_Export = false;

            deviceOnline = true;

            // Sleep blocks the UI thread for 300 ms before the tabs are shown.
            Thread.Sleep(300);
            ShowTabs();

            if (SERVICE_MODE)
            {
                TabEnable(2);

            }
            else
            {
                TabEnable(0);
            }

            // DoEvents processes pending window messages before the first tab is selected.
            Application.DoEvents();
            tabControl1.SelectedTab = tabPage1;
            lblPrintSingle.Enabled = true;
            lblReport.Enabled = true;
            lstPressungen.Enabled = true;
            monthCalendar2.Enabled = true;

            timerPolling.Enabled = true;
            DataPolling = false;

            DeviceInit = 0;

            DeviceInit |= DeviceInit_Start;

            btnReadVal.Enabled = true;
            btnSaveVal.Enabled = true;

        }

        /// <summary>
        /// Undoes the arrival state: queues, pressing list, calendar and graph are cleared, an open
        /// print dialog is closed with Cancel, gauges go to 0 and the readouts are blanked.
        /// </summary>
        private void usbHid_OnSpecifiedDeviceRemoved(object sender, EventArgs e)
        {
            txtIndicator.Image = Properties.Resources.point_rt;
            txtIndicator.Visible = true;
            progressBar.Value = 0;

            DeviceInit = 0;
            DataPolling = false;

            RequestQueue.Clear();

            WriteQueue.Clear();

            if (printDialog != null)
            {
                printDialog.DialogResult = DialogResult.Cancel;
                printDialog.Close();
            }

            lstPressungen.Items.Clear();
            OperatingDates.Clear();

            OpDateList.Initialize();

            monthCalendar2.ClearSelection();

            monthCalendar2.ResetDateInfo();
            monthCalendar2.Dates.Clear();
            selected = Convert.ToDateTime("01.01.0001");
            zedGraphControl1.GraphPane.CurveList.Clear();
            zedGraphControl1.Invalidate();


            lblPrintSingle.Enabled = false;
            lblReport.Enabled = false;
            lstPressungen.Enabled = false;
            monthCalendar2.Enabled = false;
            gaugeTemp.Value = 0;
            gaugeVoltage.Value = 0;

            HideTabs();
            lblStatus.Text = hintLostDevice;

            // Only direct children whose exact type is TextBox are blanked; subclasses and
            // controls nested deeper keep their text.
            foreach (Control c in pnlPressure.Controls)
            {
                if (c.GetType() == typeof(TextBox))
                {
                    ((TextBox)c).Text = "";
                }
            }

            foreach (Control c in pnlToolInfo.Controls)
            {
                if (c.GetType() == typeof(TextBox))
                {
                    ((TextBox)c).Text = "";
                }
            }

            deviceOnline = false;
            timerPolling.Enabled = false;

            // On arrival, service mode enabled tab 2; here it enables tab 3.
            if (SERVICE_MODE)
            {
                TabEnable(3);
            }
            else
            {
                TabEnable(0);
            }
        }

        private void usbHid_OnDeviceRemoved(object sender, EventArgs e)
        {
        }
        #endregion
    }
}
