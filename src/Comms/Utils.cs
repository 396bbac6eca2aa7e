namespace UIConfigurator.Comms
{
    public static class Utils
    {
        /// <summary>
        /// One byte's step of the Modbus CRC-16 (reflected polynomial 0xA001).
        /// </summary>
        public static void UpdateCrc(ref ushort crc, byte data)
        {
            crc ^= data;
            for (int i = 0; i < 8; i++)
            {
                crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
            }
        }

        /// <summary>
        /// Modbus CRC-16 of the first len bytes, starting from 0xFFFF.
        /// </summary>
        public static ushort ModbusCrc(byte[] data, ushort len)
        {
            ushort crc = 0xFFFF;
            for (int i = 0; i < len; i++)
            {
                UpdateCrc(ref crc, data[i]);
            }
            return crc;
        }
    }
}
