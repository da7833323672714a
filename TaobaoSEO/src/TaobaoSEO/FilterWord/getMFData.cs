using System;
using System.Data;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using userLib;
using ZalroLio.Common;

namespace TaobaoSEO.FilterWord
{
    /// <summary>
    /// The hot keywords of one category from 魔方 (mofang.taobao.com), the category counterpart of
    /// business.getTCData. GET http://mofang.taobao.com/s/proxy/query/1201/cid:&lt;catId&gt;/tid:&lt;days&gt;
    /// with the 魔方 cookie (UserSession.Cookiestr); the answer is a list of records
    /// {"word":..,"sscs":..,"ssrs":..,"djcs":..,"scdjb":..,"djl":..,"zhl":..,"cjbs":..,"ztc":..}
    /// whose rates are fractions. Returns the Mf_* table, or null when nothing could be read.
    /// </summary>
    public static class getMFData
    {
        public static DataTable getData(string catId, string period)
        {
            // Only "昨天" or "1" asks for one day; any other value, null included, asks for 7 days.
            string days = (period == "昨天" || period == "1") ? "1" : "7";
            string url = "http://mofang.taobao.com/s/proxy/query/1201/cid:" + HttpUtility.UrlEncode(catId ?? "") + "/tid:" + days;
            string html;
            try
            {
                html = SeoCommon.GetHtml_GET(url, UserSession.Cookiestr, Encoding.UTF8);
            }
            catch
            {
                // A failed request returns null, the same as an empty answer, so callers cannot
                // tell the two apart.
                return null;
            }
            return Parse(html);
        }

        public static DataTable Parse(string html)
        {
            if (string.IsNullOrEmpty(html) || html.Trim() == "[[[]]]")
                return null;
            DataTable dt = new DataTable();
            dt.Columns.Add("Mf_ID", typeof(int));
            dt.Columns.Add("Mf_GJC", typeof(string));
            dt.Columns.Add("Mf_SsRs", typeof(int));
            dt.Columns.Add("Mf_SsCs", typeof(int));
            dt.Columns.Add("Mf_DjTimes", typeof(int));
            dt.Columns.Add("Mf_SCDJTimes", typeof(decimal));
            dt.Columns.Add("Mf_Djl", typeof(decimal));
            dt.Columns.Add("Mf_ZHL", typeof(decimal));
            dt.Columns.Add("Mf_Cjs", typeof(int));
            dt.Columns.Add("Mf_ZTC", typeof(decimal));
            // Matches innermost brace pairs only, so a record whose values hold { or } is split or
            // skipped.
            foreach (Match record in Regex.Matches(html, "\\{[^{}]*\\}"))
            {
                string word = Field(record.Value, "word");
                // Records without a word are dropped and use no ID, so Mf_ID stays 1, 2, 3… over
                // kept rows.
                if (word == "")
                    continue;
                DataRow row = dt.NewRow();
                row["Mf_ID"] = dt.Rows.Count + 1;
                row["Mf_GJC"] = word;
                row["Mf_SsRs"] = ConvertHelper.GetInteger(Field(record.Value, "ssrs"));
                row["Mf_SsCs"] = ConvertHelper.GetInteger(Field(record.Value, "sscs"));
                row["Mf_DjTimes"] = ConvertHelper.GetInteger(Field(record.Value, "djcs"));
                // Rates come as fractions and are stored as percentages, e.g. 0.0456 becomes 4.56.
                row["Mf_SCDJTimes"] = Math.Round(ConvertHelper.GetDouble(Field(record.Value, "scdjb")) * 100.0, 2);
                row["Mf_Djl"] = Math.Round(ConvertHelper.GetDouble(Field(record.Value, "djl")) * 100.0, 2);
                row["Mf_ZHL"] = Math.Round(ConvertHelper.GetDouble(Field(record.Value, "zhl")) * 100.0, 2);
                row["Mf_Cjs"] = ConvertHelper.GetInteger(Field(record.Value, "cjbs"));
                // ztc is not scaled, only rounded.
                row["Mf_ZTC"] = Math.Round(ConvertHelper.GetDouble(Field(record.Value, "ztc")), 2);
                dt.Rows.Add(row);
            }
            // An answer with no usable record gives null, not an empty table.
            return dt.Rows.Count == 0 ? null : dt;
        }

        private static string Field(string record, string name)
        {
            // The value ends at the first quote, comma or closing brace, so a word holding a comma
            // is cut there.
            Match m = Regex.Match(record, "\"" + name + "\"\\s*:\\s*\"?([^\",}]*)\"?");
            return m.Success ? Regex.Unescape(m.Groups[1].Value).Trim() : "";
        }
    }
}
