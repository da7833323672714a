/*
 * Declares a P/Invoke binding to the WinINet function InternetGetCookieExW, which copies cookie
 * data for a URL into a caller-supplied buffer.
 */
namespace Comparers
{
    internal sealed class NativeMethods
    {
        [System.Runtime.InteropServices.DllImport("wininet.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, ExactSpelling = true, EntryPoint = "InternetGetCookieExW", SetLastError = true)]
        [System.Security.SecurityCritical, System.Security.SuppressUnmanagedCodeSecurity]
        internal static extern bool InternetGetCookieExW([System.Runtime.InteropServices.In] string url, [System.Runtime.InteropServices.In] string cookieName, [System.Runtime.InteropServices.Out] System.Text.StringBuilder cookieData, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref uint size, uint flags, System.IntPtr reserved);
    }
}
