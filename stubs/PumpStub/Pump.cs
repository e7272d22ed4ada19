/*
 * Builds a simulated pump from pump-file lines, which Apply parses into a numbers dictionary, a
 * text dictionary, a clock offset and a cycle list sorted by counter. The one sync lock guards
 * this state, which the accept thread, the console commands and Press all share. Start binds the
 * listener and starts a thread running Run. After each accepted connection, Run writes the vendor
 * and product ids, then reads fixed-length frames, decodes each with the Communication class and
 * answers it in Handle. The month, day and curve queries are answered from the recorded cycles.
 * Any other write goes through Store and is echoed back as WRITE_SUCCESS with the stored value,
 * and any other request gets that value in READ mode. Press builds a synthetic cycle from the
 * stored parameters, advances the operating counter and hours, and pushes PressingCompleted to a
 * connected program.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using CompactPumpe;

namespace PumpStub
{
    /// <summary>
    /// The stand-in pump: holds the values and recorded cycles of a pump file (format in
    /// Program.cs and sample.pump) and answers the program's 64-byte frames over loopback TCP,
    /// one connection at a time. Every answer comes from the file or from what the program wrote.
    /// </summary>
    public class Pump
    {
        /// <summary>Values that are 6 ASCII bytes (text parts) instead of numbers.</summary>
        public static readonly CommandSet[] TextCommands =
        {
            CommandSet.FirmwareVendor, CommandSet.FirmwareVersion,
            CommandSet.DeviceType1, CommandSet.DeviceType2,
            CommandSet.DeviceExtName1, CommandSet.DeviceExtName2,
            CommandSet.DeviceExtName11, CommandSet.DeviceExtName12, CommandSet.DeviceExtName13, CommandSet.DeviceExtName14,
            CommandSet.DeviceExtNumber1, CommandSet.DeviceExtNumber2, CommandSet.DeviceExtNumber3, CommandSet.DeviceExtNumber4,
        };

        public const int TextLength = 6;

        private static readonly int DataLength = SizeConst(nameof(DataCurve.Data));
        private static readonly int DateLength = SizeConst(nameof(DataCurve.Date));
        private static readonly int TimeLength = SizeConst(nameof(DataCurve.Time));

        private readonly object sync = new object();
        private readonly Dictionary<CommandSet, int> numbers = new Dictionary<CommandSet, int>();
        private readonly Dictionary<CommandSet, byte[]> texts = new Dictionary<CommandSet, byte[]>();
        private readonly List<DataCurve> cycles = new List<DataCurve>();
        private readonly Communication.Communication decoder = new Communication.Communication(null);
        private readonly Random random = new Random();
        private TimeSpan clockOffset;

        private TcpListener listener;
        private Thread thread;
        private volatile TcpClient client;
        private volatile bool stopped;

        public ushort VendorId { get; set; }
        public ushort ProductId { get; set; }

        /// <summary>The port listened on (the one chosen by the system when Start got 0).</summary>
        public int Port { get; private set; }

        public bool Connected => client != null;

        /// <summary>Where writes, queries and connections are reported; null for none.</summary>
        public TextWriter Log { get; set; }

        /// <summary>Raised on the pump's thread for every frame from the program, before it is answered.</summary>
        public event Action<Packet> Received;

        public Pump()
        {
        }

        /// <summary>Loads a pump file; a bad line throws FormatException naming file and line.</summary>
        public Pump(string file)
        {
            int n = 0;
            foreach (string line in File.ReadAllLines(file))
            {
                n++;
                try
                {
                    Apply(line);
                }
                catch (FormatException e)
                {
                    throw new FormatException(file + ":" + n + ": " + e.Message);
                }
            }
        }

        // ---- stored values ----

        /// <summary>The pump's clock; it keeps running from where it was set.</summary>
        public DateTime Clock
        {
            get { lock (sync) return DateTime.Now + clockOffset; }
            set { lock (sync) clockOffset = value - DateTime.Now; }
        }

        public static bool IsText(CommandSet command) => TextCommands.Contains(command);

        /// <summary>A numeric value; 0 when unset.</summary>
        public int GetValue(CommandSet command)
        {
            lock (sync)
                return numbers.TryGetValue(command, out int v) ? v : 0;
        }

        public void SetValue(CommandSet command, int value)
        {
            lock (sync)
                numbers[command] = value;
        }

        /// <summary>A text part as stored (6 characters), or null when unset.</summary>
        public string GetText(CommandSet command)
        {
            lock (sync)
                return texts.TryGetValue(command, out byte[] b) ? Encoding.ASCII.GetString(b) : null;
        }

        /// <summary>Stores a text part, space-padded to 6 characters (longer text is cut).</summary>
        public void SetText(CommandSet command, string text)
        {
            SetTextBytes(command, Encoding.ASCII.GetBytes(text ?? ""));
        }

        private void SetTextBytes(CommandSet command, byte[] bytes)
        {
            byte[] b = Enumerable.Repeat((byte)' ', TextLength).ToArray();
            Array.Copy(bytes, b, Math.Min(bytes.Length, TextLength));
            lock (sync)
                texts[command] = b;
        }

        /// <summary>Copies of the recorded cycles, by counter.</summary>
        public List<DataCurve> Cycles
        {
            get { lock (sync) return cycles.Select(c => c.Copy()).ToList(); }
        }

        /// <summary>Records a cycle (replacing one with the same counter); arrays are padded to size.</summary>
        public void AddCycle(DataCurve cycle)
        {
            cycle = cycle.Copy();
            cycle.Date = Padded(cycle.Date, DateLength);
            cycle.Time = Padded(cycle.Time, TimeLength);
            cycle.Data = Padded(cycle.Data, DataLength);
            lock (sync)
            {
                cycles.RemoveAll(c => c.OperatingCounter == cycle.OperatingCounter);
                cycles.Add(cycle);
                cycles.Sort((a, b) => a.OperatingCounter.CompareTo(b.OperatingCounter));
            }
        }

        // ---- pump file ----

        /// <summary>
        /// Applies one line of a pump file: "Name = value", "VendorId = ...", "Clock = ...",
        /// "cycle ...", a comment or a blank line.
        /// </summary>
        public void Apply(string line)
        {
            line = StripComment(line).Trim();
            if (line.Length == 0)
                return;
            if (line.StartsWith("cycle ", StringComparison.OrdinalIgnoreCase))
            {
                AddCycle(ParseCycle(line));
                return;
            }
            int eq = line.IndexOf('=');
            if (eq < 0)
                throw new FormatException("expected 'Name = value' or 'cycle ...': " + line);
            string name = line.Substring(0, eq).Trim();
            string value = line.Substring(eq + 1).Trim();
            if (name.Equals("VendorId", StringComparison.OrdinalIgnoreCase))
                VendorId = (ushort)Number(value);
            else if (name.Equals("ProductId", StringComparison.OrdinalIgnoreCase))
                ProductId = (ushort)Number(value);
            else if (name.Equals("Clock", StringComparison.OrdinalIgnoreCase))
                Clock = Time(value, "yyyy-MM-dd HH:mm:ss");
            else
            {
                if (!Enum.TryParse(name, true, out CommandSet command) || name.Contains(","))
                    throw new FormatException("unknown value name: " + name);
                if (command == CommandSet.Date || command == CommandSet.Time)
                    throw new FormatException("set the pump's date and time with 'Clock = yyyy-MM-dd HH:mm:ss'");
                if (IsText(command))
                {
                    if (value.Length >= 2 && value[0] == '"' && value[value.Length - 1] == '"')
                        value = value.Substring(1, value.Length - 2);
                    if (value.Length > TextLength)
                        throw new FormatException(name + " is a text part of at most " + TextLength + " characters");
                    SetText(command, value);
                }
                else
                    SetValue(command, (int)Number(value));
            }
        }

        private DataCurve ParseCycle(string line)
        {
            string[] parts = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length < 3)
                throw new FormatException("expected 'cycle yyyy-MM-dd HH:mm key=value ...'");
            DateTime at = Time(parts[1] + " " + parts[2], "yyyy-MM-dd HH:mm");
            DataCurve c = NewCycle(at);
            bool counter = false;
            foreach (string part in parts.Skip(3))
            {
                int eq = part.IndexOf('=');
                if (eq < 0)
                    throw new FormatException("expected key=value: " + part);
                string key = part.Substring(0, eq).ToLowerInvariant();
                string value = part.Substring(eq + 1);
                switch (key)
                {
                    case "counter": c.OperatingCounter = (uint)Number(value); counter = true; break;
                    case "desired": c.DesiredPressure = (ushort)Number(value); break;
                    case "max": c.MaxPressure = (ushort)Number(value); break;
                    case "hold": c.HoldTime = (ushort)Number(value); break;
                    case "warnings": c.Warnings = (ushort)Number(value); break;
                    case "errors": c.Errors = (ushort)Number(value); break;
                    case "voltage": c.BatteryVoltage = (ushort)Number(value); break;
                    case "temp": c.BoardTemperature = (ushort)Number(value); break;
                    case "corr": c.CorrFactor = (uint)Number(value); break;
                    case "hours": c.OperatingHours = (uint)Number(value); break;
                    case "start": c.StartCount = (ushort)Number(value); break;
                    case "samples":
                        byte[] samples = value.Split(',').Select(s => (byte)Number(s, 0, 255)).ToArray();
                        if (samples.Length > DataLength)
                            throw new FormatException("at most " + DataLength + " samples");
                        c.Data = Padded(samples, DataLength);
                        break;
                    default:
                        throw new FormatException("unknown cycle key: " + key);
                }
            }
            if (!counter)
                throw new FormatException("a cycle needs counter=");
            return c;
        }

        private static string StripComment(string line)
        {
            bool quoted = false;
            for (int i = 0; i < line.Length; i++)
            {
                if (line[i] == '"')
                    quoted = !quoted;
                else if (line[i] == '#' && !quoted)
                    return line.Substring(0, i);
            }
            return line;
        }

        /// <summary>A decimal or 0x-hexadecimal number.</summary>
        private static long Number(string s, long min = int.MinValue, long max = uint.MaxValue)
        {
            s = s.Trim();
            long v;
            bool ok = s.StartsWith("0x", StringComparison.OrdinalIgnoreCase)
                ? long.TryParse(s.Substring(2), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out v)
                : long.TryParse(s, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out v);
            if (!ok || v < min || v > max)
                throw new FormatException("not a number in " + min + ".." + max + ": " + s);
            return v;
        }

        private static DateTime Time(string s, string format)
        {
            if (!DateTime.TryParseExact(s, format, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime t))
                throw new FormatException("expected " + format + ": " + s);
            return t;
        }

        // ---- connection ----

        /// <summary>Listens on the loopback address; port 0 picks a free one (see Port).</summary>
        public void Start(int port)
        {
            stopped = false;
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            thread = new Thread(Run) { IsBackground = true, Name = "PumpStub" };
            thread.Start();
        }

        /// <summary>Unplugs: closes the connection and stops listening.</summary>
        public void Stop()
        {
            stopped = true;
            listener?.Stop();
            client?.Close();
            if (thread != null && thread != Thread.CurrentThread)
                thread.Join(2000);
        }

        private void Run()
        {
            while (!stopped)
            {
                TcpClient c;
                try
                {
                    c = listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    if (stopped)
                        return;
                    Thread.Sleep(100);
                    continue;
                }
                try
                {
                    c.NoDelay = true;
                    NetworkStream stream = c.GetStream();
                    lock (sync)
                    {
                        client = c;
                        byte[] ids = BitConverter.GetBytes(VendorId).Concat(BitConverter.GetBytes(ProductId)).ToArray();
                        stream.Write(ids, 0, ids.Length);
                    }
                    Say("connected");
                    byte[] frame = new byte[Communication.Communication.FrameLength];
                    while (!stopped && ReadFrame(stream, frame))
                        Handle(frame);
                }
                catch (Exception e) when (e is IOException || e is SocketException || e is ObjectDisposedException)
                {
                }
                lock (sync)
                    client = null;
                c.Close();
                Say("disconnected");
            }
        }

        private static bool ReadFrame(Stream stream, byte[] frame)
        {
            int read = 0;
            while (read < frame.Length)
            {
                int n = stream.Read(frame, read, frame.Length - read);
                if (n <= 0)
                    return false;
                read += n;
            }
            return true;
        }

        private void Handle(byte[] frame)
        {
            Packet p = decoder.ReceiveFrame(frame);
            int length = Math.Min((int)frame[2], Communication.Communication.FrameLength - Communication.Communication.PayloadOffset);
            Received?.Invoke(p);
            lock (sync)
            {
                switch (p.command)
                {
                    // Queries answer in READ mode whatever the request's mode (the day request
                    // comes as a WRITE).
                    case CommandSet.CycleDays:
                        Send(CommandSet.OperatingCurveMonth, CommandMode.READ, MonthReply(p.byteData[0], p.byteData[1]));
                        return;
                    case CommandSet.CyclesCountDay:
                        Send(CommandSet.OperatingCurveDay, CommandMode.READ, DayReply(p.byteData[0], p.byteData[1], length >= 3 ? p.byteData[2] : (byte)0));
                        return;
                    case CommandSet.OperatingCurve:
                        Send(CommandSet.OperatingCurve, CommandMode.READ, CurveReply(BitConverter.ToUInt32(p.byteData, 0), BitConverter.ToUInt16(p.byteData, 4)));
                        return;
                }
                if (p.mode == CommandMode.WRITE)
                {
                    Store(p.command, p.byteData, length, p.data);
                    Send(p.command, CommandMode.WRITE_SUCCESS, Value(p.command));
                }
                else
                    Send(p.command, CommandMode.READ, Value(p.command));
            }
        }

        /// <summary>Stores a write: the clock for Date/Time, bytes for text, else the number (the desired pressure within its limits).</summary>
        private void Store(CommandSet command, byte[] payload, int length, int number)
        {
            DateTime clock = Clock;
            if (command == CommandSet.Date)
            {
                try
                {
                    Clock = new DateTime(2000 + payload[0], payload[1], payload[2]) + clock.TimeOfDay;
                }
                catch (ArgumentOutOfRangeException)
                {
                    Say("write Date: not a date: " + payload[0] + "-" + payload[1] + "-" + payload[2]);
                    return;
                }
            }
            else if (command == CommandSet.Time)
                Clock = clock.Date.AddSeconds((uint)number);
            else if (IsText(command))
                SetTextBytes(command, payload.Take(Math.Min(length, TextLength)).ToArray());
            else
                // Two-byte values are unsigned, but for the one signed parameter.
                numbers[command] = length == 2 && command != CommandSet.TemperatureLimitMin ? (ushort)number : number;
            // The desired pressure stays within the pump's limits, as the program's boxes need
            // (its parameter transfer sends a clamping tool 0).
            int low = GetValue(CommandSet.DesiredPressureLimitL), high = GetValue(CommandSet.DesiredPressureLimitH);
            if (command == CommandSet.DesiredPressure && high > low)
                numbers[command] = Math.Min(Math.Max(numbers[command], low), high);
            Say("write " + command + " = " + Shown(command));
        }

        private string Shown(CommandSet command)
        {
            if (command == CommandSet.Date || command == CommandSet.Time)
                return Clock.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            return IsText(command) ? "\"" + GetText(command) + "\"" : GetValue(command).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>A read answer: the date/time, the 6 text bytes, or the number as Int32 (0 when unset).</summary>
        private byte[] Value(CommandSet command)
        {
            DateTime clock = Clock;
            if (command == CommandSet.Date)
                return new[] { (byte)(clock.Year - 2000), (byte)clock.Month, (byte)clock.Day };
            if (command == CommandSet.Time)
                return BitConverter.GetBytes((uint)clock.TimeOfDay.TotalSeconds);
            if (IsText(command))
                return texts.TryGetValue(command, out byte[] b) ? (byte[])b.Clone() : new byte[TextLength];
            return BitConverter.GetBytes(GetValue(command));
        }

        /// <summary>Year-2000, month, and the month's days with cycles (bit d = day d); zeros when none.</summary>
        private byte[] MonthReply(byte year, byte month)
        {
            uint days = 0;
            foreach (DataCurve c in cycles)
                if (c.Date[0] == year && c.Date[1] == month)
                    days |= 1u << c.Date[2];
            Say("month " + (2000 + year) + "-" + month + ": days 0x" + days.ToString("X8"));
            if (days == 0)
                return new byte[6];
            return new[] { year, month }.Concat(BitConverter.GetBytes(days)).ToArray();
        }

        /// <summary>
        /// The first counter (uint32) and the count (uint16) of a date's cycles, or of the whole
        /// month when day is 0. The program lists first..first+count-1, so count spans from the
        /// lowest to the highest counter. A date without cycles answers the next counter and 0.
        /// </summary>
        private byte[] DayReply(byte year, byte month, byte day)
        {
            List<uint> counters = cycles
                .Where(c => c.Date[0] == year && c.Date[1] == month && (day == 0 || c.Date[2] == day))
                .Select(c => c.OperatingCounter).ToList();
            uint first = counters.Count > 0 ? counters.Min() : (uint)GetValue(CommandSet.OperatingCounter) + 1;
            uint count = counters.Count > 0 ? Math.Min(counters.Max() - first + 1, ushort.MaxValue) : 0;
            Say("day " + (2000 + year) + "-" + month + (day == 0 ? "" : "-" + day) + ": first " + first + ", count " + count);
            return BitConverter.GetBytes(first).Concat(BitConverter.GetBytes((ushort)count)).ToArray();
        }

        /// <summary>4 bytes of the cycle's record at part*4, then the part number; zeros for an unknown cycle.</summary>
        private byte[] CurveReply(uint counter, ushort part)
        {
            int index = cycles.FindIndex(c => c.OperatingCounter == counter);
            byte[] record = index >= 0 ? Record(cycles[index]) : new byte[DataCurve.Size];
            if (part == 0)
                Say("curve " + counter + (index >= 0 ? "" : " (not recorded)"));
            byte[] reply = new byte[6];
            if (part * 4 + 4 <= record.Length)
                Array.Copy(record, part * 4, reply, 0, 4);
            Array.Copy(BitConverter.GetBytes(part), 0, reply, 4, 2);
            return reply;
        }

        /// <summary>The cycle as the program reads it back: the marshalled struct in a 256-byte record.</summary>
        public static byte[] Record(DataCurve cycle)
        {
            cycle = cycle.Copy();
            cycle.Date = Padded(cycle.Date, DateLength);
            cycle.Time = Padded(cycle.Time, TimeLength);
            cycle.Data = Padded(cycle.Data, DataLength);
            int size = Marshal.SizeOf(typeof(DataCurve));
            byte[] record = new byte[Math.Max(size, DataCurve.Size)];
            IntPtr ptr = Marshal.AllocHGlobal(size);
            try
            {
                Marshal.StructureToPtr(cycle, ptr, false);
                Marshal.Copy(ptr, record, 0, size);
            }
            finally
            {
                Marshal.FreeHGlobal(ptr);
            }
            return record;
        }

        /// <summary>Sends one frame; callers hold sync. A lost connection is noticed by the reader.</summary>
        private void Send(CommandSet command, CommandMode mode, byte[] payload)
        {
            TcpClient c = client;
            if (c == null)
                return;
            byte[] frame = Communication.Communication.BuildFrame(command, mode, payload);
            if (frame[3] == 22 && frame[4] == 0 && frame[5] == 0)
                Say("note: the program ignores an answer whose payload starts 22,0,0 and its queue stalls (" + command + ")");
            try
            {
                c.GetStream().Write(frame, 0, frame.Length);
            }
            catch (Exception e) when (e is IOException || e is ObjectDisposedException || e is InvalidOperationException)
            {
            }
        }

        // ---- pressing ----

        /// <summary>
        /// Records a cycle at the pump's clock from the current parameters, makes its counter the
        /// new OperatingCounter and sends PressingCompleted with it (when connected).
        /// </summary>
        public DataCurve Press()
        {
            lock (sync)
            {
                DataCurve c = NewCycle(Clock);
                c.OperatingCounter = (uint)GetValue(CommandSet.OperatingCounter) + 1;
                int desired = Math.Max(0, GetValue(CommandSet.DesiredPressure));
                // The deviations are percent of the desired value; the maximum lands in the inner
                // half of that band.
                int low = desired * Math.Max(0, GetValue(CommandSet.PressureDeviationL)) / 200;
                int high = desired * Math.Max(0, GetValue(CommandSet.PressureDeviationH)) / 200;
                int max = desired + random.Next(-low, high + 1);
                c.DesiredPressure = (ushort)desired;
                c.MaxPressure = (ushort)max;
                c.HoldTime = (ushort)GetValue(CommandSet.HoldTime);
                c.Warnings = Classified(new[] {
                    (CommandSet.AkkuWarning, (int)WarningClass.AKKU_WARNING),
                    (CommandSet.ServiceWarning, (int)WarningClass.HARDWARE_WARNING) }, true);
                c.Errors = Classified(new[] {
                    (CommandSet.SystemError, (int)ErrorClass.SYSTEM_ERROR),
                    (CommandSet.HardwareError, (int)ErrorClass.HARDWARE_ERROR),
                    (CommandSet.AkkuError, (int)ErrorClass.AKKU_ERROR) }, false);
                c.CorrFactor = (uint)GetValue(CommandSet.CorrelationFactor1);
                if ((GetValue(CommandSet.ConfigFlags) & 0x10) != 0) // CurrentProcessData
                    c.CorrFactor |= 0x80000000;
                c.BatteryVoltage = (ushort)GetValue(CommandSet.BatteryVoltage);
                c.BoardTemperature = (ushort)GetValue(CommandSet.BoardTemperature);
                c.Data = Samples(max, c.HoldTime);

                int used = c.Data.Count(b => b > 0);
                numbers[CommandSet.OperatingHours] = GetValue(CommandSet.OperatingHours) + (used + 19) / 20;
                c.OperatingHours = (uint)GetValue(CommandSet.OperatingHours);
                numbers[CommandSet.OperatingCounter] = (int)c.OperatingCounter;
                numbers[CommandSet.MaxPressure] = max;
                AddCycle(c);
                Say("press: cycle " + c.OperatingCounter + ", desired " + desired + ", max " + max);
                Send(CommandSet.PressingCompleted, CommandMode.READ, BitConverter.GetBytes(c.OperatingCounter));
                return c.Copy();
            }
        }

        /// <summary>The first set value of the list as class (bits 13-15) and detail (bits 0-12).</summary>
        private ushort Classified((CommandSet value, int cls)[] list, bool flag)
        {
            foreach (var (value, cls) in list)
            {
                int v = GetValue(value);
                if (v != 0)
                    return (ushort)((cls << 13) | (flag ? 1 : v & 0x1FFF));
            }
            return 0;
        }

        /// <summary>
        /// Samples each 0.05 s at half the value: a rise to the maximum, the hold time at it, a
        /// quick drop; at least one zero follows.
        /// </summary>
        private static byte[] Samples(int max, int holdMs)
        {
            int peak = Math.Min(255, Math.Max(1, (max + 1) / 2));
            int rise = Math.Min(120, 40 + max / 10);
            var s = new List<byte> { 0 };
            for (int i = 1; i <= rise; i++)
            {
                double x = (double)i / rise;
                s.Add((byte)Math.Max(1, Math.Round(peak * (0.2 * x + 0.8 * x * x))));
            }
            for (int i = 0; i < holdMs / 50; i++)
                s.Add((byte)peak);
            foreach (int d in new[] { 2, 5, 12 })
                if (peak / d > 0)
                    s.Add((byte)(peak / d));
            return Padded(s.Take(DataLength - 1).ToArray(), DataLength);
        }

        private static DataCurve NewCycle(DateTime at)
        {
            return new DataCurve
            {
                Date = new[] { (byte)(at.Year - 2000), (byte)at.Month, (byte)at.Day },
                Time = new[] { (byte)at.Hour, (byte)at.Minute },
                Data = new byte[DataLength],
            };
        }

        private static byte[] Padded(byte[] a, int length)
        {
            byte[] b = new byte[length];
            if (a != null)
                Array.Copy(a, b, Math.Min(a.Length, length));
            return b;
        }

        private static int SizeConst(string field)
        {
            var a = (MarshalAsAttribute)Attribute.GetCustomAttribute(typeof(DataCurve).GetField(field), typeof(MarshalAsAttribute));
            return a.SizeConst;
        }

        private void Say(string text)
        {
            TextWriter log = Log;
            log?.WriteLine(text);
        }
    }
}
