using System;
using CompactPumpe;
using UsbLibrary;

namespace Communication
{
    /// <summary>
    /// One frame is one 64-byte HID report:
    ///   byte 0      command (CommandSet)
    ///   byte 1      mode (CommandMode): a read and its answer, a write, or WRITE_SUCCESS
    ///   byte 2      payload length n (0..61)
    ///   byte 3..63  payload, numbers little-endian; the rest is zero
    /// A read request carries no payload, or the request's arguments (curve index, date).
    /// A write carries the value; the tool answers WRITE_SUCCESS with the value it holds.
    /// Numeric answers are 4 bytes (Int32); text parts are 6 ASCII bytes.
    /// </summary>
    public class Communication
    {
        public const int FrameLength = 64;
        public const int PayloadOffset = 3;

        private UsbHidPort usb;

        public Communication(UsbHidPort usb)
        {
            this.usb = usb;
        }

        public static byte[] BuildFrame(CommandSet command, CommandMode mode, byte[] payload)
        {
            byte[] frame = new byte[FrameLength];
            frame[0] = (byte)command;
            frame[1] = (byte)mode;
            int n = payload == null ? 0 : Math.Min(payload.Length, FrameLength - PayloadOffset);
            frame[2] = (byte)n;
            if (n > 0)
                Array.Copy(payload, 0, frame, PayloadOffset, n);
            return frame;
        }

        public void SendFrame(CommandSet command, bool write, byte[] payload)
        {
            usb.SendData(BuildFrame(command, write ? CommandMode.WRITE : CommandMode.READ, payload));
        }

        public void SendFrame(CommandSet command, bool write)
        {
            SendFrame(command, write, (byte[])null);
        }

        public void SendFrame(int command, bool write)
        {
            SendFrame((CommandSet)command, write);
        }

        public void SendFrame(CommandSet command, bool write, int value)
        {
            SendFrame(command, write, BitConverter.GetBytes(value));
        }

        public void SendFrame(CommandSet command, bool write, short value)
        {
            SendFrame(command, write, BitConverter.GetBytes(value));
        }

        public void SendFrame(CommandSet command, bool write, byte value)
        {
            SendFrame(command, write, new byte[] { value });
        }

        public Packet ReceiveFrame(byte[] frame)
        {
            // A HID report may come with its report id in front: the frame is the last 64 bytes.
            int start = frame.Length - FrameLength;
            if (start < 0)
                throw new ArgumentException("Frame too short");
            Packet p = new Packet();
            p.command = (CommandSet)frame[start];
            p.mode = (CommandMode)frame[start + 1];
            int n = Math.Min((int)frame[start + 2], FrameLength - PayloadOffset);
            p.byteData = new byte[FrameLength - PayloadOffset];
            Array.Copy(frame, start + PayloadOffset, p.byteData, 0, p.byteData.Length);
            p.data = n >= 4 ? BitConverter.ToInt32(p.byteData, 0)
                   : n >= 2 ? BitConverter.ToInt16(p.byteData, 0)
                   : n == 1 ? p.byteData[0] : 0;
            return p;
        }
    }
}

namespace CompactPumpe
{
    /// <summary>A received frame: its command and mode, the payload area, and the payload as a number.</summary>
    public class Packet
    {
        public CommandSet command;
        public CommandMode mode;
        public byte[] byteData;
        public int data;
    }

    /// <summary>A queued frame: its command, its payload and whether it writes.</summary>
    public class WriteValue
    {
        public CommandSet set;
        public byte[] value;
        public bool write;

        public WriteValue(CommandSet set, byte[] value, bool write)
        {
            this.set = set;
            this.value = value;
            this.write = write;
        }

        public WriteValue(CommandSet set, int value, bool write) : this(set, BitConverter.GetBytes(value), write) { }
        public WriteValue(CommandSet set, uint value, bool write) : this(set, BitConverter.GetBytes(value), write) { }
        public WriteValue(CommandSet set, short value, bool write) : this(set, BitConverter.GetBytes(value), write) { }
        public WriteValue(CommandSet set, ushort value, bool write) : this(set, BitConverter.GetBytes(value), write) { }
        public WriteValue(CommandSet set, byte value, bool write) : this(set, new byte[] { value }, write) { }
    }
}
