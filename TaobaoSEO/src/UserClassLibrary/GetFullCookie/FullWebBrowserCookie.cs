namespace UserClassLibrary.GetFullCookie
{
    /// <summary>
    /// The same browser-cookie reader under the name some callers use: userLib.FullWebBrowserCookie.
    /// </summary>
    public class FullWebBrowserCookie : userLib.FullWebBrowserCookie
    {
    }
}
