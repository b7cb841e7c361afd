namespace App
{
    /// <summary>
    /// The marker bytes of a record frame (see Packet.Frame), the same in files and on the radio
    /// link.
    /// </summary>
    internal static class Markers
    {
        public static byte StartByte()
        {
            return 0xAA;
        }

        public static byte FrameByte()
        {
            return 0x01;
        }

        public static byte EndByte()
        {
            return 0x55;
        }
    }
}
