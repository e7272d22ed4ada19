using CompactPumpe;

namespace func_lib_VB
{
    /// <summary>
    /// Bit helpers for the 16-bit flag words, e.g. Form1.DeviceInit.
    /// </summary>
    public class Functions
    {
        private Form1 form;

        public Functions(Form1 form)
        {
            this.form = form;
        }

        /// <summary>
        /// True if all bits of mask are set in value: 0x0014 with mask 0x0004 is true.
        /// </summary>
        public bool CheckBitSetUInt16(ushort value, ushort mask)
        {
            return (value & mask) == mask;
        }

        /// <summary>
        /// Returns value with the bits of mask set: 0x0001 with mask 0x0004 gives 0x0005.
        /// </summary>
        public ushort BitSetUInt16(ushort value, ushort mask)
        {
            return (ushort)(value | mask);
        }
    }
}
