using System;
using System.Runtime.InteropServices;

namespace CompactPumpe
{
    /// <summary>
    /// One stored pressing cycle as the tool keeps it: a 256-byte record, sent in 64 parts of 4
    /// bytes and read with Marshal.PtrToStructure. Numbers are little-endian.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DataCurve
    {
        public const int Size = 256;

        public uint OperatingCounter;
        /// <summary>Year - 2000, month, day.</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] Date;
        /// <summary>Hour, minute.</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] Time;
        /// <summary>Samples before the first one kept, in 0.05 s.</summary>
        public ushort StartCount;
        public ushort DesiredPressure;
        public ushort MaxPressure;
        /// <summary>In ms.</summary>
        public ushort HoldTime;
        /// <summary>Class in bits 13-15 (WarningClass), detail in bits 0-12.</summary>
        public ushort Warnings;
        /// <summary>Class in bits 13-15 (ErrorClass), detail in bits 0-12.</summary>
        public ushort Errors;
        /// <summary>Times CORR_FACTOR_MULTIPLIER; the top bit marks a current-process curve.</summary>
        public uint CorrFactor;
        /// <summary>In seconds.</summary>
        public uint OperatingHours;
        /// <summary>In 0.1 V.</summary>
        public ushort BatteryVoltage;
        /// <summary>In degrees Celsius.</summary>
        public ushort BoardTemperature;
        /// <summary>One sample each 0.05 s, in half a bar.</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 223)]
        public byte[] Data;

        public DataCurve Copy()
        {
            DataCurve c = this;
            c.Date = (byte[])Date?.Clone();
            c.Time = (byte[])Time?.Clone();
            c.Data = (byte[])Data?.Clone();
            return c;
        }
    }

    /// <summary>Class bits (13-15) of DataCurve.Warnings.</summary>
    public enum WarningClass
    {
        SYSTEM_WARNING = 1,
        HARDWARE_WARNING = 2,
        AKKU_WARNING = 4,
    }

    /// <summary>Class bits (13-15) of DataCurve.Errors.</summary>
    public enum ErrorClass
    {
        AKKU_ERROR = 1,
        HARDWARE_ERROR = 2,
        SYSTEM_ERROR = 4,
    }
}

namespace CompactPumpe
{
    /// <summary>Bits of the SystemError value and of a system error's detail.</summary>
    [Flags]
    public enum SystemErrors
    {
        Control_time_overrun = 0x01,
        Pressure_error = 0x02,
    }

    /// <summary>Bits of the AkkuError value and of a battery error's detail.</summary>
    [Flags]
    public enum AkkuErrors
    {
        Akku_siganl_error = 0x01,
        Voltage_underrun = 0x02,
    }

    /// <summary>Bits of the HardwareError value and of a hardware error's detail.</summary>
    [Flags]
    public enum HardwareErrors
    {
        ADC_Error = 0x01,
        Connection_loss = 0x02,
        Current_overrun = 0x04,
        Main_supply_transistor = 0x08,
        Overheat = 0x10,
        Power_stage_error = 0x20,
        Pressure_sensor_error = 0x40,
        ValveControl = 0x80,
    }
}
