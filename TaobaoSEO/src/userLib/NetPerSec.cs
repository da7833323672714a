/*
 * Reports network connectivity through the native InternetGetConnectedState call from wininet.dll,
 * with a wrapper that lets callers pass long values.
 */
using System;
using System.Runtime.InteropServices;//引入这个类，会出现 DllImport 这样的关键字

namespace userLib
{
    public class NetPerSec
    {
        [DllImport("wininet.dll ", EntryPoint = "InternetGetConnectedState")]
        private extern static bool NativeInternetGetConnectedState(out int lpdwFlags, int dwReserved);

        /// <summary>
        /// Narrows dwReserved to int for the native call and widens the returned flags to long; the
        /// return value is the native result as is.
        /// </summary>
        public static bool InternetGetConnectedState(out long lpdwFlags, long dwReserved)
        {
            int flags;
            bool connected = NativeInternetGetConnectedState(out flags, (int)dwReserved);
            lpdwFlags = flags;
            return connected;
        }

        /// <summary>
        /// Returns one of two fixed messages, chosen only by the connectivity result.
        /// </summary>
        public static string GetNetSpeadInfo()
        {
            String TipData = " ";
            long lCode;
            if (InternetGetConnectedState(out lCode, 0))
                TipData = "网络连接正常.";
            else
                TipData = "网络未连接，请检查网络.";
            return TipData;
        }

    }
}
