/*
 * Converts loosely typed values such as database cells into strings, numbers, booleans and dates
 * without throwing. GetString turns null and DBNull into an empty string, and the other getters
 * build on it, passing the text to a private TryParse wrapper that falls back to the type's
 * default when the text does not parse.
 */
using System;

namespace userLib
{
    /// <summary>
    /// 类型转换辅助类
    /// </summary>
   public class ConvertHelper1
    {
       public ConvertHelper1()
        {

        }

        #region 取得各类型对应的值

        public static string GetString(object obj)
        {
            // Both null and DBNull.Value give "", so a missing cell reads as empty text.
            return ((obj != DBNull.Value) && (obj != null)) ? obj.ToString() : "";
        }

        public static int GetInteger(object obj)
        {
            // Text that does not parse gives 0, and so does the empty string from a null cell;
            // "12.5" also gives 0 because int parsing rejects a fraction.
            return ParseInt(GetString(obj));
        }
        public static long GetLong(object obj)
        {
            return ParseLong(GetString(obj));
        }
        public static double GetDouble(object obj)
        {
            return ParseDouble(GetString(obj));
        }
        /// <summary>
        /// The first number in a count text, thousands separators removed: "1,234件" gives 1234,
        /// "35000.5" gives 35000.5, and text without a number gives 0.
        /// </summary>
        public static double GetCount(string text)
        {
            // The sign is not part of the match, so "-5" gives 5; with two dots, "1.2.3" gives
            // 1.2.
            return GetDouble(System.Text.RegularExpressions.Regex.Match((text ?? "").Replace(",", ""), @"\d+(\.\d+)?").Value);
        }
        public static Decimal GetDecimal(object obj)
        {
            return ParseDecimal(GetString(obj));
        }
        public static bool GetBoolean(object obj)
        {
            // Only the text "true", in any letter case, gives true; "1", "yes" and everything else
            // give false.
            return ((obj != DBNull.Value) && (obj != null)) ? (GetString(obj).ToLower() == "true") : false;
        }
      
    
        public static string GetDateTimeString(object obj,string sFormat)
        {
            // sFormat is a DateTime.ToString format such as "yyyy-MM-dd HH:mm"; input that does
            // not parse is formatted as DateTime.MinValue.
            return  GetDateTime(obj).ToString(sFormat);
        }
     
        
        /// <summary>
        /// 获取格式如:YYYY-MM-dd的日期
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static string GetShortDateString(object obj)
        {
            return GetDateTimeString(obj, "yyyy-MM-dd");
        }
        /// <summary>
        /// 获取日期
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static DateTime GetDateTime(object obj)
        {
           DateTime dt;
           // If parsing fails, dt keeps DateTime.MinValue, so GetShortDateString then returns
           // "0001-01-01" rather than an empty string.
           DateTime.TryParse(GetString(obj),out dt);
           return dt;
        }  
        #endregion

        private static int ParseInt(string value)
        {
            int result;
            // TryParse leaves result at 0 on failure, and that 0 is what the numeric getters
            // return for bad text.
            int.TryParse(value, out result);
            return result;
        }

        private static long ParseLong(string value)
        {
            long result;
            long.TryParse(value, out result);
            return result;
        }

        private static double ParseDouble(string value)
        {
            double result;
            double.TryParse(value, out result);
            return result;
        }

        private static decimal ParseDecimal(string value)
        {
            decimal result;
            decimal.TryParse(value, out result);
            return result;
        }
    }
}
