/*
 * Joins a string list by appending the separator after every item, so ["a","b"] with "," gives
 * "a,b,".
 */
namespace TaobaoSEO.UpdateTitle
{
    using System.Collections.Generic;

    public static class ExtensionClass
    {
        public static string listToJoin(this List<string> lstr, string s)
        {
            string str = "";
            for (int i = 0; i < lstr.Count; i++)
            {
                str = str + lstr[i] + s;
            }
            return str;
        }
    }
}
