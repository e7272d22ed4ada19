/*
 * Exports recorded press cycles to CSV, writes service parameters, and keeps device configuration
 * bits in step with the Tab3 checkboxes, all inside one partial part of the main form. The export
 * button calls CSV_DataExport, which reads the curves in repCurves with their ids in repCurveIds,
 * the device parameters in DP, and the static FORCE_DATA and DEG_MODE switches, then streams rows
 * through one CsvFileWriter and one reused CsvRow. Each curve sets the static
 * CurrentProcessDataCurve, and that flag picks the unit and scaling for all of that curve's rows.
 * The TextChanged and ValueChanged handlers store tick deadlines in the static Timer_ fields,
 * pushing them forward on every edit. The checkbox handlers only set or clear bits in
 * DP.ConfigFlags and send nothing to the device themselves.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;
using System.Timers;
using System.Threading;

namespace CompactPumpe
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        public static int DevVendor = 0x0483;
        public static int DevProduct = 0x5750;

        
        public static string ParameterVersion = "V1.0";
        public static bool PRODUCER_MODE = false;
        public static bool SERVICE_MODE = false;
        public static bool EXTENDED_SERVICE = false;
        public static bool DEG_MODE = true;

        public static string INIT_STRING = "____________________";
        /// <summary>
        /// Control word that the single-bit masks below can be OR-ed into. It starts with no bits
        /// set.
        /// </summary>
        public static uint ControlFlags = 0x00;
        public static uint TimeScale = 40; //Timer polling interval


        /// <summary>
        /// Each mask has exactly one bit set (bits 0 to 7), so they combine with | and are tested
        /// with &amp; without overlapping.
        /// </summary>
        public static uint START_ENABLE = 0x00000001;
        public static uint START = 0x00000002;
        public static uint STOP = 0x00000004;
        public static uint START_FLAG = 0x00000008;
        public static uint TEST_PARAMETER = 0x00000010;
        public static uint SERVO_CONTROL = 0x00000020;
        public static uint START_CONTROL = 0x00000040;
        public static uint PCB_TEST = 0x00000080;

        //Status register
        public static uint PRESS_COMPLETE_FLAG = 0x00001000;

        public static uint StartCount = 0;
        public static uint StartDelayTime = 0;
        /// <summary>
        /// Instance flags, not static. btnSetParameter_Service_Click clears DataPolling before it
        /// queues writes.
        /// </summary>
        public bool DataPolling = false;
        public bool CalDataRequest = false;
        public static uint TimeStamp = 0;
        public static int TempPressure = 0;

        public static bool SYDAZO_CP10 = false;
        public static bool SYDAZO_CP20 = false;
        public static bool SYDAZO_CC20 = false;

        /// <summary>
        /// When true, the export writes force values in newtons computed by calc.CalculateForceData
        /// instead of pressure or percent. This setting wins over CurrentProcessDataCurve.
        /// </summary>
        public static bool FORCE_DATA = false;
        public static bool SENSOR_LESS_CONTROL = false;
        /// <summary>
        /// Reset for each exported curve from the top bit of that curve's CorrFactor. It stays set
        /// to the value of the last curve written once the export ends.
        /// </summary>
        public static bool CurrentProcessDataCurve = false;

        public bool CSV_Export = false;

        /// <summary>
        /// A correlation factor is stored as an integer scaled by this value and divided by it
        /// before use, so a stored 12500 becomes 1.25. The limits below are on the unscaled value,
        /// so 2.0 matches a stored 20000.
        /// </summary>
        public static double CORR_FACTOR_MULTIPLIER = 10000;
        public static double CORR_FACTOR_MAX = 2.0;
        public static double CORR_FACTOR_WARNING = 1.5;
        public static double CORR_FACTOR_MIN = 0.6;

        public static int PRESSURE_FACTOR = 10;
        public static uint FORCE_LIMIT_H = 30000;
        public static uint FORCE_LIMIT_L = 700;

        public static int STILO_CP10_CorrelationFactor2 = 13400;
        public static int STILO_CP20_CorrelationFactor2 = 13560;

        public static int STILO_CP10_CorrelationFactor3 = 96;
        public static int STILO_CP20_CorrelationFactor3 = 96;

        public static int STILO_CP10_Diameter = 14;
        public static int STILO_CP20_Diameter = 25;
        public static int SPRING_FORCE = 96;
        public static int DesiredForcePrev = 0;

        public static int DES_CLAMPING_FORCE = 0;
        public static int MAX_CLAMPING_FORCE = 0;
        public static int MAX_SHEAR_FORCE = 0;

        /// <summary>
        /// Deadlines in DateTime ticks: each is the time of the latest edit plus EDIT_DELAY_TIME. A
        /// further edit moves the deadline forward again.
        /// </summary>
        public static long Timer_DesiredValue = 0;
        public static long Timer_Service_txtOperatingTime = 0;
        public static long Timer_Service_txtOperatingCounter = 0;
        public static long Timer_Service_txtServiceCounter = 0;
        public static long Timer_Tab3_numDesiredCurrentReference = 0;

       	/// <summary>
       	/// Device parameter set. The form's DP instance supplies PistonDiameter in tenths of a
       	/// millimetre, which the export divides by 10 for the Diameter row and the force formula,
       	/// and ConfigFlags, whose bits the Tab3 checkboxes toggle. The trailing comments give the
       	/// allowed range of each value.
       	/// </summary>
       	public struct DeviceParameter
        {
            public uint SerialNumber;
            public ushort Current_Limit;         //0 bis 2.500
            public ushort DesiredPressure;       //0bar bis  600 bar
            public ushort PressureDeviationL;    //0 % bis 90 %
            public ushort PressureDeviationH;    //0 % bis 90 %
            public ushort MaxOperatingTime;      //1 bis 60 [s]
            public ushort WarningVoltage;        //  40V bis  44V
            public ushort LimitVoltage;          //  36V bis  40V
            public ushort TemperatureLimitMax;   //  60°C bis 100°C
            public ushort TemperatureLimitMin;   // -30°C bis  10°C
            public uint ServiceLimit;           // 1'000 bis 10'000'000
            public ushort PowerOffTime;          // 0 bis 20 minutes (deactivation = 0)
            public ushort ServiceStartDay;
            public ushort ServiceStartMonth;
            public ushort ServiceStartYear;
            public ushort ServoOverrunTime;      //0 bis 40 [s]
            public ushort ServoOverrunTimeMax;   //10 bis 60 [s]
            public ushort DesiredPressureLimitH; //= DesiredPressure..800
            public ushort DesiredPressureLimitL; //100 Bar .. DesiredPressure
            public ushort ValveTestTime;         //0 bis 20 [s]
            public ushort HoldTime;              //0 bis 100 [s]
            public ushort DeviceOverrunTime;           // R/O   // 2msec
            public string DeviceType;                  // R/O
            public string DeviceExtName;               // R/O
            public string PCB_ID;                      // R/O  
            public uint DeviceExtNumber;              // R/O
            public double CorrelationFactor1;          // R/O
            public double CorrelationFactor2;          // R/O
            public double CorrelationFactor3;          // R/O
            public ushort ForceDeviation;        //in Newton
            public ushort PistonDiameter;        //1/10 mm
            public string DeviceExtName1;       
            public string DeviceExtNumber1; 
            public uint OperatingHours;
            public ushort ConfigFlags;
            public ushort DesiredCurrentRef;  
            public ushort DesiredValueSlope;
            public ushort Reserve3;
            public ushort Reserve4;
            public ushort CRC16;
        };

        /// <summary>
        /// Writes every curve of repCurves into one CSV in the chosen folder: a five-row
        /// header, then per cycle a block of name/value rows and the time/value curve. Nothing is
        /// written if the dialog is cancelled, there are no curves, or the file already exists.
        /// </summary>
        private void CSV_DataExport()
        {
            // Peak value, peak sample index and last sample to export for the current curve. They
            // are reset at the start of every cycle.
            int maxPres = 0;
            int maxIndex = 0;
            int lastIndex = 0;

            // The dialog opens at D:\ as a starting folder; the user may pick any other folder.
            FolderBrowserDialog folderDialog = new FolderBrowserDialog();
            folderDialog.SelectedPath = "D:\\";

            string filepath = "";
            string text = "";
            string desiredPressure = "";
            string maxPressure = "";

            // A cancelled dialog skips everything, so no file is created.
            if (folderDialog.ShowDialog(this) == DialogResult.OK)
            {
                // An empty list returns before the file name is built, because the name reads
                // repCurveIds[0].
                if (repCurves.Count == 0)
                    return;
                // File name is the serial text followed by the first and last cycle ids, each
                // padded to six digits. For example, serial "A1" with ids 12 and 345 gives "A1
                // 000012-000345.csv". The last id is read at index repCurves.Count - 1, so
                // repCurveIds must have at least as many entries as repCurves.
                text = txtSerial.Text + " " + repCurveIds[0].ToString("000000") + "-" + repCurveIds[repCurves.Count - 1].ToString("000000") + ".csv";
                filepath = System.IO.Path.Combine(folderDialog.SelectedPath, text);
                // An existing file is never overwritten: the message box has only an OK button, so
                // the condition is true whenever the file exists and the method returns.
                if (File.Exists(filepath) && (System.Windows.Forms.MessageBox.Show("CSV-file:\n\n" + text + "\n\nalready exists!", " "
                        , MessageBoxButtons.OK, MessageBoxIcon.Asterisk) == DialogResult.OK))
                    return;

                // The using block disposes the writer even if a row throws part way, for example
                // an invalid cycle date.
                using (CsvFileWriter writer = new CsvFileWriter(filepath))
                {
                    // A single row object is reused: each WriteRow is followed by Clear, otherwise
                    // the next row would carry the fields of the previous one.
                    CsvRow row = new CsvRow();
                    row.Add("Header:");
                    row.Add(ProtocolName);
                    writer.WriteRow(row);
                    row.Clear();
                    row.Add("Serial-Nr.:");
                    row.Add(txtSerial.Text);
                    writer.WriteRow(row);
                    row.Clear();
                    row.Add("Firmware:");
                    row.Add(txtFWVersion.Text);
                    writer.WriteRow(row);
                    row.Clear();
                    row.Add("Tool-Software:");
                    row.Add(System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString());
                    writer.WriteRow(row);
                    row.Clear();
                    row.Add("Export Date/Time:");
                    row.Add(DateTime.Now.ToString());
                    writer.WriteRow(row);
                    row.Clear();
                    // The loop starts at the first curve and leaves currentRepCurve equal to
                    // repCurves.Count, which is not 0 here.
                    currentRepCurve = 0;
                    // do/while is safe only because the Count == 0 case already returned. With
                    // zero curves the body would index repCurves[0].
                    do
                    {
                        // Each cycle finds its own peak and end.
                        maxPres = maxIndex = lastIndex = 0;
                        // repCurves and repCurveIds are read at the same index, so the two lists
                        // must stay aligned.
                        DataCurve dataCurve = repCurves[currentRepCurve];
                        // Top bit of CorrFactor marks a curve logged as current-process data. It
                        // is cleared before the factor is used, so 0x80003070 becomes 0x00003070,
                        // and the curve is then exported as a percentage of its target.
                        if ((dataCurve.CorrFactor & 0x80000000) > 0)
                        {
                            dataCurve.CorrFactor &= 0x7FFFFFFF;
                            CurrentProcessDataCurve = true;
                        }
                        else
                            CurrentProcessDataCurve = false;

                        // Header value strings for the three export modes: newtons, percent of
                        // target, or raw pressure.
                        if (FORCE_DATA)
                        {
                            desiredPressure = Convert.ToString(dataCurve.DesiredPressure);
                            // Warning bit 0x1000 decides whether MaxPressure is passed as stored
                            // or multiplied by 10 before conversion to force. The factor is
                            // unscaled by CORR_FACTOR_MULTIPLIER and the diameter converted from
                            // tenths to millimetres.
                            if ((dataCurve.Warnings & 0x1000) > 0)
                                maxPressure = Convert.ToString(calc.CalculateForceData(dataCurve.MaxPressure, Convert.ToDouble(dataCurve.CorrFactor) / CORR_FACTOR_MULTIPLIER, Convert.ToDouble(DP.PistonDiameter) / 10, SPRING_FORCE));
                            else
                                maxPressure = Convert.ToString(calc.CalculateForceData(dataCurve.MaxPressure * 10,Convert.ToDouble(dataCurve.CorrFactor) / CORR_FACTOR_MULTIPLIER, Convert.ToDouble(DP.PistonDiameter) / 10, SPRING_FORCE));
                        }
                        else if (CurrentProcessDataCurve)
                        {
                            // In percent mode the target is 100 by definition and the maximum is
                            // MaxPressure relative to DesiredPressure, so 450 against 500 gives
                            // 90. With a target of 0 the division is skipped and maxPressure keeps
                            // whatever value it held before.
                            desiredPressure = Convert.ToString(100);
                            if (dataCurve.DesiredPressure > 0)
                                maxPressure = Convert.ToString(dataCurve.MaxPressure * 100 / dataCurve.DesiredPressure);
                        }
                        else
                        {
                            // Plain pressure mode writes the stored values unchanged.
                            desiredPressure = dataCurve.DesiredPressure.ToString();
                            maxPressure = dataCurve.MaxPressure.ToString();
                        }
                        
                        row.Add("Cycle:");
                        row.Add(repCurveIds[currentRepCurve].ToString("000000"));
                        writer.WriteRow(row);
                        row.Clear();
                        row.Add("Cycle-Date:");

                        // The stored date is year offset from 2000, month and day, with hour and
                        // minute; seconds are always 0. The DateTime constructor throws
                        // ArgumentOutOfRangeException for values out of range, such as month 0.
                        // The "G" format follows the current culture.
                        row.Add(String.Format("{0:G}", (new DateTime(2000 + dataCurve.Date[0], dataCurve.Date[1], dataCurve.Date[2], dataCurve.Time[0], dataCurve.Time[1], 0))));
                        writer.WriteRow(row);
                        row.Clear();
                        
                        // OperatingHours is taken as seconds here, so 3725 prints as "01:02:05".
                        TimeSpan ts = TimeSpan.FromSeconds(dataCurve.OperatingHours);
                        row.Add("Op.-Hours:");
                        row.Add(ts.ToString());
                        writer.WriteRow(row);
                        row.Clear();
                        row.Add("Voltage:");
                        // Battery voltage is stored in tenths of a volt: 412 gives "41.20".
                        row.Add((dataCurve.BatteryVoltage / 10.0).ToString("F"));
                        writer.WriteRow(row);
                        row.Clear();
                        row.Add("Temperature:");
                        // DEG_MODE true writes the stored Celsius value. Otherwise CalcDegFar
                        // converts it, and the unit row below says F.
                        row.Add(DEG_MODE ? Convert.ToString(dataCurve.BoardTemperature) : Convert.ToString(CalcDegFar(dataCurve.BoardTemperature)));
                        writer.WriteRow(row);
                        row.Clear();
                        row.Add("Temperature unit:");
                        row.Add(DEG_MODE ? "C" : "F");
                        writer.WriteRow(row);
                        row.Clear();

                        // text is reused for the warning text, since filepath already holds the
                        // full path.
                        text = "";
                        // Bits above 12 select the warning class and the low 13 bits (mask 0x1FFF)
                        // hold the details. A known class with no detail bits, or an unknown
                        // class, leaves the text empty.
                        switch (dataCurve.Warnings >> 13)
                        {
                            case (int)WarningClass.SYSTEM_WARNING:
                                text = (dataCurve.Warnings & 0x1FFF) != 0 ? SystemErrPressure_warn : "";
                                break;
                            case (int)WarningClass.HARDWARE_WARNING:
                                text = (dataCurve.Warnings & 0x1FFF) != 0 ? "Service" : "";
                                break;
                            case (int)WarningClass.AKKU_WARNING:
                                text = (dataCurve.Warnings & 0x1FFF) != 0 ? "Akku" : "";
                                break;
                        }
                        row.Add("Warning(s):");
                        row.Add(text);
                        writer.WriteRow(row);
                        row.Clear();

                        text = "";
                        // Same split for errors: the class picks which of the three GetErrors
                        // arguments receives the low 13 bits, and the other two are passed as 0.
                        switch (dataCurve.Errors >> 13)
                        {
                            case (int)ErrorClass.AKKU_ERROR:
                                text = GetErrors(0, (AkkuErrors)(dataCurve.Errors & 0x1FFF), 0);
                                break;
                            case (int)ErrorClass.HARDWARE_ERROR:
                                text = GetErrors(0, 0, (HardwareErrors)(dataCurve.Errors & 0x1FFF));
                                break;
                            case (int)ErrorClass.SYSTEM_ERROR:
                                text = GetErrors((SystemErrors)(dataCurve.Errors & 0x1FFF), 0, 0);
                                break;
                        }

                        row.Add("Error(s):");
                        row.Add(text);
                        writer.WriteRow(row);
                        row.Clear();
                        row.Add("Text:");
                        row.Add(" ");
                        writer.WriteRow(row);
                        row.Clear();
                        row.Add("Diameter:");
                        // Decimal division keeps the tenth exactly, so 145 prints as 14.5 with no
                        // rounding error.
                        row.Add((System.Convert.ToDecimal(DP.PistonDiameter) / 10).ToString());
                        writer.WriteRow(row);
                        row.Clear();
                        row.Add("Correlation-factor:");
                        row.Add(" ");
                        writer.WriteRow(row);
                        row.Clear();
                        row.Add("Target-value unit:");
                        // Unit follows the same priority as the value strings: force data first,
                        // then process data, then bar.
                        row.Add(FORCE_DATA ? "N" : (CurrentProcessDataCurve ? "%" : "Bar"));
                        writer.WriteRow(row);
                        row.Clear();
                        row.Add("Target-value:");
                        row.Add(desiredPressure);
                        writer.WriteRow(row);
                        row.Clear();
                        row.Add("Max-value:");
                        row.Add(maxPressure);
                        writer.WriteRow(row);
                        row.Clear();
                        row.Add("x-time[s]");
                        row.Add("y-value");
                        writer.WriteRow(row);
                        row.Clear();

                        // Scans each sample from the last down to index 1 to find the peak and the
                        // end of the curve. The strict > keeps the highest index among equal
                        // peaks. lastIndex is set at each positive-to-zero step, so after the
                        // downward scan it holds the earliest such step. Example: Data =
                        // 5,8,12,7,0,0,3,0 gives maxIndex 2 and lastIndex 3, so samples 0 to 3 are
                        // exported. With no such step lastIndex stays 0 and only sample 0 is
                        // written.
                        if (FORCE_DATA)
                        {
                            for (int ii = dataCurve.Data.Length - 1; ii > 0; ii--)
                            {
                                if (dataCurve.Data[ii] > maxPres)
                                {
                                    maxPres = dataCurve.Data[ii];
                                    maxIndex = ii;
                                }
                                // Reading ii - 1 is within range because the loop stops before ii
                                // reaches 0.
                                if (dataCurve.Data[ii] == 0 && dataCurve.Data[ii - 1] > 0)
                                {
                                    lastIndex = ii - 1;
                                }
                            }
                        }
                        else if (CurrentProcessDataCurve)
                        {
                            for (int ii = dataCurve.Data.Length - 1; ii > 0; ii--)
                            {
                                if (dataCurve.Data[ii] > maxPres)
                                {
                                    maxPres = dataCurve.Data[ii];
                                    maxIndex = ii;
                                }
                                if (dataCurve.Data[ii] == 0 && dataCurve.Data[ii - 1] > 0)
                                {
                                    lastIndex = ii - 1;
                                }
                            }
                            if (dataCurve.DesiredPressure > 0)
                                maxPres = maxPres * 2 * 100 / dataCurve.DesiredPressure;
                            else
                                maxPres = 100;
                        }
                        else
                        {
                            for (int ii = dataCurve.Data.Length - 1; ii > 0; ii--)
                            {
                                if (dataCurve.Data[ii] > maxPres)
                                {
                                    maxPres = dataCurve.Data[ii];
                                    maxIndex = ii;
                                }
                                if (dataCurve.Data[ii] == 0 && dataCurve.Data[ii - 1] > 0)
                                {
                                    lastIndex = ii - 1;
                                }
                            }
                        }

                        // Samples are 0.05 s apart, and the curve starts after StartCount steps,
                        // so StartCount 20 puts the first point at 1.00 s. A zero-valued point is
                        // written there first so each curve starts at the baseline.
                        double csvTime = (dataCurve.StartCount * 0.05);

                        row.Add(csvTime.ToString("F"));
                        row.Add(0.ToString("F"));
                        writer.WriteRow(row);
                        row.Clear();

                        // Force curve: stored samples are half scale, so each is doubled and then
                        // multiplied by 10 before conversion to force. At the peak sample,
                        // MaxPressure replaces the sample whenever it exceeds twice that sample.
                        if (FORCE_DATA)
                        {
                            for (int ii = 0; ii <= lastIndex; ii++)
                            {
                                if (ii == maxIndex) //Start of max. Pressure
                                {
                                    // Above 500 MaxPressure is passed without the factor 10,
                                    // otherwise it is multiplied by 10, the same scaling choice as
                                    // in the header value.
                                    if (dataCurve.MaxPressure > 500)
                                    {
                                        // Example: Data[maxIndex] 150 doubles to 300; a
                                        // MaxPressure of 320 exceeds it, so the peak row uses 320
                                        // instead of the sample.
                                        if (dataCurve.MaxPressure > dataCurve.Data[maxIndex] * 2)
                                        {
                                            row.Add(csvTime.ToString("F"));
                                            row.Add(calc.CalculateForceData(dataCurve.MaxPressure, Convert.ToDouble(dataCurve.CorrFactor) / CORR_FACTOR_MULTIPLIER, Convert.ToDouble(DP.PistonDiameter) / 10, SPRING_FORCE).ToString("F"));
                                            writer.WriteRow(row);
                                            row.Clear();
                                        }
                                        else
                                        {
                                            row.Add(csvTime.ToString("F"));
                                            row.Add(calc.CalculateForceData((dataCurve.Data[ii] * 2 * 10), Convert.ToDouble(dataCurve.CorrFactor) / CORR_FACTOR_MULTIPLIER, Convert.ToDouble(DP.PistonDiameter) / 10, SPRING_FORCE).ToString("F"));
                                            writer.WriteRow(row);
                                            row.Clear();
                                        }
                                    }
                                    else
                                    {
                                        if (dataCurve.MaxPressure > dataCurve.Data[maxIndex] * 2)
                                        {
                                            row.Add(csvTime.ToString("F"));
                                            row.Add(calc.CalculateForceData((dataCurve.MaxPressure * 10), Convert.ToDouble(dataCurve.CorrFactor) / CORR_FACTOR_MULTIPLIER, Convert.ToDouble(DP.PistonDiameter) / 10, SPRING_FORCE).ToString("F"));
                                            writer.WriteRow(row);
                                            row.Clear();
                                        }
                                        else
                                        {
                                            row.Add(csvTime.ToString("F"));
                                            row.Add(calc.CalculateForceData((dataCurve.Data[ii] * 2 * 10), Convert.ToDouble(dataCurve.CorrFactor) / CORR_FACTOR_MULTIPLIER, Convert.ToDouble(DP.PistonDiameter) / 10, SPRING_FORCE).ToString("F"));
                                            writer.WriteRow(row);
                                            row.Clear();
                                        }
                                    }
                                }
                                else
                                {
                                    row.Add(csvTime.ToString("F"));
                                    row.Add(calc.CalculateForceData((dataCurve.Data[ii] * 2 * 10), Convert.ToDouble(dataCurve.CorrFactor) / CORR_FACTOR_MULTIPLIER, Convert.ToDouble(DP.PistonDiameter) / 10, SPRING_FORCE).ToString("F"));
                                    writer.WriteRow(row);
                                    row.Clear();
                                }
                                // Time advances once per exported sample, whichever branch wrote
                                // the row.
                                csvTime += 0.05;
                            } //for

                            // Appends a flat hold phase at the maximum force. The count is
                            // HoldTime / 50 + 1 rows, so HoldTime 1000 adds 21 rows covering 1.05
                            // s of export time.
                            for (int ii = 0; ii <= (dataCurve.HoldTime / 50); ii++)
                            {
                                // Same 0x1000 warning bit as in the header: when set, MaxPressure
                                // is used without the factor 10.
                                if ((dataCurve.Warnings & 0x1000) > 0) //Max. Pressure below 10Bar
                                {
                                    row.Add(csvTime.ToString("F"));
                                    row.Add(calc.CalculateForceData(dataCurve.MaxPressure, Convert.ToDouble(dataCurve.CorrFactor) / CORR_FACTOR_MULTIPLIER, Convert.ToDouble(DP.PistonDiameter) / 10, SPRING_FORCE).ToString("F"));
                                    writer.WriteRow(row);
                                    row.Clear();
                                }
                                else
                                {
                                    row.Add(csvTime.ToString("F"));
                                    row.Add(calc.CalculateForceData((dataCurve.MaxPressure * 10), Convert.ToDouble(dataCurve.CorrFactor) / CORR_FACTOR_MULTIPLIER, Convert.ToDouble(DP.PistonDiameter) / 10, SPRING_FORCE).ToString("F"));
                                    writer.WriteRow(row);
                                    row.Clear();
                                }
                                csvTime += 0.05;
                            }
                            // Closing row sits 0.01 s after the last point and holds the literal
                            // text "F" as its value.
                            row.Add((csvTime + 0.01).ToString("F"));
                            row.Add("F");
                            writer.WriteRow(row);
                            row.Clear();
                        }
                        else if (CurrentProcessDataCurve)
                        {
                            for (int ii = 0; ii <= lastIndex; ii++)
                            {
                                // In percent mode each doubled sample is expressed as a percentage
                                // of DesiredPressure: sample 200 against a target of 500 gives 200
                                // * 2 * 100 / 500 = 80. With a target of 0 no rows are written,
                                // but csvTime still advances.
                                if (dataCurve.DesiredPressure > 0)
                                {
                                    if (ii == maxIndex) //Start of max. Pressure
                                    {
                                        // The peak is replaced by MaxPressure as a percentage when
                                        // it exceeds twice the sample, matching the pressure and
                                        // force branches.
                                        if (dataCurve.MaxPressure > dataCurve.Data[maxIndex] * 2)
                                        {
                                            row.Add(csvTime.ToString("F"));
                                            row.Add((dataCurve.MaxPressure * 100 / dataCurve.DesiredPressure).ToString("F"));
                                            writer.WriteRow(row);
                                            row.Clear();
                                        }
                                        else
                                        {
                                            row.Add(csvTime.ToString("F"));
                                            row.Add((dataCurve.Data[ii] * 2 * 100 / dataCurve.DesiredPressure).ToString("F"));
                                            writer.WriteRow(row);
                                            row.Clear();
                                        }
                                    }
                                    else
                                    {
                                        row.Add(csvTime.ToString("F"));
                                        row.Add((dataCurve.Data[ii] * 2 * 100 / dataCurve.DesiredPressure).ToString("F"));
                                        writer.WriteRow(row);
                                        row.Clear();
                                    }
                                }
                                csvTime += 0.05;
                            }
                            // Process curves end with a zero row 0.01 s after the last sample.
                            row.Add((csvTime + 0.01).ToString("F"));
                            row.Add(0.ToString("F"));
                            writer.WriteRow(row);
                            row.Clear();
                        }
                        else
                        {
                            for (int ii = 0; ii <= lastIndex; ii++)
                            {
                                if (ii == maxIndex) //Start of max. Pressure
                                {
                                    // Pressure mode writes doubled samples in bar, with the same
                                    // MaxPressure substitution at the peak sample.
                                    if (dataCurve.MaxPressure > dataCurve.Data[maxIndex] * 2)
                                    {
                                        row.Add(csvTime.ToString("F"));
                                        row.Add(dataCurve.MaxPressure.ToString("F"));
                                        writer.WriteRow(row);
                                        row.Clear();
                                    }
                                    else
                                    {
                                        row.Add(csvTime.ToString("F"));
                                        row.Add((dataCurve.Data[ii] * 2).ToString("F"));
                                        writer.WriteRow(row);
                                        row.Clear();
                                    }
                                }
                                else
                                {
                                    row.Add(csvTime.ToString("F"));
                                    row.Add((dataCurve.Data[ii] * 2).ToString("F"));
                                    writer.WriteRow(row);
                                    row.Clear();
                                }
                                csvTime += 0.05;
                            }
                            // Ends with two rows at the same time, first MaxPressure and then 0,
                            // so the curve drops back to the baseline.
                            row.Add((csvTime + 0.01).ToString("F"));
                            row.Add(dataCurve.MaxPressure.ToString("F"));
                            writer.WriteRow(row);
                            row.Clear();
                            row.Add((csvTime + 0.01).ToString("F"));
                            row.Add(0.ToString("F"));
                            writer.WriteRow(row);
                            row.Clear();
                        }
                        // Two "***" rows separate one cycle block from the next.
                        row.Add("***");
                        row.Add("***");
                        writer.WriteRow(row);
                        row.Clear();
                        row.Add("***");
                        row.Add("***");
                        writer.WriteRow(row);
                        row.Clear();
                        // The increment runs after every curve and ends the loop when it reaches
                        // repCurves.Count.
                        currentRepCurve += 1;
                    } while (currentRepCurve < repCurves.Count);
                }
            }
        }

        private void ReadTest()
        {
            // Relative path, so the file is looked up in the process's current working directory.
            using (CsvFileReader reader = new CsvFileReader("ReadTest.csv"))
            {
                CsvRow row = new CsvRow();
                // ReadRow refills the same row object each time and returns false at the end of
                // the file. Fields are printed separated by spaces, one line per CSV row.
                while (reader.ReadRow(row))
                {
                    foreach (string s in row)
                    {
                        Console.Write(s);
                        Console.Write(" ");
                    }
                    Console.WriteLine();
                }
            }
        }

        /// <summary>
        /// Runs the whole export on the UI thread, so the form stays unresponsive until every curve
        /// is written.
        /// </summary>
        private void btnCsvWrite_Click(object sender, EventArgs e)
        {
            CSV_DataExport();
        }

        private void Service_txtOperatingTime_TextChanged(object sender, EventArgs e)
        {
            // Each keystroke restarts the delay: the deadline becomes now plus EDIT_DELAY_TIME
            // ticks.
            TimerStart_Service_txtOperatingTime = DateTime.Now;
            Timer_Service_txtOperatingTime = TimerStart_Service_txtOperatingTime.Ticks + EDIT_DELAY_TIME;
        }

        private void Service_txtOperatingCounter_TextChanged(object sender, EventArgs e)
        {
            TimerStart_Service_txtOperatingCounter = DateTime.Now;
            Timer_Service_txtOperatingCounter = TimerStart_Service_txtOperatingCounter.Ticks + EDIT_DELAY_TIME;
        }

        private void btnSetParameter_Service_Click(object sender, EventArgs e)
        {
            // Polling is switched off before the writes are queued.
            DataPolling = false;
            // Writes 0 to the current reference only when the reset box is ticked. Slope and servo
            // overrun time are queued on every click, from the numeric boxes' current values.
            if (Service_chkResetCurrentReference.Checked == true)
                WriteQueue.Add(new WriteValue(CommandSet.DesiredCurrentRef, (byte)0, true));
            WriteQueue.Add(new WriteValue(CommandSet.DesiredValueSlope, Convert.ToUInt16(Tab2_numDesiredValueSlope.Value), true));
            WriteQueue.Add(new WriteValue(CommandSet.ServoOverrunTime, Convert.ToUInt16(Service_numServoOverrunTime.Value), true));
            // Recorded after the last Add, so it counts every write queued by this click.
            initialQueueCount = WriteQueue.Count;
            StartWriteQueue();
            // Unticked after queuing, so a reset happens once per deliberate tick and not on later
            // clicks.
            Service_chkResetCurrentReference.Checked = false;
        }

        //*************************************
        private void Tab3_chkSensorlessControl_CheckedChanged(object sender, EventArgs e)
        {
            // Each Tab3 handler sets or clears one bit in DP.ConfigFlags. The cast to ushort is
            // needed because ~ applied to a ushort yields an int.
            if (Tab3_chkSensorlessControl.Checked == true)
                DP.ConfigFlags |= SensorlessControl;
            else
                DP.ConfigFlags &= (ushort)~SensorlessControl;
        }

        //*************************************
        private void Tab3_chkForceControl_CheckedChanged(object sender, EventArgs e)
        {
            if (Tab3_chkForceControl.Checked == true)
                DP.ConfigFlags |= ForceData;
            else
                DP.ConfigFlags &= (ushort)~ForceData;
        }

        // ************************************
        private void Tab3_chkCuttDetection_CheckedChanged(object sender, EventArgs e)
        {
            if (Tab3_chkCuttDetection.Checked == true)
                DP.ConfigFlags |= CuttDetection;
            else
                DP.ConfigFlags &= (ushort)~CuttDetection;
        }

        // ************************************
        private void Tab3_chkExtendedCurveLog_CheckedChanged(object sender, EventArgs e)
        {
            if (Tab3_chkExtendedCurveLog.Checked == true)
                DP.ConfigFlags |= ExtendedCurveLog;
            else
                DP.ConfigFlags &= (ushort)~ExtendedCurveLog;
        }

        // ************************************
        private void Tab3_chkCurrentProcessData_CheckedChanged(object sender, EventArgs e)
        {
            if (Tab3_chkCurrentProcessData.Checked == true)
            {
                // Keeps the two process-data boxes mutually exclusive: ticking this one unticks
                // the other, and unticking it ticks the other. Changing the other box raises its
                // CheckedChanged handler, which does nothing, so the two handlers don't call each
                // other in a loop.
                Tab3_chkOperatingSensorProcessData.Checked = false;
                DP.ConfigFlags |= CurrentProcessData;
            }
            else
            {
                DP.ConfigFlags &= (ushort)~CurrentProcessData;
                Tab3_chkOperatingSensorProcessData.Checked = true;
            }
        }

        //*************************************
        private void Tab3_chkOperatingSensorProcessData_CheckedChanged(object sender, EventArgs e)
        {

        }

        //*************************************
        private void Tab3_chkSolenoidControl_CheckedChanged(object sender, EventArgs e)
        {
            if (Tab3_chkSolenoidControl.Checked == true)
                DP.ConfigFlags |= SolenoidControl;
            else
                DP.ConfigFlags &= (ushort)~SolenoidControl;
        }

        //*************************************
        private void Tab3_chkAutoPress_CheckedChanged(object sender, EventArgs e)
        {
            if (Tab3_chkAutoPress.Checked == true)
                DP.ConfigFlags |= AutoPress;
            else
                DP.ConfigFlags &= (ushort)~AutoPress;
        }

        //*************************************
        private void numPressure_ValueChanged(object sender, EventArgs e)
        {
            TimerStart_DesiredValue = DateTime.Now;
            Timer_DesiredValue = TimerStart_DesiredValue.Ticks + EDIT_DELAY_TIME;
        }

        //*************************************
        private void Tab3_chkBuzzerControl_CheckedChanged(object sender, EventArgs e)
        {
            if (Tab3_chkBuzzerControl.Checked == true)
                DP.ConfigFlags |= BuzzerEnable;
            else
                DP.ConfigFlags &= (ushort)~BuzzerEnable;
        }

        /// <summary>
        /// State and results of one test run. Index is the current step of the test sequence and
        /// ResultIndex the last step of the previous one; the trailing comments give units and
        /// ranges for several fields.
        /// </summary>
        public struct TestParameters
        {
            public ushort TestIndex;
            public string TestName;
            public string SerialNumber;
            public uint DeviceExtNumber;
            public string PCB_ID;
            public ushort Type;
            public ushort Index;            //actual indes of test sequence
            public ushort ResultIndex;      //last step of the last test sequrnce
            public ushort IndexStep;
            public ushort Error;
            public ushort Warning;
            public ushort Psoll;
            public ushort Pdiff;
            public ushort Halt;             //0..40000 / 200
            public ushort Tmax;
            public ushort Psoll1;           //in 1/10 bar
            public ushort Pzeit1;           //0..40000 / 200
            public ushort Psoll2;
            public ushort Pzeit2;
            public ushort RLZ;              //0..40000 / 200
            public ushort Pmaxende;         //in 1/10 bar
            public ushort Pause;
            public int Pressure;
            public int PressureMax;
            public int PdiffActual;
            public uint OperatingCounter;
            public uint ServoCurrent;
            public uint ServoCurrentMax;
            public int BatteryVoltage;
            public int MotorCurrent;
            public int MotorVoltage;
            public int MotorRev;
            public int MotorCurrentMax;
            public ushort Pressure1;
            public ushort PressureTime1;
            public ushort Pressure2;
            public ushort PressureTime2;
            public uint TestTimer1;
            public uint TestTimer2;
            public uint DelayTimer;
            public uint HoldCounter;
            public uint HoldStepCounter;
            public string Dir;
            public ushort Step;
            public ushort PCB_TestFlags;
            public decimal TestDuration;
            public decimal TestTimeSpan;
            public uint Iterations;
            public uint IterationStep;
            public uint HoldTime;
            public ushort FirmwareVersionNumber;
            public ushort BoardTemperature;
            public string Language;
            public DateTime logDate;
            public ushort PressureLimitH;
            public ushort PressureLimitL;
            public string ParameterDir;
            public ushort ConfigFlags;
            public ushort ConfigFlags_1;
            public uint CommFlags;
            public uint ServiceLimit;
            public uint Poti_1;
            public uint Poti_2;
            public short MaxAWY;
            public short MinAWY;
            public short MaxAWG;
            public short MinAWG;
            public short MinAW;
            public short DS0Bar;
        }

        /// <summary>
        /// Edit delay in DateTime ticks of 100 ns: 3 * 10 * 1000 * 1000 * 100 = 3,000,000,000
        /// ticks, which is 300 seconds. The (long) cast on the first factor keeps the product from
        /// overflowing int.
        /// </summary>
        public static long EDIT_DELAY_TIME = (long)3 * 10 * 1000 * 1000 * 100;

        /// <summary>
        /// StdCall marshalling lets this delegate be passed to native code as a function pointer.
        /// The delegate must stay referenced for as long as the native side may call it.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void ProgressCallback(int value);

        private delegate void OnDataRecieved(object sender, UsbLibrary.DataRecievedEventArgs args);

        private delegate void SetVal(AquaControls.AquaGauge ctrl, AquaControls.AquaGauge ctrl2, float val, float val2);

        private delegate void UpdateStatusCallback(int perc, bool NewStatus, bool success);

    }
}
