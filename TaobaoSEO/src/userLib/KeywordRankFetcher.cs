/*
 * Pulls per-keyword search traffic figures for one item from a remote report API and turns them
 * into a typed list or into a keyword-by-date table of click counts. Each public method builds a
 * query URL with the item number, a date, a page offset and the caller's session value. It
 * downloads pages through LzGjc_GetHtmlString, ten records at a time, and cuts fields out of the
 * JSON text by string splitting. ParseInt and ConvertStringDateTime turn text into numbers and
 * dates, using 0 and the default DateTime when parsing fails.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using HtmlAgilityPack;
using System.Net;
using System.Data;

namespace userLib
{
    /// <summary>
    /// Stateless helper class: every member is static and no fields are kept between calls, apart
    /// from the process-wide connection limit set on each download.
    /// </summary>
    public class KeywordRankFetcher
    {

        /// <summary>
        /// 流量精灵词
        /// </summary>
        public static List<KeywordReportItem> List_LzGjc(string bbNum, string time, string strCookie)
        {
            // Collects one KeywordReportItem per record found for the single date in time; stays
            // empty if the first response lacks the expected markers.
            List<KeywordReportItem> list = new List<KeywordReportItem>();
            string offset = "0";
            // The first request uses offset 0 and limit 10; the result tells how many records
            // exist in total, which decides whether more pages are needed.
            string strUrl = "http://api.linezing.com/=/view/standard/search/itemkey?date=" + time + "&limit=10&order=avg_search_rank&sort=desc&offset=" + offset + "&item=" + bbNum + "&_s=" + strCookie + "&_c=OR.C%5B106%5D";
            string strHtml = LzGjc_GetHtmlString(strUrl);
            // An empty body, or error text returned by LzGjc_GetHtmlString, fails this check, and
            // the method then returns the empty list.
            if (strHtml != "" && strHtml.IndexOf("\"total\":") > -1 && strHtml.IndexOf("\"query\":") > -1)
            {
                // Index 2 takes the text after the second occurrence of "total":, so the count
                // read is the second total in the response.
                string t = strHtml.Split(new string[] { "\"total\":" }, StringSplitOptions.None)[2];
                // The count runs up to the closing }}; for example, text 37}} gives 37, and
                // unparseable text gives 0, which takes the single-page branch.
                int total = ParseInt(t.Substring(0, t.IndexOf("}}")));
                // With ten records or fewer, the page already downloaded holds them all, so it is
                // parsed without another request.
                if (total <= 10)
                {
                    // Splitting on },{ yields one chunk per record; the first and last chunks also
                    // carry the surrounding envelope text.
                    string[] strs = strHtml.Split(new string[] { "},{" }, StringSplitOptions.None);
                    foreach (var item in strs)
                    {
                        KeywordReportItem dr = new KeywordReportItem();
                        string i = item;
                        // Any chunk that lacks a key makes Split(...)[1] throw; with no catch
                        // here, the exception reaches the caller.
                        string s = i.Split(new string[] { "\"query\"" }, StringSplitOptions.None)[1];
                        // Keyword is the text between the first quote after "query" and the first
                        // ", sequence; for :"shoes","x" the quote sits at 1 and ", at 7, giving
                        // shoes.
                        dr.Keyword = s.Substring(s.IndexOf("\"") + 1, s.IndexOf("\",") - (s.IndexOf("\"") + 1));
                        // Each numeric field below is read from just after its key up to the next
                        // comma and is stored as text, not converted.
                        string ea = i.Split(new string[] { "\"avg_search_rank\":" }, StringSplitOptions.None)[1];
                        dr.avg_search_rank = ea.Substring(0, ea.IndexOf(","));
                        string id = i.Split(new string[] { "\"impression\":" }, StringSplitOptions.None)[1];
                        dr.impression = id.Substring(0, id.IndexOf(","));
                        string c = i.Split(new string[] { "\"click\":" }, StringSplitOptions.None)[1];
                        dr.click = c.Substring(0, c.IndexOf(","));
                        string cr = i.Split(new string[] { "\"click_rate\":" }, StringSplitOptions.None)[1];
                        dr.click_rate = cr.Substring(0, cr.IndexOf(","));
                        string lp = i.Split(new string[] { "\"landing_pv\":" }, StringSplitOptions.None)[1];
                        dr.landing_pv = lp.Substring(0, lp.IndexOf(","));
                        string uv = i.Split(new string[] { "\"uv\":" }, StringSplitOptions.None)[1];
                        dr.UniqueVisitors = uv.Substring(0, uv.IndexOf(","));
                        // avg_session_pv may be followed by }], instead of a comma, so the value
                        // is cut there when present; otherwise the whole rest of the chunk is
                        // kept.
                        string sp = i.Split(new string[] { "\"avg_session_pv\":" }, StringSplitOptions.None)[1];
                        if (sp.IndexOf("}],") > -1)
                            dr.avg_session_pv = sp.Substring(0, sp.IndexOf("}],"));
                        else
                            dr.avg_session_pv = sp;

                        // Fields are located by key text, not by position, so the order of the
                        // split calls does not need to match the order in the response.
                        string bkr = i.Split(new string[] { "\"bounce_rate\":" }, StringSplitOptions.None)[1];
                        dr.bounce_rate = bkr.Substring(0, bkr.IndexOf(","));
                        string wn = i.Split(new string[] { "\"direct_alipay_winner_num\":" }, StringSplitOptions.None)[1];
                        dr.direct_alipay_winner_num = wn.Substring(0, wn.IndexOf(","));
                        string an = i.Split(new string[] { "\"direct_alipay_auction_num\":" }, StringSplitOptions.None)[1];
                        dr.direct_alipay_auction_num = an.Substring(0, an.IndexOf(","));
                        string at = i.Split(new string[] { "\"direct_alipay_trade_amt\":" }, StringSplitOptions.None)[1];
                        dr.direct_alipay_trade_amt = at.Substring(0, at.IndexOf(","));
                        string vert = i.Split(new string[] { "\"direct_alipay_convert\":" }, StringSplitOptions.None)[1];
                        dr.direct_alipay_convert = vert.Substring(0, vert.IndexOf(","));
                        list.Add(dr);
                    }
                }
                else
                {
                    // Page count is total divided by ten, rounded up: 23 gives 2 with remainder 3,
                    // so 3 pages at offsets 0, 10 and 20.
                    int n = total / 10;
                    int yu=total%10;
                    if(yu>0)
                        n++;
                    // The first page is requested again here at offset 0, so the earlier response
                    // is not reused on this path.
                    for (int pagenum = 0; pagenum < n; pagenum++)
                    {
                        offset = (pagenum*10).ToString();
                        strUrl = "http://api.linezing.com/=/view/standard/search/itemkey?date=" + time + "&limit=10&order=avg_search_rank&sort=desc&offset=" + offset + "&item=" + bbNum + "&_s=" + strCookie + "&_c=OR.C%5B106%5D";
                        strHtml = LzGjc_GetHtmlString(strUrl);
                        // A page that fails the marker check is skipped silently and the loop
                        // moves on to the next offset.
                        if (strHtml != "" && strHtml.IndexOf("\"total\":") > -1 && strHtml.IndexOf("\"query\":") > -1)
                        {
                            // Record parsing here matches the single-page branch above, field by
                            // field.
                            string[] strs = strHtml.Split(new string[] { "},{" }, StringSplitOptions.None);
                            foreach (var item in strs)
                            {
                                KeywordReportItem dr = new KeywordReportItem();
                                string i = item;
                                string s = i.Split(new string[] { "\"query\"" }, StringSplitOptions.None)[1];
                                dr.Keyword = s.Substring(s.IndexOf("\"") + 1, s.IndexOf("\",") - (s.IndexOf("\"") + 1));
                                string ea = i.Split(new string[] { "\"avg_search_rank\":" }, StringSplitOptions.None)[1];
                                dr.avg_search_rank = ea.Substring(0, ea.IndexOf(","));
                                string id = i.Split(new string[] { "\"impression\":" }, StringSplitOptions.None)[1];
                                dr.impression = id.Substring(0, id.IndexOf(","));
                                string c = i.Split(new string[] { "\"click\":" }, StringSplitOptions.None)[1];
                                dr.click = c.Substring(0, c.IndexOf(","));
                                string cr = i.Split(new string[] { "\"click_rate\":" }, StringSplitOptions.None)[1];
                                dr.click_rate = cr.Substring(0, cr.IndexOf(","));
                                string lp = i.Split(new string[] { "\"landing_pv\":" }, StringSplitOptions.None)[1];
                                dr.landing_pv = lp.Substring(0, lp.IndexOf(","));
                                string uv = i.Split(new string[] { "\"uv\":" }, StringSplitOptions.None)[1];
                                dr.UniqueVisitors = uv.Substring(0, uv.IndexOf(","));
                                string sp = i.Split(new string[] { "\"avg_session_pv\":" }, StringSplitOptions.None)[1];
                                if (sp.IndexOf("}],") > -1)
                                    dr.avg_session_pv = sp.Substring(0, sp.IndexOf("}],"));
                                else
                                    dr.avg_session_pv = sp;

                                string bkr = i.Split(new string[] { "\"bounce_rate\":" }, StringSplitOptions.None)[1];
                                dr.bounce_rate = bkr.Substring(0, bkr.IndexOf(","));
                                string wn = i.Split(new string[] { "\"direct_alipay_winner_num\":" }, StringSplitOptions.None)[1];
                                dr.direct_alipay_winner_num = wn.Substring(0, wn.IndexOf(","));
                                string an = i.Split(new string[] { "\"direct_alipay_auction_num\":" }, StringSplitOptions.None)[1];
                                dr.direct_alipay_auction_num = an.Substring(0, an.IndexOf(","));
                                string at = i.Split(new string[] { "\"direct_alipay_trade_amt\":" }, StringSplitOptions.None)[1];
                                dr.direct_alipay_trade_amt = at.Substring(0, at.IndexOf(","));
                                string vert = i.Split(new string[] { "\"direct_alipay_convert\":" }, StringSplitOptions.None)[1];
                                dr.direct_alipay_convert = vert.Substring(0, vert.IndexOf(","));
                                list.Add(dr);
                            }
                        }     
                    }
                }
            }
            // Records are returned in the order the pages arrived, which follows the order
            // parameter in the URL.
            return list;
        }



        /// <summary>
        /// 流量精灵词
        /// </summary>
        public static DataTable table_LzGjc(string bbNum,string strStart,string strEnd, string strCookie)
        {
            // Stays null only if an exception occurs before the table is created; otherwise the
            // partly or fully built table is returned.
            DataTable tableAll = null;
            try
            {                
                // days is the absolute whole-day gap between the two dates, so the order of
                // strStart and strEnd does not change the column count.
                TimeSpan dateOne = new TimeSpan(ConvertStringDateTime(strStart).Ticks);
                TimeSpan dateTwo = new TimeSpan(ConvertStringDateTime(strEnd).Ticks);
                TimeSpan dateResult = dateOne.Subtract(dateTwo);
                TimeSpan dateResultAbs = dateResult.Duration();
                int days = dateResultAbs.Days;
                // Columns always run forward from strStart; if strEnd is earlier, the range still
                // covers strStart plus days, not the span back to strEnd.
                DateTime startTime = ConvertStringDateTime(strStart);
                string offset = "0";
                // Result table: the keyword column 关键词 plus one text column per date in yyyy-MM-dd
                // form; a three-day gap gives four date columns, start+0 to start+3.
                tableAll = new DataTable();
                tableAll.Columns.Add("关键词", typeof(string));
                // The inclusive bound adds one column for the start date itself, so equal dates
                // give one date column.
                for (int n = 0; n <= days; n++)
                {
                    string time = startTime.AddDays(n).ToString("yyyy-MM-dd");
                    tableAll.Columns.Add(time, typeof(string));
                }

                // Working table with the same layout that collects every keyword seen; it later
                // gains a total column used for ranking.
                DataTable tableTotal = new DataTable();
                tableTotal.Columns.Add("关键词", typeof(string));
                for (int n = 0; n <= days; n++)
                {
                    string time = startTime.AddDays(n).ToString("yyyy-MM-dd");
                    tableTotal.Columns.Add(time, typeof(string));
                }

                // Maps each keyword to its row index in tableTotal; rows are only appended, never
                // removed, so stored indices stay valid.
                Dictionary<string, int> dicKey = new Dictionary<string, int>();
                for (int n = 0; n <= days; n++)
                {
                    string time = startTime.AddDays(n).ToString("yyyy-MM-dd");
                    offset = "0";
                    // Requests are ordered by click count, and only the click field of each record
                    // is read.
                    string strUrl = "http://api.linezing.com/=/view/standard/search/itemkey?date=" + time + "&limit=10&order=click&sort=desc&&offset=" + offset + "&item=" + bbNum + "&_s=" + strCookie + "&_c=OR.C%5B106%5D";
                    string strHtml = LzGjc_GetHtmlString(strUrl);
                    if (strHtml != "" && strHtml.IndexOf("\"total\":") > -1 && strHtml.IndexOf("\"query\":") > -1)
                    {
                        // Same total extraction as List_LzGjc: the number after the second
                        // "total": up to }}.
                        string t = strHtml.Split(new string[] { "\"total\":" }, StringSplitOptions.None)[2];
                        int total = ParseInt(t.Substring(0, t.IndexOf("}}")));
                        // Ten records or fewer are parsed from the response already in hand;
                        // otherwise every page is requested again from offset 0.
                        if (total <= 10)
                        {          
                            // A chunk missing "query" or "click" throws; the catch below ends the
                            // whole method, returning tableAll still without rows.
                            string[] strs = strHtml.Split(new string[] { "},{" }, StringSplitOptions.None);
                            foreach (var item in strs)
                            {
                                KeywordReportItem dr = new KeywordReportItem();
                                string i = item;
                                string s = i.Split(new string[] { "\"query\"" }, StringSplitOptions.None)[1];
                                dr.Keyword = s.Substring(s.IndexOf("\"") + 1, s.IndexOf("\",") - (s.IndexOf("\"") + 1));                             
                                string c = i.Split(new string[] { "\"click\":" }, StringSplitOptions.None)[1];
                                dr.click = c.Substring(0, c.IndexOf(","));
                                //给新表赋值
                                if (dicKey.ContainsKey(dr.Keyword))
                                {
                                    // A keyword already seen on another date gets its click count
                                    // written into this date's column; a repeat on the same date
                                    // overwrites the earlier value.
                                    int index = dicKey[dr.Keyword];
                                    tableTotal.Rows[index][time] = dr.click;
                                }
                                else
                                {
                                    // A new keyword gets a row whose other date cells stay DBNull
                                    // until that keyword appears on those dates.
                                    DataRow rowNew = tableTotal.NewRow();
                                    rowNew[0] = dr.Keyword;
                                    rowNew[time] = dr.click;
                                    tableTotal.Rows.Add(rowNew);
                                    // The new row is the last one, so its index is Count - 1.
                                    dicKey.Add(dr.Keyword, tableTotal.Rows.Count - 1);
                                }
                            }
                        }
                        else
                        {
                            // Page count is total over ten, rounded up, as in List_LzGjc: 15
                            // records give 2 pages, offsets 0 and 10.
                            int o = total / 10;
                            int yu = total % 10;
                            if (yu > 0)
                                o++;
                            // Each page is parsed and merged into tableTotal exactly as in the
                            // single-page branch.
                            for (int pagenum = 0; pagenum < o; pagenum++)
                            {                               
                                offset = (pagenum * 10).ToString();
                                strUrl = "http://api.linezing.com/=/view/standard/search/itemkey?date=" + time + "&limit=10&order=click&sort=desc&&offset=" + offset + "&item=" + bbNum + "&_s=" + strCookie + "&_c=OR.C%5B106%5D";
                                strHtml = LzGjc_GetHtmlString(strUrl);
                                if (strHtml != "" && strHtml.IndexOf("\"total\":") > -1 && strHtml.IndexOf("\"query\":") > -1)
                                {
                                    string[] strs = strHtml.Split(new string[] { "},{" }, StringSplitOptions.None);
                                    foreach (var item in strs)
                                    {
                                        KeywordReportItem dr = new KeywordReportItem();
                                        string i = item;
                                        string s = i.Split(new string[] { "\"query\"" }, StringSplitOptions.None)[1];
                                        dr.Keyword = s.Substring(s.IndexOf("\"") + 1, s.IndexOf("\",") - (s.IndexOf("\"") + 1));
                                        string c = i.Split(new string[] { "\"click\":" }, StringSplitOptions.None)[1];
                                        dr.click = c.Substring(0, c.IndexOf(","));                                       
                                        //给新表赋值
                                        if (dicKey.ContainsKey(dr.Keyword))
                                        {
                                            int index = dicKey[dr.Keyword];
                                            tableTotal.Rows[index][time] = dr.click;
                                        }
                                        else
                                        {
                                            DataRow rowNew = tableTotal.NewRow();
                                            rowNew[0] = dr.Keyword;
                                            rowNew[time] = dr.click;
                                            tableTotal.Rows.Add(rowNew);
                                            dicKey.Add(dr.Keyword, tableTotal.Rows.Count - 1);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // Ranking and copying run only when at least one keyword was found; otherwise
                // tableAll is returned with columns but no rows.
                if (tableTotal != null && tableTotal.Rows.Count > 0)
                {
                    // zongji holds each keyword's click total across all dates, used only for
                    // sorting and left out of the result.
                    tableTotal.Columns.Add("zongji", typeof(int));
                    for (int n = 0; n < tableTotal.Rows.Count; n++)
                    {
                        int sum = 0;
                        // Starts at column 1 to skip the keyword; empty cells and the still-unset
                        // zongji cell read as empty text, which ParseInt turns into 0, so a row
                        // with clicks 5, empty and 7 sums to 12.
                        for (int m = 1; m < tableTotal.Columns.Count; m++)
                        {
                            sum += ParseInt(tableTotal.Rows[n][m].ToString());
                        }
                        tableTotal.Rows[n]["zongji"] = sum;
                    }

                    // The filter 1 = 1 matches every row, so this returns all keywords sorted by
                    // total clicks, highest first.
                    DataRow[] dataRows = tableTotal.Select(" 1 = 1 ", " zongji DESC ");
                    for (int n = 0; n < dataRows.Length; n++)
                    {
                        // Keeps at most the ten highest-ranked keywords.
                        if (n > 9)
                            break;

                        DataRow rowNew = tableAll.NewRow();
                        // Columns.Count - 1 leaves out zongji, which was added last; the remaining
                        // columns line up by index with tableAll.
                        for (int m = 0; m < tableTotal.Columns.Count - 1; m++)
                        {
                            string strVs = dataRows[n][m].ToString();
                            // Dates on which a keyword did not appear come through as empty text
                            // and are stored as "0".
                            if (strVs == "")
                                rowNew[m] = "0";
                            else
                                rowNew[m] = strVs;
                        }
                        tableAll.Rows.Add(rowNew);
                    }
                }

            }
            catch { }
            // Any exception inside the try is swallowed, so callers get whatever tableAll held at
            // that point, possibly with fewer rows.
            return tableAll;
        }



        /// <summary>
        /// 流量精灵词
        /// </summary>
        public static DataTable table_LzGjc1(string bbNum, string strStart, string strEnd, string strCookie)
        {
            // Follows the same steps as table_LzGjc: a per-date click table for the top ten
            // keywords by total clicks, or a partial table if an exception is swallowed.
            DataTable tableAll = null;
            try
            {
                // Day count is the absolute gap between the two dates; columns run forward from
                // strStart for days + 1 dates.
                TimeSpan dateOne = new TimeSpan(ConvertStringDateTime(strStart).Ticks);
                TimeSpan dateTwo = new TimeSpan(ConvertStringDateTime(strEnd).Ticks);
                TimeSpan dateResult = dateOne.Subtract(dateTwo);
                TimeSpan dateResultAbs = dateResult.Duration();
                int days = dateResultAbs.Days;
                DateTime startTime = ConvertStringDateTime(strStart);
                string offset = "0";
                tableAll = new DataTable();
                tableAll.Columns.Add("关键词", typeof(string));
                for (int n = 0; n <= days; n++)
                {
                    string time = startTime.AddDays(n).ToString("yyyy-MM-dd");
                    tableAll.Columns.Add(time, typeof(string));
                }

                DataTable tableTotal = new DataTable();
                tableTotal.Columns.Add("关键词", typeof(string));
                for (int n = 0; n <= days; n++)
                {
                    string time = startTime.AddDays(n).ToString("yyyy-MM-dd");
                    tableTotal.Columns.Add(time, typeof(string));
                }

                Dictionary<string, int> dicKey = new Dictionary<string, int>();
                // One set of requests per date, each ordered by click and paged in tens once the
                // total is above ten.
                for (int n = 0; n <= days; n++)
                {
                    string time = startTime.AddDays(n).ToString("yyyy-MM-dd");
                    offset = "0";
                    string strUrl = "http://api.linezing.com/=/view/standard/search/itemkey?date=" + time + "&limit=10&order=click&sort=desc&&offset=" + offset + "&item=" + bbNum + "&_s=" + strCookie + "&_c=OR.C%5B106%5D";
                    string strHtml = LzGjc_GetHtmlString(strUrl);
                    if (strHtml != "" && strHtml.IndexOf("\"total\":") > -1 && strHtml.IndexOf("\"query\":") > -1)
                    {
                        // The record count is taken from after the second "total": up to }}, and
                        // becomes 0 if that text does not parse.
                        string t = strHtml.Split(new string[] { "\"total\":" }, StringSplitOptions.None)[2];
                        int total = ParseInt(t.Substring(0, t.IndexOf("}}")));
                        if (total <= 10)
                        {
                            string[] strs = strHtml.Split(new string[] { "},{" }, StringSplitOptions.None);
                            foreach (var item in strs)
                            {
                                KeywordReportItem dr = new KeywordReportItem();
                                string i = item;
                                string s = i.Split(new string[] { "\"query\"" }, StringSplitOptions.None)[1];
                                dr.Keyword = s.Substring(s.IndexOf("\"") + 1, s.IndexOf("\",") - (s.IndexOf("\"") + 1));
                                string c = i.Split(new string[] { "\"click\":" }, StringSplitOptions.None)[1];
                                dr.click = c.Substring(0, c.IndexOf(","));
                                //给新表赋值
                                if (dicKey.ContainsKey(dr.Keyword))
                                {
                                    int index = dicKey[dr.Keyword];
                                    tableTotal.Rows[index][time] = dr.click;
                                }
                                else
                                {
                                    DataRow rowNew = tableTotal.NewRow();
                                    rowNew[0] = dr.Keyword;
                                    rowNew[time] = dr.click;
                                    tableTotal.Rows.Add(rowNew);
                                    dicKey.Add(dr.Keyword, tableTotal.Rows.Count - 1);
                                }
                            }
                        }
                        else
                        {
                            int o = total / 10;
                            int yu = total % 10;
                            if (yu > 0)
                                o++;
                            for (int pagenum = 0; pagenum < o; pagenum++)
                            {
                                offset = (pagenum * 10).ToString();
                                strUrl = "http://api.linezing.com/=/view/standard/search/itemkey?date=" + time + "&limit=10&order=click&sort=desc&&offset=" + offset + "&item=" + bbNum + "&_s=" + strCookie + "&_c=OR.C%5B106%5D";
                                strHtml = LzGjc_GetHtmlString(strUrl);
                                if (strHtml != "" && strHtml.IndexOf("\"total\":") > -1 && strHtml.IndexOf("\"query\":") > -1)
                                {
                                    string[] strs = strHtml.Split(new string[] { "},{" }, StringSplitOptions.None);
                                    foreach (var item in strs)
                                    {
                                        KeywordReportItem dr = new KeywordReportItem();
                                        string i = item;
                                        string s = i.Split(new string[] { "\"query\"" }, StringSplitOptions.None)[1];
                                        dr.Keyword = s.Substring(s.IndexOf("\"") + 1, s.IndexOf("\",") - (s.IndexOf("\"") + 1));
                                        string c = i.Split(new string[] { "\"click\":" }, StringSplitOptions.None)[1];
                                        dr.click = c.Substring(0, c.IndexOf(","));
                                        //给新表赋值
                                        if (dicKey.ContainsKey(dr.Keyword))
                                        {
                                            int index = dicKey[dr.Keyword];
                                            tableTotal.Rows[index][time] = dr.click;
                                        }
                                        else
                                        {
                                            DataRow rowNew = tableTotal.NewRow();
                                            rowNew[0] = dr.Keyword;
                                            rowNew[time] = dr.click;
                                            tableTotal.Rows.Add(rowNew);
                                            dicKey.Add(dr.Keyword, tableTotal.Rows.Count - 1);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // Totals each keyword's clicks across all date columns, sorts by that total and
                // copies the top ten into tableAll, with empty cells written as "0".
                if (tableTotal != null && tableTotal.Rows.Count > 0)
                {
                    tableTotal.Columns.Add("zongji", typeof(int));
                    for (int n = 0; n < tableTotal.Rows.Count; n++)
                    {
                        int sum = 0;
                        for (int m = 1; m < tableTotal.Columns.Count; m++)
                        {
                            sum += ParseInt(tableTotal.Rows[n][m].ToString());
                        }
                        tableTotal.Rows[n]["zongji"] = sum;
                    }

                    // Returns every row sorted by zongji in descending order; the n > 9 check
                    // below caps the copy at ten rows.
                    DataRow[] dataRows = tableTotal.Select(" 1 = 1 ", " zongji DESC ");
                    for (int n = 0; n < dataRows.Length; n++)
                    {
                        if (n > 9)
                            break;

                        DataRow rowNew = tableAll.NewRow();
                        for (int m = 0; m < tableTotal.Columns.Count - 1; m++)
                        {
                            string strVs = dataRows[n][m].ToString();
                            if (strVs == "")
                                rowNew[m] = "0";
                            else
                                rowNew[m] = strVs;
                        }
                        tableAll.Rows.Add(rowNew);
                    }
                }

            }
            catch { }
            // Null only if the failure came before tableAll was created; any exception after that
            // leaves the table as built so far.
            return tableAll;
        }









        /// <summary>
        /// 获取网页数据
        /// </summary>
        public static string LzGjc_GetHtmlString(string Url)
        {
            // Returned unchanged for a null or empty URL, so callers see an empty body and skip
            // it.
            string retStr = "";
            // This setting is process-wide, so each call raises the default outbound connection
            // limit for every later request in the program, not just this one.
            ServicePointManager.DefaultConnectionLimit = 512;
            if (!string.IsNullOrEmpty(Url))
            {
                try
                {
                    // Only HTTP or HTTPS URLs give an HttpWebRequest; any other scheme fails the
                    // cast, and the catch below returns the error text.
                    HttpWebRequest Request = (HttpWebRequest)WebRequest.Create(Url);
                    Request.KeepAlive = false;
                    // Timeout is in milliseconds, so a request waits up to 50 seconds for a
                    // response before failing.
                    Request.Timeout = 50000;
                    Request.UserAgent = "Mozilla/4.0 (compatible; MSIE 8.0; Windows NT 5.1; Trident/4.0; .NET CLR 2.0.50727; .NET CLR 3.0.04506.648; .NET CLR 3.5.21022; .NET4.0C; .NET4.0E)";
                    Request.Method = "GET";
                    Request.Headers.Set(HttpRequestHeader.Pragma, "no-cache");                    
                    HttpWebResponse Response = (HttpWebResponse)Request.GetResponse();
                    Stream resStream = Response.GetResponseStream();
                    // The body is decoded as UTF-8 whatever charset the response declares, which
                    // keeps non-ASCII keywords readable.
                    StreamReader sr = new StreamReader(resStream, Encoding.UTF8);
                    retStr = sr.ReadToEnd();
                    sr.Close();
                    resStream.Close();
                    Response.Close();
                }
                catch (Exception ex)
                {

                    // On failure the exception text is returned instead of an empty string;
                    // callers skip it unless it contains both "total": and "query":.
                    return ex.ToString();
                }
            }
            // Holds the full response body, or remains empty if the URL was null or empty.
            return retStr;
        }


        ///<summary>
        /// 将字符串转换成时间
        ///</summary>
        public static DateTime ConvertStringDateTime(string s)
        {
            DateTime d;
            // TryParse leaves the default DateTime when the text cannot be parsed, and its result
            // is ignored, so bad input yields that value instead of an exception.
            DateTime.TryParse(s, out d);
            return d;
        }
        /// <summary>
        /// Converts text to an int, returning 0 for null, empty or non-numeric text and for values
        /// beyond the int range; the totals above depend on empty cells reading as 0.
        /// </summary>
        static int ParseInt(string value)
        {
            int result;
            int.TryParse(value, out result);
            return result;
        }



    }
}
