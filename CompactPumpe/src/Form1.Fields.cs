/*
 * Holds Form1's non-control state: the device and test parameters, the calculation, function,
 * communication and USB HID helpers, the cycle, password and print dialogs, status flags, polling
 * and paging counters, edit timestamps, the tool's split text values and its error states. It also
 * binds two functions of the native FirmwareProgrammer library with the Cdecl convention: one
 * counts the tools in programming mode, and one writes a firmware file while reporting progress
 * through a callback.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using calc_lib_VB;
using func_lib_VB;
using UsbLibrary;

namespace CompactPumpe
{
    /// <summary>
    /// The fields of Form1 that are not controls, and the calls into the native firmware programmer.
    /// </summary>
    public partial class Form1 : Form
    {
        private DeviceParameter DP;
        private TestParameters TP;
        private ushort DeviceInit = 0;

        private Calculations calc;
        private Functions func;
        private Communication.Communication comm;
        private UsbHidPort usbHid;
        /// <summary>
        /// A System.Timers.Timer raises Elapsed on a thread-pool thread unless its
        /// SynchronizingObject is set, so handlers that touch controls must marshal to the UI
        /// thread.
        /// </summary>
        private System.Timers.Timer startup;

        /// <summary>
        /// Form2 casts its Owner to Form1 to send its frames, so it must be shown with this form as
        /// its owner.
        /// </summary>
        private Form2 printDialog;
        /// <summary>
        /// The entered password can be read through Form4's public txtEditServicePassword, which is
        /// limited to 10 characters.
        /// </summary>
        private Form4 EditServicePassword;
        private PrintDialog dia;
        private PrintPreviewDialog pdia;
        private StyleButton lastbutton;

        private bool deviceOnline = false;
        private bool getNewestCurve = false;
        private bool reload = false;
        private bool repCurvesFinished = false;
        private bool serviceWarn = false;
        private bool akkuWarn = false;

        private int initialQueueCount = 0;
        private int RequestCounter = 0;
        private int PollingCounter = 0;
        private int blinkCounter = 0;
        private int pollingInterval1 = 0;
        private int pollingInterval2 = 0;
        private int StoreButtonEnableTime = 0;
        private int data_step1 = 0;
        private int data_step2 = 0;
        private int data_step_count1 = 0;
        private int packetPressungCounter = 0;
        private int currentRepCurve = 0;
        private int currentRecvRepCurve = 0;
        private int pagenumber = 0;
        private int pages = 0;

        private DateTime WaitForIt;
        /// <summary>
        /// Set when the form is constructed; the other DateTime fields hold DateTime.MinValue until
        /// they are assigned.
        /// </summary>
        private DateTime ParameterEnableTime = DateTime.Now;
        private DateTime TimerStart_DesiredValue;
        private DateTime TimerStart_Service_txtOperatingTime;
        private DateTime TimerStart_Service_txtOperatingCounter;
        private DateTime TimerStart_Service_txtServiceCounter;
        private DateTime TimerStart_Tab3_numDesiredCurrentReference;

        // The tool sends its text values in parts of six characters.
        private string DeviceType1 = "";
        private string DeviceType2 = "";
        private string DeviceExtName1 = "";
        private string DeviceExtName2 = "";
        /// <summary>
        /// Four six-character parts, so the extended name text holds up to 24 characters; the
        /// number text below is split the same way.
        /// </summary>
        private string DeviceExtNameTxt11 = "";
        private string DeviceExtNameTxt12 = "";
        private string DeviceExtNameTxt13 = "";
        private string DeviceExtNameTxt14 = "";
        private string DeviceExtNumberTxt1 = "";
        private string DeviceExtNumberTxt2 = "";
        private string DeviceExtNumberTxt3 = "";
        private string DeviceExtNumberTxt4 = "";

        private SystemErrors systemErr;
        private AkkuErrors akkuErr;
        private HardwareErrors hardwErr;

        /// <summary>Number of tools in programming mode.</summary>
        [DllImport("FirmwareProgrammer", CallingConvention = CallingConvention.Cdecl)]
        private static extern int GetDeviceCount();

        /// <summary>Writes the firmware file into the tool; progress 0-100 erasing, 101-200 programming; 0 on success.</summary>
        [DllImport("FirmwareProgrammer", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern int TransmitProgramm(ProgressCallback callback, string file);
    }
}
