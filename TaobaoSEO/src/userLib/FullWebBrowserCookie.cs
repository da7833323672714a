using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Text;

namespace userLib
{
    /// <summary>
    /// Reads the browser's (WinINet) cookies for a URL, HttpOnly ones included, as one cookie
    /// header. Where the machine has no such store (no wininet, e.g. Mono on Linux) it finds no
    /// cookie and answers "", so the requests go out without one.
    /// </summary>
    public class FullWebBrowserCookie
    {
        private const uint INTERNET_COOKIE_HTTPONLY = 0x2000;
        private const int ERROR_NO_MORE_ITEMS = 259;

        public static string GetCookieInternal(Uri uri, bool throwIfNoCookie)
        {
            string url = uri.ToString();
            uint size = 0;
            try
            {
                if (Comparers.NativeMethods.InternetGetCookieExW(url, null, null, ref size, INTERNET_COOKIE_HTTPONLY, IntPtr.Zero))
                {
                    size++;
                    StringBuilder cookieData = new StringBuilder((int)size);
                    if (Comparers.NativeMethods.InternetGetCookieExW(url, null, cookieData, ref size, INTERNET_COOKIE_HTTPONLY, IntPtr.Zero))
                    {
                        return cookieData.ToString();
                    }
                }
            }
            catch (DllNotFoundException)
            {
                return "";
            }
            catch (EntryPointNotFoundException)
            {
                return "";
            }
            int error = Marshal.GetLastWin32Error();
            if (throwIfNoCookie || error != ERROR_NO_MORE_ITEMS)
            {
                throw new Win32Exception(error);
            }
            return "";
        }
    }
}
