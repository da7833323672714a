/*
 * Defines, as an int-backed enum, the show-state values taken by the Win32 ShowWindow function,
 * with several names sharing one value.
 */
using System.Web.Services;
using System.Security.Principal;
using Microsoft.Win32;
using HtmlAgilityPack;

namespace TaobaoSEO.business
{
    public enum ShowCommands:int
    {
        SW_HIDE = 0,
        SW_SHOWNORMAL = 1,
        /// <summary>
        /// SW_NORMAL and SW_SHOWNORMAL share 1, SW_MAXIMIZE and SW_SHOWMAXIMIZED share 3, and
        /// SW_MAX repeats the largest value, 11.
        /// </summary>
        SW_NORMAL = 1,
        SW_SHOWMINIMIZED = 2,
        SW_SHOWMAXIMIZED = 3,
        SW_MAXIMIZE = 3,
        SW_SHOWNOACTIVATE = 4,
        SW_SHOW = 5,
        SW_MINIMIZE = 6,
        SW_SHOWMINNOACTIVE = 7,
        SW_SHOWNA = 8,
        SW_RESTORE = 9,
        SW_SHOWDEFAULT = 10,
        SW_FORCEMINIMIZE = 11,
        SW_MAX = 11
    }
}
