// Stand-in for the pump tool (the device) that CompactPumpe talks to over USB HID. The
// program's UsbHidPort stand-in (stubs/UsbLibrary) reaches it over loopback TCP.
//
//   mono PumpStub.exe <pumpfile> <port>      e.g.  mono PumpStub.exe sample.pump 5750
//
// It listens on 127.0.0.1:<port> (the program's App.config "PumpAddress" must point there),
// sends VendorId and ProductId (two little-endian ushorts) to each connection, then answers
// every 64-byte frame from the pump file's values and from what the program wrote.
// Console: "press" records a cycle and sends PressingCompleted; "set <line>" applies one
// pump-file line (e.g. "set AkkuError = 2"); "quit" or end of input unplugs it and exits
// (so when started in the background keep its input open, e.g. `sleep infinity | mono ...`).
//
// Pump file: plain text, one entry a line, '#' starts a comment (outside quotes).
//   Name = number        a numeric value by its CommandSet name (or command number), decimal
//                        or 0x hex, e.g.  SerialNumber = 250417   ConfigFlags = 0x86
//   Name = "text"        a text part (6 ASCII characters, space-padded): FirmwareVendor,
//                        FirmwareVersion, DeviceType1/2, DeviceExtName1/2, DeviceExtName11..14,
//                        DeviceExtNumber1..4, e.g.  DeviceType1 = "CP20"
//   VendorId = 0x0483    ProductId = 0x5750     the ids sent on connecting
//   Clock = yyyy-MM-dd HH:mm:ss                 the pump's clock (else the host's); Date and
//                                               Time read and set this clock
//   cycle yyyy-MM-dd HH:mm counter=N [desired=N] [max=N] [hold=ms] [warnings=N] [errors=N]
//         [voltage=0.1V] [temp=C] [corr=N] [hours=s] [start=N] [samples=b,b,...]
//                        one recorded cycle (the DataCurve fields: OperatingCounter, Date/Time,
//                        DesiredPressure, MaxPressure, HoldTime, Warnings, Errors,
//                        BatteryVoltage, BoardTemperature, CorrFactor, OperatingHours,
//                        StartCount, Data); samples are bytes, one each 0.05 s, at half the
//                        value (150 = 300 bar), at most 223, no spaces in the list.
// Values not in the file answer 0 until the program writes them.
using System;

namespace PumpStub
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 2 || !int.TryParse(args[1], out int port))
            {
                Console.Error.WriteLine("usage: PumpStub.exe <pumpfile> <port>");
                return 2;
            }
            Pump pump;
            try
            {
                pump = new Pump(args[0]);
            }
            catch (Exception e) when (e is FormatException || e is System.IO.IOException || e is UnauthorizedAccessException)
            {
                Console.Error.WriteLine(e.Message);
                return 1;
            }
            pump.Log = Console.Out;
            pump.Start(port);
            Console.WriteLine("pump {0:X4}:{1:X4} on 127.0.0.1:{2}; commands: press, set Name = value, quit",
                pump.VendorId, pump.ProductId, pump.Port);

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                line = line.Trim();
                if (line == "quit")
                    break;
                if (line == "press")
                    pump.Press();
                else if (line.StartsWith("set "))
                {
                    try
                    {
                        pump.Apply(line.Substring(4));
                    }
                    catch (FormatException e)
                    {
                        Console.WriteLine(e.Message);
                    }
                }
                else if (line.Length > 0)
                    Console.WriteLine("commands: press, set Name = value, quit");
            }
            pump.Stop();
            return 0;
        }
    }
}
