using System;

namespace Config_RFM_RPT3.utils
{
    static class ByteUtils
    {
        // Esadecimale maiuscolo senza separatori, es. "1A2B3C4D"
        public static string ByteToHexWithoutSpace(byte[] data)
        {
            return BitConverter.ToString(data).Replace("-", "");
        }
    }
}
