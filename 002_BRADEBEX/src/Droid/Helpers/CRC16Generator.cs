using System.Text;

namespace BRADEBEX.Droid.Helpers
{
    /// <summary>
    /// CRC-16/ARC (reflected polynomial 0xA001, initial value 0) over the ASCII bytes of a text;
    /// "SH1E3A04$20005#0" gives 32470.
    /// </summary>
    public class CRC16Generator
    {
        private const ushort Polynomial = 0xA001;

        public ushort ComputeChecksum(string text)
        {
            ushort crc = 0;
            foreach (byte b in Encoding.ASCII.GetBytes(text))
            {
                crc ^= b;
                for (int bit = 0; bit < 8; bit++)
                    crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ Polynomial) : (ushort)(crc >> 1);
            }
            return crc;
        }
    }
}
