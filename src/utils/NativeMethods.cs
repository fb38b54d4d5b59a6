using System.Linq;
using System.Runtime.InteropServices;

namespace Config_RFM_RPT3.utils
{
    /// <summary>
    /// SetLastError lets Marshal.GetLastWin32Error report the cause when a call returns zero.
    /// </summary>
    internal static class NativeMethods
    {
        // allocates a new console for the calling process
        [DllImport("kernel32.dll", SetLastError = true)]
        internal static extern int AllocConsole();

        // detaches the calling process from its console
        [DllImport("kernel32.dll", SetLastError = true)]
        internal static extern int FreeConsole();
    }
}
