// Stand-in for the USB HID library (UsbLibrary). Instead of Windows HID it reaches the tool's
// stand-in (stubs/PumpStub) over loopback TCP, at the address in the program's App.config
// (appSettings "PumpAddress", host:port). On connecting the tool first sends its vendor and
// product id (two little-endian ushorts); then each side sends 64-byte reports.
using System;
using System.ComponentModel;
using System.Configuration;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;

namespace UsbLibrary
{
    public class DataRecievedEventArgs : EventArgs
    {
        public byte[] data;

        public DataRecievedEventArgs(byte[] data)
        {
            this.data = data;
        }
    }

    public delegate void DataRecievedEventHandler(object sender, DataRecievedEventArgs args);

    public class UsbHidPort : Component
    {
        public const int ReportLength = 64;

        /// <summary>Where the tool is looked for; a test may set it before the handle is registered.</summary>
        public static string Address = ConfigurationManager.AppSettings["PumpAddress"];

        public int VendorId { get; set; }
        public int ProductId { get; set; }

        public event EventHandler OnDeviceArrived;
        public event EventHandler OnDeviceRemoved;
        public event EventHandler OnSpecifiedDeviceArrived;
        public event EventHandler OnSpecifiedDeviceRemoved;
        public event DataRecievedEventHandler OnDataRecieved;

        private SynchronizationContext context;
        private Thread thread;
        private volatile TcpClient client;
        private volatile bool stopped;

        /// <summary>
        /// Starts looking for the tool. Arrival and removal are raised on the thread that registered
        /// the handle, as device-change messages are; reports are raised from the port's own thread.
        /// </summary>
        public void RegisterHandle(IntPtr handle)
        {
            context = SynchronizationContext.Current ?? new WindowsFormsSynchronizationContext();
            // Device notifications end with the window they were registered for.
            Control window = Control.FromHandle(handle);
            if (window != null)
                window.HandleDestroyed += (s, e) => { if (!window.RecreatingHandle) Dispose(); };
            if (thread != null)
                return;
            thread = new Thread(Run) { IsBackground = true, Name = "UsbHidPort" };
            thread.Start();
        }

        /// <summary>Device changes arrive through the connection, not through window messages.</summary>
        public void ParseMessages(ref Message m)
        {
        }

        public void SendData(byte[] report)
        {
            TcpClient c = client;
            if (c == null)
                return;
            byte[] buffer = new byte[ReportLength];
            Array.Copy(report, buffer, Math.Min(report.Length, ReportLength));
            try
            {
                lock (c)
                    c.GetStream().Write(buffer, 0, ReportLength);
            }
            catch (Exception)
            {
                // A lost connection is reported by the reading thread.
            }
        }

        private void Raise(EventHandler handler)
        {
            if (handler != null)
                context.Post(_ => handler(this, EventArgs.Empty), null);
        }

        private void Run()
        {
            while (!stopped)
            {
                string[] parts = (Address ?? "").Split(':');
                TcpClient c = new TcpClient();
                try
                {
                    c.Connect(parts[0], int.Parse(parts[1]));
                }
                catch (Exception)
                {
                    c.Close();
                    Thread.Sleep(500);
                    continue;
                }
                bool specified = false;
                try
                {
                    NetworkStream stream = c.GetStream();
                    byte[] ids = ReadExactly(stream, 4);
                    specified = BitConverter.ToUInt16(ids, 0) == VendorId && BitConverter.ToUInt16(ids, 2) == ProductId;
                    client = c;
                    Raise(specified ? OnSpecifiedDeviceArrived : OnDeviceArrived);
                    while (!stopped)
                    {
                        byte[] report = ReadExactly(stream, ReportLength);
                        if (specified)
                            OnDataRecieved?.Invoke(this, new DataRecievedEventArgs(report));
                    }
                }
                catch (Exception)
                {
                }
                bool wasConnected = client != null;
                client = null;
                c.Close();
                if (wasConnected && !stopped)
                    Raise(specified ? OnSpecifiedDeviceRemoved : OnDeviceRemoved);
            }
        }

        private static byte[] ReadExactly(Stream stream, int count)
        {
            byte[] buffer = new byte[count];
            int read = 0;
            while (read < count)
            {
                int n = stream.Read(buffer, read, count - read);
                if (n <= 0)
                    throw new IOException("Connection closed");
                read += n;
            }
            return buffer;
        }

        protected override void Dispose(bool disposing)
        {
            stopped = true;
            client?.Close();
            base.Dispose(disposing);
        }
    }
}
