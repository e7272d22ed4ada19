/*
 * Sets up the main window at launch. The constructor runs a fixed sequence: it fills the calendar
 * date slots, creates the helper objects and sets device-profile defaults. It then sets the
 * polling timers, wires the USB HID events and starts a one-shot startup timer. Next it disables
 * or hides controls, picks the UI language from the current UI culture, starts a background gauge
 * sweep, loads optional images from the startup folder and enlarges the window if the tool-info
 * panel would be cut off. The sweep thread never touches the gauges directly; each update goes to
 * the UI thread through Invoke with SetValue.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using AquaControls;
using CompactPumpe;
using Communication;
using Microsoft.VisualBasic.PowerPacks;
using Pabo.Calendar;
using UsbLibrary;
using ZedGraph;

using calc_lib_VB;
using func_lib_VB;

namespace CompactPumpe
{
    public partial class Form1 : Form
    {
        private ToolStripStatusLabel lblStatus;

        #region osVariables and constants
        public List<DateTime> OperatingDates = new List<DateTime>();
        /// <summary>
        /// Fixed at 32 entries; the constructor puts a new DateItem into every slot, so no slot is
        /// null after construction.
        /// </summary>
        public Pabo.Calendar.DateItem[] OpDateList = new Pabo.Calendar.DateItem[32];

        private List<CommandSet> RequestQueue = new List<CommandSet>();
        private List<WriteValue> WriteQueue = new List<WriteValue>();

        /// <summary>
        /// Single-bit masks for a ushort flag word, meant to be combined with | and tested with
        /// &amp;; for example SensorlessControl | BuzzerEnable gives 0x81. Values 0x100 to 0x1000
        /// have no name in this set.
        /// </summary>
        public ushort SensorlessControl = 0x01;
        public ushort ForceData = 0x02;
        public ushort CuttDetection = 0x04;
        public ushort ExtendedCurveLog = 0x08;
        public ushort CurrentProcessData = 0x10;
        public ushort SolenoidControl = 0x20;
        public ushort AutoPress = 0x40;
        public ushort BuzzerEnable = 0x80;
        public ushort PCB_Test = 0x2000; /* used within Produktion */
        public ushort OvenTest = 0x4000;  /* used within Produktion */
        public ushort InitFlag = 0x8000;
        /// <summary>
        /// Shares the value 0x01 with SensorlessControl, CounterUpdateFlag and DeviceInit_Start, so
        /// it only has meaning against its own flag word.
        /// </summary>
        public ushort SCOPE_START = 0x01;
        public uint CounterUpdateFlag = 0x01;
        public uint MaxValueUpdateFlag = 0x02;
        public uint TransferCompleteFlag = 0x04;
        /// <summary>
        /// Startup stages as separate bits, so several can be set at once; after Start, Parameter
        /// and ParameterDone the word reads 0x0007, and Done sits apart at 0x1000.
        /// </summary>
        public ushort DeviceInit_Start  = 0x0001;
        public ushort DeviceInit_Parameter  = 0x0002;
        public ushort DeviceInit_ParameterDone  = 0x0004;
        public ushort DeviceInit_Curve  = 0x0008;
        public ushort DeviceInit_CurveDone  = 0x0010;
        public ushort DeviceInit_Done  = 0x1000;
        /// <summary>
        /// Byte buffer sized to exactly one DataCurve.
        /// </summary>
        private byte[] packetPressung = new byte[DataCurve.Size];
        /// <summary>
        /// Both dates start at the moment the form is constructed.
        /// </summary>
        private DateTime SystemDate = DateTime.Now;
        private DateTime ServiceDate = DateTime.Now;
        #endregion

        #region Variables

        private int currentMonth = DateTime.Now.Month;
        /// <summary>
        /// Starts at DateTime.MinValue, which lies before any real date.
        /// </summary>
        private DateTime selected = DateTime.MinValue;
        /// <summary>
        /// English texts kept in mutable fields rather than constants, so they can be reassigned at
        /// run time.
        /// </summary>
        private string ProtocolName = "Protocol of Pressing or Cutting Process";
        private string ProtocolStatusInformation = "Status information:";
        private string warningNoProgrammingDeviceFound = "No device found.";
        private string warningNoProgrammingDeviceFoundDesc = "Please connect your device and restart it with the trigger pressed to enter Programming mode.";
        private string hintStartingFirmwareUpdate = "Starting Firmware Update";
        private string hintSuccessFirmwareUpdate = "Firmware update successful.";
        private string hintErrorFirmwareUpdate = "Updating Failed, Error:";
        private string hintProgrammingFirmwareUpdate = "Firmware Update (Programming Device):";
        private string hintErasingFirmwareUpdate = "Firmware Update: (Erasing Device)";

        private string warningWrongSerial = "Please enter a numeric value only.";
        private string hintFoundDevice = "Device found. Loading Data...";
        private string hintLostDevice = "Device disconnected.";
        private string hintWriteSuccess = "Write success.";
        private string hintReadSuccess = "Read success.";
        private string hintReadData = "Read data ...";
        private string hintStoreData = "Store data ...";

        public string HintSaveParameter = "Save tool parameter";

        // Bit Pairs for SystemErr, AkkuErr, HardwareErr
        private string SystemErrControl_time_overrun = "Contol time overrun";
        private string SystemErrPressure_error = "Pressure error";
        private string SystemErrPressure_warn = "Pressure warning";
        private string AkkuErrAkku_siganl_error = "Akku signal error";
        private string AkkuErrVoltage_underrun = "Voltage underrun";
        private string HardwareErrADC_Error = "ADC-Error";
        private string HardwareErrConnection_loss = "Connection loss";
        private string HardwareErrCurrent_overrun = "Current overrunn";
        private string HardwareErrMain_supply_transistor = "Main-Supply transistor";
        private string HardwareErrOverheat = "Overheat";
        private string HardwareErrPower_stage_error = "Power stage error";
        private string HardwareErrPressure_sensor_error = "Pressure sensor error";
        private string HardwareErrValveControl = "Valve control";

        private List<int> repCurveIds = new List<int>();
        private List<DataCurve> repCurves = new List<DataCurve>();

        // Profile
        private string firmwareVendor = "";
        private string firmwareVersion = "";

        #endregion

        #region Definitions
        /// <summary>
        /// InitializeComponent must run first, because almost every later step reads or changes
        /// designer-created controls.
        /// </summary>
        public Form1()
        {
            int i, w;
            InitializeComponent();

            OpDateList.Initialize();
            // Loop bound 32 matches the array length declared with the field.
            for (i = 0; i < 32; i++)
            {
                OpDateList[i] = new Pabo.Calendar.DateItem();
            }

            // Both helpers receive this form.
            calc = new Calculations(this);
            func = new Functions(this);

            // Width captured before any resize below; it is reused for the new window size and the
            // status label width.
            w = ClientSize.Width;

            DP.DeviceExtName1 = INIT_STRING;
            DP.DeviceExtNumber1 = INIT_STRING;
            // Zero clears every bit of the configuration flag word, including InitFlag.
            DP.ConfigFlags = 0;

            TP.FirmwareVersionNumber = 0;
            // Only timerPolling2 runs from the start; timerPolling and DataPolling stay off.
            DataPolling = false;
            timerPolling2.Enabled = true;
            timerPolling.Enabled = false;

            this.Icon = CompactPumpe.Properties.Resources.Icon_AS1_8;
            pictureBox1.Visible = false;
            textBox32.Text = "";

            zedGraphControl1.GraphPane.IsFontsScaled = true;
            zedGraphControl1.GraphPane.Border.IsVisible = false;

            /*usb support*/
            usbHid = new UsbHidPort();
            // Handlers are attached before the product and vendor IDs are set, and before the
            // Communication object wraps the port.
            usbHid.OnDeviceArrived += new EventHandler(this.usbHid_OnDeviceArrived);
            usbHid.OnDeviceRemoved += new EventHandler(this.usbHid_OnDeviceRemoved);
            usbHid.OnSpecifiedDeviceArrived += new EventHandler(this.usbHid_OnSpecifiedDeviceArrived);
            usbHid.OnSpecifiedDeviceRemoved += new EventHandler(this.usbHid_OnSpecifiedDeviceRemoved);
            usbHid.OnDataRecieved += new DataRecievedEventHandler(this.usbHid_OnDataRecieved);
            usbHid.ProductId = DevProduct;
            usbHid.VendorId = DevVendor;
            comm = new Communication.Communication(usbHid);

            // AutoReset false makes Elapsed fire once, 1000 ms after construction. A
            // System.Timers.Timer raises Elapsed on a thread-pool thread unless a
            // SynchronizingObject is set, so the handler runs off the UI thread.
            startup = new System.Timers.Timer();
            startup.Elapsed += new System.Timers.ElapsedEventHandler(startup_Elapsed);
            startup.Interval = 1000;
            startup.AutoReset = false;
            startup.Enabled = true;

            // The report, single-print, process list and calendar controls start disabled.
            lblPrintSingle.Enabled = false;
            lblReport.Enabled = false;
            lstPressungen.Enabled = false;
            monthCalendar2.Enabled = false;

            numDesiredValue.Visible = false;
            numDesiredValue.Enabled = false;
            ToolInf_lblDesiredValue.Visible = true;
            ToolInf_numServoOverrunTime.Visible = true;
            ToolInf_numServoOverrunTime.Enabled = false;
            ToolInf_lblRunbackTime.Visible = true;
            btnStoreDesiredValue.Visible = true;
            chckRLZ.Visible = false;
            ToolInf_lblDevName.Visible = false;
            ToolInf_txtDeviceExtNumber1.Visible = false;

            // Parameter and service buttons start inactive, disabled and hidden.
            btnParameter.Active = false;
            btnParameter.Enabled = false;
            btnParameter.Visible = false;
            btnService.Active = false;
            btnService.Enabled = false;
            btnService.Visible = false;

            BarToolStripMenuItem.Checked = false;
            PsiToolStripMenuItem.Checked = false;
            ForceToolStripMenuItem.Checked = false;
            // Celsius is the default unit; DEG_MODE and the Celsius label agree with the Celsius
            // menu check, and the Fahrenheit label is hidden.
            DegToolStripMenuItem.Checked = true;
            FarToolStripMenuItem.Checked = false;
            lblChipTemperature2.Visible = true;
            lblChipTemperatureFar.Visible = false;
            DEG_MODE = true;

            Console.WriteLine("## Spracheinstellung: {0}.", System.Globalization.CultureInfo.CurrentUICulture.Name);

            // Only exact culture names match. For example "de-AT" or "en-US" falls through to
            // English, and "zh-CN" maps to the code "cn". TP.Language always receives the same
            // code passed to SetLanguage.
            if (System.Globalization.CultureInfo.CurrentUICulture.Name == "de-DE")
            {
                SetLanguage("de", monthCalendar2);
                TP.Language = "de";
            }
            else if (System.Globalization.CultureInfo.CurrentUICulture.Name == "en-GB")
            {
                SetLanguage("en", monthCalendar2);
                TP.Language = "en";
            }
            else if (System.Globalization.CultureInfo.CurrentUICulture.Name == "fr-FR")
            {
                SetLanguage("fr", monthCalendar2);
                TP.Language = "fr";
            }
            else if (System.Globalization.CultureInfo.CurrentUICulture.Name == "it-IT")
            {
                SetLanguage("it", monthCalendar2);
                TP.Language = "it";
            }
            else if (System.Globalization.CultureInfo.CurrentUICulture.Name == "sv-SE")
            {
                SetLanguage("sv", monthCalendar2);
                TP.Language = "sv";
            }
            else if (System.Globalization.CultureInfo.CurrentUICulture.Name == "es-ES")
            {
                SetLanguage("es", monthCalendar2);
                TP.Language = "es";
            }
            else if (System.Globalization.CultureInfo.CurrentUICulture.Name == "zh-CN")
            {
                SetLanguage("cn", monthCalendar2);
                TP.Language = "cn";
            }
            else if (System.Globalization.CultureInfo.CurrentUICulture.Name == "ja-JP")
            {
                SetLanguage("ja", monthCalendar2);
                TP.Language = "ja";
            }
            else
            {
                SetLanguage("en", monthCalendar2); /* English as default if language is not found */
                TP.Language = "en";
            }

            // Opens on the first tab regardless of language.
            tabControl1.SelectedTab = tabPage1;

            /*new Thread is used because of its delay*/
            var animationThread = new Thread(AnimateGauges);
            // A background thread does not keep the process alive after the window closes.
            animationThread.IsBackground = true;
            animationThread.Start();

            // Image.FromStream needs its stream open for the image's lifetime; copying into a new
            // Bitmap lets the stream and the decoded image be disposed while the picture box keeps
            // its own copy.
            if (System.IO.File.Exists(System.IO.Path.Combine(Application.StartupPath, "Logo.png")))
            {
                using (var imageStream = new System.IO.FileStream(System.IO.Path.Combine(Application.StartupPath, "Logo.png"), System.IO.FileMode.Open, System.IO.FileAccess.Read))
                {
                    using (Image image = Image.FromStream(imageStream)) pictureBox1.Image = new Bitmap(image);
                    imageStream.Close();
                    imageStream.Dispose();
                }
            }

            if (System.IO.File.Exists(System.IO.Path.Combine(Application.StartupPath, "DeviceImage.png")))
            {
                using (var imageStream = new System.IO.FileStream(System.IO.Path.Combine(Application.StartupPath, "DeviceImage.png"), System.IO.FileMode.Open, System.IO.FileAccess.Read))
                {
                    using (Image image = Image.FromStream(imageStream)) pictureBox2.Image = new Bitmap(image);
                    imageStream.Close();
                    imageStream.Dispose();
                }
            }

            // Both boxes are shown whether or not the image files existed.
            pictureBox1.Visible = true;
            pictureBox2.Visible = true;

            // Compares the window's screen Y plus client height, less 20, with the bottom of the
            // tool-info panel. With Y 0, height 500, panel Y 400 and panel height 200, 480 < 600,
            // so the window becomes w by 660.
            if (Location.Y + ClientSize.Height - 20 < pnlToolInfo.Location.Y + pnlToolInfo.Height)/*fit window layout in small window*/
            {
                this.Size = new Size(w, pnlToolInfo.Location.Y + pnlToolInfo.Height + 60);
                this.Refresh();
                this.Invalidate();
            }

            txtIndicator.Image = CompactPumpe.Properties.Resources.point_rt;
            txtIndicator.Visible = true;
            // The label takes the width not used by the progress bar, less a 40-pixel margin.
            lblStatus.Width = w - progressBar.Width - 40;

            return;
        }

        /// <summary>
        /// Sets both gauges in one call, so one Invoke moves temperature and voltage together.
        /// </summary>
        void SetValue(AquaGauge ctrl, AquaGauge ctrl2, float val, float val2)
        {
            ctrl.Value = val;
            ctrl2.Value = val2;
        }

        /*animation of gauge instruments*/
        private void AnimateGauges()
        {
            // Short pause before the first Invoke.
            System.Threading.Thread.Sleep(200);
            // Each gauge range is split into 20 steps; with a MaxValue of 100, k is 5 and the
            // values run 5, 10 … 100.
            float k = gaugeTemp.MaxValue / 20;
            float ky = gaugeVoltage.MaxValue / 20;

            SetVal setGauges = new SetVal(SetValue);

            try
            {
                // The rise takes 20 × 25 ms, about 0.5 s.
                for (int i = 1; i <= 20; i++)
                {
                    gaugeTemp.Invoke(setGauges, gaugeTemp, gaugeVoltage, k * i, ky * i);
                    System.Threading.Thread.Sleep(25);
                }

                System.Threading.Thread.Sleep(100);

                // The fall slows down as it goes: delays grow from 27 ms to 65 ms, about 0.92 s in
                // total, and the last step reaches MaxValue − 20k, which is zero up to float
                // rounding.
                for (int i = 1; i <= 20; i++)
                {
                    gaugeTemp.Invoke(setGauges, gaugeTemp, gaugeVoltage, gaugeTemp.MaxValue - k * i, gaugeVoltage.MaxValue - ky * i);
                    System.Threading.Thread.Sleep(25 + i * 2);
                }
            }
            catch
            { }

            // Sets both gauges to zero in a separate try, so they end at zero even if the sweep
            // above stopped early.
            try
            {
                gaugeTemp.Invoke(setGauges, gaugeTemp, gaugeVoltage, Convert.ToSingle(0), Convert.ToSingle(0));
            }
            catch
            { }

            return;
        }

        public void ShowTabs()
        {
        }

        public void HideTabs()
        {
        }
        #endregion
    }
}
