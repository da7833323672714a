// Stand-in for api.linezing.com, the shop statistics service (量子统计): the /=/view/... views the program reads,
// answered as JSONP "<_c>(json);" in the shapes the program's string splits expect. Every figure is computed for the
// requested days, item, offset and limit from the data folder:
//   items.tsv                 the items (id, title, nick); the figures are for the shop (nick) of the items in sources.tsv
//   stats/sources.tsv         landing views / visitors of an ordinary day per item and source (group, source, src_id)
//   stats/searchwords.tsv     search keywords per item: a day's clicks, impressions, average rank, engine, sort
//   stats/areas.tsv           share of the shop's views per region (percent)
//   stats/sales.tsv           per item: buyers per 1000 visitors, pieces per buyer, price, seconds on the page
//   stats/weekdays.tsv        weekday factors (percent, sun..sat) for a source, keyword, region or item ("*" = the rest)
// A day's figure = ordinary figure x weekday factor(s); today counts only the part of the day gone by, later days 0.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace StandIn
{
    public static class Statistics
    {
        private class Data
        {
            public List<Dictionary<string, string>> Items, Sources, Words, Areas, Sales, Weekdays;
        }

        public static HttpResponse Handle(HttpRequest request)
        {
            string path = request.Url.AbsolutePath;
            Dictionary<string, string> q = Query(request);
            string callback = Arg(q, "_c", "OR.C[0]");
            Data data = Load(request.DataDir);
            string json;
            switch (path.Replace("/=/view/", ""))
            {
                case "keyflow/type/percent": json = KeyflowPercent(data, q); break;
                case "keyflow/type/top": json = KeyflowTop(data, q); break;
                case "shopsrc/type/percent": json = ShopSrc(data, q); break;
                case "shopflow/type/daily": json = ShopFlow(data, q); break;
                case "itemflow/type/percent": json = ItemFlowPercent(data, q); break;
                case "itemflow/type/ntop": json = ItemFlowTop(data, q); break;
                case "itemsrcflow/type/percent": json = ItemSrcPercent(data, q); break;
                case "itemsrcflow/type/trend": json = ItemSrcTrend(data, q); break;
                case "itemdetail/~/~": json = ItemDetail(data, q); break;
                case "itemdailyflow/type/trend": json = ItemDailyFlow(data, q); break;
                case "itemsell/type/top": json = ItemSellTop(data, q); break;
                case "itemsell/type/percent": json = ItemSellPercent(data, q); break;
                case "itemdailysell/type/trend": json = ItemDailySell(data, q); break;
                case "areaflow/type/percent": json = AreaFlow(data, q); break;
                case "standard/search/itemkey": json = ItemKey(data, q); break;
                case "recent/~/~": json = Recent(data, q); break;
                default: return HttpResponse.Text(404, "text/plain", "no view " + path);
            }
            return HttpResponse.Text(200, "text/javascript; charset=utf-8", callback + "(" + json + ");");
        }

        private static Data Load(string dir)
        {
            lock (TsvFile.Sync)
            {
                return new Data
                {
                    Items = TsvFile.Read(Path.Combine(dir, "items.tsv")),
                    Sources = TsvFile.Read(Path.Combine(dir, "stats", "sources.tsv")),
                    Words = TsvFile.Read(Path.Combine(dir, "stats", "searchwords.tsv")),
                    Areas = TsvFile.Read(Path.Combine(dir, "stats", "areas.tsv")),
                    Sales = TsvFile.Read(Path.Combine(dir, "stats", "sales.tsv")),
                    Weekdays = TsvFile.Read(Path.Combine(dir, "stats", "weekdays.tsv")),
                };
            }
        }

        // ---- request arguments ----

        /// <summary>The request's query, decoded as the other marketplace stand-ins read it (Market).</summary>
        private static Dictionary<string, string> Query(HttpRequest request)
        {
            return Market.RawQuery(request).ToDictionary(p => p.Key, p => Market.Decode(p.Value), StringComparer.OrdinalIgnoreCase);
        }

        private static string Arg(Dictionary<string, string> q, string name, string fallback)
        {
            string value;
            return q.TryGetValue(name, out value) && value != "" ? value : fallback;
        }

        private static int IntArg(Dictionary<string, string> q, string name, int fallback)
        {
            int value;
            return int.TryParse(Arg(q, name, ""), out value) ? value : fallback;
        }

        /// <summary>The days of "days=a..b" (or "date=d"), both ends included.</summary>
        private static List<DateTime> Days(Dictionary<string, string> q)
        {
            string range = Arg(q, "days", Arg(q, "date", DateTime.Today.ToString("yyyy-MM-dd")));
            string[] ends = range.Split(new string[] { ".." }, StringSplitOptions.None);
            DateTime first = ParseDay(ends[0]);
            DateTime last = ends.Length > 1 ? ParseDay(ends[1]) : first;
            List<DateTime> days = new List<DateTime>();
            for (DateTime d = first; d <= last && days.Count < 400; d = d.AddDays(1))
            {
                days.Add(d);
            }
            return days;
        }

        /// <summary>
        /// The date part of a day as the program sends it: yyyy-MM-dd, or a DateTime's text in the culture's order
        /// (read as the program reads it); the query has lost its spaces, so a time runs on after the year.
        /// </summary>
        private static DateTime ParseDay(string text)
        {
            DateTime day;
            Match date = Regex.Match(text, @"\d{4}[-/.]\d{1,2}[-/.]\d{1,2}|\d{1,2}[-/.]\d{1,2}[-/.]\d{4}");
            return DateTime.TryParse(date.Value, out day) ? day : DateTime.Today;
        }

        // ---- the figures ----

        private static double Factor(Data data, string name, DateTime day)
        {
            string column = new[] { "sun", "mon", "tue", "wed", "thu", "fri", "sat" }[(int)day.DayOfWeek];
            Dictionary<string, string> row = data.Weekdays.FirstOrDefault(r => r["name"] == name);
            return row == null ? 1.0 : Num(row[column]) / 100.0;
        }

        /// <summary>The part of the day that counts: 0 for later days, the time gone by for today, else 1.</summary>
        private static double DayPart(DateTime day)
        {
            if (day.Date > DateTime.Today) return 0;
            if (day.Date == DateTime.Today) return DateTime.Now.TimeOfDay.TotalMinutes / 1440.0;
            return 1;
        }

        /// <summary>Weekday factor of a named thing (its own row, else "*") times the item's own factor.</summary>
        private static double Scale(Data data, string name, string item, DateTime day)
        {
            bool own = data.Weekdays.Any(r => r["name"] == name);
            double f = Factor(data, own ? name : "*", day);
            if (item != null && data.Weekdays.Any(r => r["name"] == item)) f *= Factor(data, item, day);
            return f * DayPart(day);
        }

        private static int SourcePv(Data data, Dictionary<string, string> src, DateTime day, string column)
        {
            return (int)Math.Round(Num(src[column]) * Scale(data, src["source"], src["item"], day));
        }

        private static int ItemPv(Data data, string item, DateTime day, string column)
        {
            return data.Sources.Where(s => s["item"] == item).Sum(s => SourcePv(data, s, day, column));
        }

        private static int Clicks(Data data, Dictionary<string, string> word, DateTime day)
        {
            return (int)Math.Round(Num(word["clicks"]) * Scale(data, word["keyword"], word["item"], day));
        }

        private static Dictionary<string, string> SalesOf(Data data, string item)
        {
            return data.Sales.FirstOrDefault(r => r["item"] == item) ?? new Dictionary<string, string> { { "convert", "0" }, { "qty", "1" }, { "price", "0" }, { "stay", "0" } };
        }

        private static int Buyers(Data data, string item, DateTime day)
        {
            return (int)Math.Round(ItemPv(data, item, day, "uv") * Num(SalesOf(data, item)["convert"]) / 1000.0);
        }

        private static string Title(Data data, string item)
        {
            Dictionary<string, string> row = data.Items.FirstOrDefault(r => r["id"] == item);
            return row == null ? "" : row["title"];
        }

        /// <summary>The items of the shop the figures are for (the shop, by nick, of the items in stats/sources.tsv).</summary>
        private static IEnumerable<string> ItemIds(Data data)
        {
            Dictionary<string, string> first = data.Sources.Count == 0 ? null : data.Items.FirstOrDefault(r => r["id"] == data.Sources[0]["item"]);
            string shop = first != null && first.ContainsKey("nick") ? first["nick"] : null;
            return data.Items.Where(r => shop == null || r["nick"] == shop).Select(r => r["id"]);
        }

        // ---- the views ----

        /// <summary>Shop search keywords over the days: pv_times then keyword, most viewed first, paged.</summary>
        private static string KeyflowPercent(Data data, Dictionary<string, string> q)
        {
            List<DateTime> days = Days(q);
            var words = data.Words.GroupBy(w => w["keyword"])
                .Select(g => new { Keyword = g.Key, Pv = days.Sum(d => g.Sum(w => Clicks(data, w, d))) })
                .Where(w => w.Pv > 0).OrderByDescending(w => w.Pv).ThenBy(w => w.Keyword, StringComparer.Ordinal).ToList();
            int total = words.Sum(w => w.Pv);
            return "[" + string.Join(",", words.Skip(IntArg(q, "offset", 0)).Take(IntArg(q, "limit", 100)).Select(w =>
                "{\"pv_times\":" + w.Pv + ",\"keyword\":\"" + Esc(w.Keyword) + "\",\"uv_times\":" + (w.Pv * 4 + 4) / 5 + ",\"percent\":\"" + Percent(w.Pv, total) + "\"}")) + "]";
        }

        /// <summary>The ten most viewed keywords over the days.</summary>
        private static string KeyflowTop(Data data, Dictionary<string, string> q)
        {
            List<DateTime> days = Days(q);
            var words = data.Words.GroupBy(w => w["keyword"])
                .Select(g => new { Keyword = g.Key, Pv = days.Sum(d => g.Sum(w => Clicks(data, w, d))) })
                .OrderByDescending(w => w.Pv).ThenBy(w => w.Keyword, StringComparer.Ordinal).Take(10);
            return "[" + string.Join(",", words.Select(w => "{\"keyword\":\"" + Esc(w.Keyword) + "\",\"pv_times\":" + w.Pv + "}")) + "]";
        }

        /// <summary>Landing views by source group with its sources as children, largest first.</summary>
        private static string ShopSrc(Data data, Dictionary<string, string> q)
        {
            List<DateTime> days = Days(q);
            var sources = data.Sources.GroupBy(s => s["group"] + "\t" + s["source"])
                .Select(g => new { Group = g.First()["group"], Name = g.First()["source"], Id = g.First()["src_id"], Pv = days.Sum(d => g.Sum(s => SourcePv(data, s, d, "pv"))) }).ToList();
            int total = sources.Sum(s => s.Pv);
            var groups = sources.GroupBy(s => s.Group).Select(g => new { Name = g.Key, Pv = g.Sum(s => s.Pv), Children = g.OrderByDescending(s => s.Pv).ToList() })
                .OrderByDescending(g => g.Pv).ToList();
            int groupId = 0;
            return "[" + string.Join(",", groups.Select(g =>
                "{\"children\":[" + string.Join(",", g.Children.Select(c =>
                    "{\"landing_pv_times\":" + c.Pv + ",\"src_name\":\"" + Esc(c.Name) + "\",\"src_id\":" + c.Id + ",\"percent\":\"" + Percent(c.Pv, total) + "\"}")) +
                "],\"landing_pv_times\":" + g.Pv + ",\"src_name\":\"" + Esc(g.Name) + "\",\"src_id\":" + (++groupId) + ",\"percent\":\"" + Percent(g.Pv, total) + "\"}")) + "]";
        }

        /// <summary>The shop's views and visitors per day.</summary>
        private static string ShopFlow(Data data, Dictionary<string, string> q)
        {
            return "[" + string.Join(",", Days(q).Select(d =>
                "{\"day\":\"" + d.ToString("yyyy-MM-dd") + "\",\"pv\":" + ItemIds(data).Sum(i => ItemPv(data, i, d, "pv")) + ",\"uv\":" + ItemIds(data).Sum(i => ItemPv(data, i, d, "uv")) + "}")) + "]";
        }

        /// <summary>Items by views over the days (a head record with the count, then one record per item), paged.</summary>
        private static string ItemFlowPercent(Data data, Dictionary<string, string> q)
        {
            List<DateTime> days = Days(q);
            string only = Arg(q, "item", "");
            var items = ItemIds(data).Where(i => only == "" || i == only)
                .Select(i => new { Id = i, Pv = days.Sum(d => ItemPv(data, i, d, "pv")), Uv = days.Sum(d => ItemPv(data, i, d, "uv")), Stay = (int)Num(SalesOf(data, i)["stay"]) })
                .Where(i => i.Pv > 0).ToList();
            bool asc = Arg(q, "dir", "desc") == "asc";
            items = (Arg(q, "sort", "pv") == "uv" ? items.OrderBy(i => asc ? i.Uv : -i.Uv) : items.OrderBy(i => asc ? i.Pv : -i.Pv)).ThenBy(i => i.Id).ToList();
            int offset = IntArg(q, "offset", 0);
            StringBuilder json = new StringBuilder("[{\"total\":" + items.Count + ",\"offset\":" + offset + "}");
            foreach (var i in items.Skip(offset).Take(IntArg(q, "limit", 25)))
            {
                json.Append(",{\"total_time\":" + i.Pv * i.Stay + ",\"url_index\":\"" + i.Id + "\",\"pv\":" + i.Pv + ",\"uv\":" + i.Uv +
                    ",\"title\":\"" + Esc(Title(data, i.Id)) + "\",\"avg_acc_time\":" + i.Stay + ",\"bounce_rate\":\"" + Percent(i.Uv - i.Uv / 3, i.Uv) + "\"}");
            }
            return json.Append("]").ToString();
        }

        /// <summary>The num items with the most views per day over the days.</summary>
        private static string ItemFlowTop(Data data, Dictionary<string, string> q)
        {
            List<DateTime> days = Days(q);
            var items = ItemIds(data).Select(i => new { Id = i, Avg = days.Sum(d => ItemPv(data, i, d, "pv")) / Math.Max(1, days.Count) })
                .OrderByDescending(i => i.Avg).ThenBy(i => i.Id).Take(IntArg(q, "num", 15));
            return "[" + string.Join(",", items.Select(i => "{\"url_index\":\"" + i.Id + "\",\"title\":\"" + Esc(Title(data, i.Id)) + "\",\"avg_pv\":" + i.Avg + "}")) + "]";
        }

        /// <summary>One item's landing views by source over the days, largest first.</summary>
        private static string ItemSrcPercent(Data data, Dictionary<string, string> q)
        {
            List<DateTime> days = Days(q);
            string item = Arg(q, "item", "");
            var sources = data.Sources.Where(s => s["item"] == item)
                .Select(s => new { Name = s["source"], Id = s["src_id"], Pv = days.Sum(d => SourcePv(data, s, d, "pv")) }).Where(s => s.Pv > 0)
                .OrderByDescending(s => s.Pv).ToList();
            int total = sources.Sum(s => s.Pv);
            return "[" + string.Join(",", sources.Select(s =>
                "{\"name\":\"" + Esc(s.Name) + "\",\"landing_pv_times\":" + s.Pv + ",\"src_id\":" + s.Id + ",\"percent\":\"" + Percent(s.Pv, total) + "\"}")) + "]";
        }

        /// <summary>One item's landing views from one source (src_id) per day.</summary>
        private static string ItemSrcTrend(Data data, Dictionary<string, string> q)
        {
            string item = Arg(q, "item", ""), srcId = Arg(q, "src_id", "");
            List<Dictionary<string, string>> sources = data.Sources.Where(s => s["item"] == item && s["src_id"] == srcId).ToList();
            return "[" + string.Join(",", Days(q).Select(d =>
                "{\"day\":\"" + d.ToString("yyyy-MM-dd") + "\",\"landing_pv_times\":" + sources.Sum(s => SourcePv(data, s, d, "pv")) + "}")) + "]";
        }

        /// <summary>One item's views and visitors over the days.</summary>
        private static string ItemDetail(Data data, Dictionary<string, string> q)
        {
            List<DateTime> days = Days(q);
            string item = Arg(q, "item", "");
            return "{\"item\":\"" + Esc(item) + "\",\"pv\":" + days.Sum(d => ItemPv(data, item, d, "pv")) + ",\"uv\":" + days.Sum(d => ItemPv(data, item, d, "uv")) +
                ",\"avg_acc_time\":" + (int)Num(SalesOf(data, item)["stay"]) + "}";
        }

        /// <summary>One item's views and visitors per day.</summary>
        private static string ItemDailyFlow(Data data, Dictionary<string, string> q)
        {
            string item = Arg(q, "item", "");
            return "[" + string.Join(",", Days(q).Select(d =>
                "{\"day\":\"" + d.ToString("yyyy-MM-dd") + "\",\"pv_times\":" + ItemPv(data, item, d, "pv") + ",\"uv_times\":" + ItemPv(data, item, d, "uv") + "}")) + "]";
        }

        private class Sold
        {
            public string Id;
            public int Uv, Buyers, Pieces;
            public double Amount;
        }

        private static List<Sold> SalesOver(Data data, List<DateTime> days)
        {
            return ItemIds(data).Select(i =>
            {
                Dictionary<string, string> s = SalesOf(data, i);
                int buyers = days.Sum(d => Buyers(data, i, d));
                int pieces = buyers * (int)Num(s["qty"]);
                return new Sold { Id = i, Uv = days.Sum(d => ItemPv(data, i, d, "uv")), Buyers = buyers, Pieces = pieces, Amount = pieces * Num(s["price"]) };
            }).ToList();
        }

        private static string SoldRecord(Data data, Sold s)
        {
            return "{\"aucid\":" + s.Id + ",\"aucname\":\"" + Esc(Title(data, s.Id)) + "\",\"alipay_auction_num\":" + s.Pieces + ",\"alipay_trade_num\":" + s.Buyers +
                ",\"alipay_winner_num\":" + s.Buyers + ",\"alipay_trade_amt\":" + s.Amount.ToString("0.00", CultureInfo.InvariantCulture) +
                ",\"roc\":" + (s.Uv == 0 ? 0 : (double)s.Buyers / s.Uv).ToString("0.0000", CultureInfo.InvariantCulture) + ",\"iuv\":" + s.Uv + "}";
        }

        private static IEnumerable<Sold> SortSold(List<Sold> sold, string key, bool asc)
        {
            Func<Sold, double> by = key == "alipay_trade_amt" ? (Func<Sold, double>)(s => s.Amount) : key == "alipay_trade_num" || key == "alipay_winner_num" ? s => s.Buyers : (Func<Sold, double>)(s => s.Pieces);
            return (asc ? sold.OrderBy(by) : sold.OrderByDescending(by)).ThenBy(s => s.Id);
        }

        /// <summary>The items that sold over the days, best first by toptype (at most limit, default 10).</summary>
        private static string ItemSellTop(Data data, Dictionary<string, string> q)
        {
            List<Sold> sold = SalesOver(data, Days(q)).Where(s => s.Pieces > 0).ToList();
            return "[" + string.Join(",", SortSold(sold, Arg(q, "toptype", "alipay_auction_num"), false).Take(IntArg(q, "limit", 10)).Select(s => SoldRecord(data, s))) + "]";
        }

        /// <summary>Every item's sales and conversion (roc = buyers / visitors) over the days, a head record first, paged.</summary>
        private static string ItemSellPercent(Data data, Dictionary<string, string> q)
        {
            List<Sold> sold = SalesOver(data, Days(q)).Where(s => Arg(q, "item", "") == "" || s.Id == Arg(q, "item", "")).ToList();
            int offset = IntArg(q, "offset", 0);
            StringBuilder json = new StringBuilder("[{\"total\":" + sold.Count + ",\"offset\":" + offset + "}");
            foreach (Sold s in SortSold(sold, Arg(q, "sort", "alipay_auction_num"), Arg(q, "dir", "desc") == "asc").Skip(offset).Take(IntArg(q, "limit", 25)))
            {
                json.Append(",").Append(SoldRecord(data, s));
            }
            return json.Append("]").ToString();
        }

        /// <summary>One item's (qid) visitors and sales per day.</summary>
        private static string ItemDailySell(Data data, Dictionary<string, string> q)
        {
            string item = Arg(q, "qid", Arg(q, "item", ""));
            int qty = (int)Num(SalesOf(data, item)["qty"]);
            return "[" + string.Join(",", Days(q).Select(d =>
            {
                int buyers = Buyers(data, item, d);
                return "{\"day\":\"" + d.ToString("yyyy-MM-dd") + "\",\"iuv\":" + ItemPv(data, item, d, "uv") + ",\"alipay_winner_num\":" + buyers +
                    ",\"alipay_auction_num\":" + buyers * qty + ",\"alipay_trade_num\":" + buyers + "}";
            })) + "]";
        }

        /// <summary>The shop's views by region over the days, largest first, paged.</summary>
        private static string AreaFlow(Data data, Dictionary<string, string> q)
        {
            List<DateTime> days = Days(q);
            var areas = data.Areas.Select(a => new
            {
                Area = a["area"],
                Pv = days.Sum(d => (int)Math.Round(ItemIds(data).Sum(i => ItemPv(data, i, d, "pv")) * Num(a["share"]) / 100.0 * Factor(data, data.Weekdays.Any(r => r["name"] == a["area"]) ? a["area"] : "", d))),
                Uv = days.Sum(d => (int)Math.Round(ItemIds(data).Sum(i => ItemPv(data, i, d, "uv")) * Num(a["share"]) / 100.0)),
            }).Where(a => a.Pv > 0).OrderByDescending(a => a.Pv).ThenBy(a => a.Area, StringComparer.Ordinal).ToList();
            int total = areas.Sum(a => a.Pv);
            return "[" + string.Join(",", areas.Skip(IntArg(q, "offset", 0)).Take(IntArg(q, "limit", 100)).Select(a =>
                "{\"area\":\"" + Esc(a.Area) + "\",\"pv\":" + a.Pv + ",\"uv\":" + a.Uv + ",\"percent\":\"" + Percent(a.Pv, total) + "\"}")) + "]";
        }

        private class KeyRow
        {
            public Dictionary<string, string> W;
            public int Click, Impression, Uv, Buyers;
            public double Rank;
        }

        /// <summary>One item's (or the shop's) search keywords of one day, ordered by "order", paged; total in head and page.</summary>
        private static string ItemKey(Data data, Dictionary<string, string> q)
        {
            DateTime day = Days(q)[0];
            string item = Arg(q, "item", "");
            var words = data.Words.Where(w => item == "" || w["item"] == item).Select(w =>
            {
                int click = Clicks(data, w, day);
                int impression = (int)Math.Round(Num(w["impression"]) * Scale(data, w["keyword"], w["item"], day));
                int buyers = (int)Math.Round(click * Num(SalesOf(data, w["item"])["convert"]) / 1000.0);
                return new KeyRow { W = w, Click = click, Impression = impression, Rank = Num(w["rank"]), Uv = (click * 17 + 10) / 20, Buyers = buyers };
            }).Where(w => w.Click > 0 || w.Impression > 0).ToList();
            string order = Arg(q, "order", "click");
            bool asc = Arg(q, "sort", "desc") == "asc";
            Func<KeyRow, double> by = order == "avg_search_rank" ? (Func<KeyRow, double>)(w => w.Rank) : order == "impression" ? w => w.Impression : (Func<KeyRow, double>)(w => w.Click);
            var sorted = (asc ? words.OrderBy(w => by(w)) : words.OrderByDescending(w => by(w))).ThenBy(w => w.W["keyword"], StringComparer.Ordinal).ToList();
            int offset = IntArg(q, "offset", 0);
            string records = string.Join(",", sorted.Skip(offset).Take(IntArg(q, "limit", 10)).Select(w =>
            {
                Dictionary<string, string> s = SalesOf(data, w.W["item"]);
                int pieces = w.Buyers * (int)Num(s["qty"]);
                return "{\"query\":\"" + Esc(w.W["keyword"]) + "\",\"avg_search_rank\":" + F(w.Rank) + ",\"impression\":" + w.Impression + ",\"click\":" + w.Click +
                    ",\"click_rate\":" + F(w.Impression == 0 ? 0 : (double)w.Click / w.Impression) + ",\"landing_pv\":" + w.Click + ",\"uv\":" + w.Uv +
                    ",\"bounce_rate\":" + F(w.Uv == 0 ? 0 : 0.35) + ",\"direct_alipay_winner_num\":" + w.Buyers + ",\"direct_alipay_auction_num\":" + pieces +
                    ",\"direct_alipay_trade_amt\":" + F(pieces * Num(s["price"])) + ",\"direct_alipay_convert\":" + F(w.Uv == 0 ? 0 : (double)w.Buyers / w.Uv) +
                    ",\"avg_session_pv\":" + F(1 + Num(s["stay"]) / 60.0) + "}";
            }));
            return "{\"total\":" + sorted.Count + ",\"data\":[" + records + "],\"page\":{\"offset\":" + offset + ",\"total\":" + sorted.Count + "}}";
        }

        /// <summary>
        /// Today's search visits so far, newest first, paged: one record per click of a keyword (p4p=0 leaves out paid
        /// ones), spread evenly over the day gone by, with the search address the visitor came from (gb2312 keyword).
        /// </summary>
        private static string Recent(Data data, Dictionary<string, string> q)
        {
            DateTime now = DateTime.Now;
            List<KeyValuePair<DateTime, string>> visits = new List<KeyValuePair<DateTime, string>>();
            foreach (Dictionary<string, string> w in data.Words.Where(w => Arg(q, "p4p", "0") != "0" || w["engine"] != "直通车"))
            {
                int clicks = Clicks(data, w, now.Date.AddDays(-7));   // a whole day of the same weekday
                string kw = string.Concat(Encoding.GetEncoding("gb2312").GetBytes(w["keyword"]).Select(b => b < 128 && char.IsLetterOrDigit((char)b) ? ((char)b).ToString() : "%" + b.ToString("X2")));
                string refUrl = w["engine"] == "天猫搜索"
                    ? "http://list.tmall.com/search_product.htm?type=p&q=" + kw + "&sort=" + w["sort"] + "&style=g"
                    : "http://s.taobao.com/search?initiative_id=staobaoz_" + now.ToString("yyyyMMdd") + "&q=" + kw + "&sort=" + w["sort"] + "&style=grid";
                // today's visits at fixed times spread over the day (the word's place in the data staggers the
                // words by seconds), those up to now
                for (int c = 0; c < clicks; c++)
                {
                    DateTime at = now.Date.AddSeconds(86400.0 * c / clicks + data.Words.IndexOf(w));
                    if (at > now)
                        break;
                    visits.Add(new KeyValuePair<DateTime, string>(at,
                        ",\"is_baobei\":1,\"url_baobei_id\":\"" + w["item"] + "\",\"ref_type\":\"" + w["engine"] + "\",\"title\":\"" + Esc(Title(data, w["item"]).Replace(",", " ")) +
                        "\",\"ref\":\"" + refUrl + "\",\"log_time\":\"" + at.ToString("yyyy-MM-dd HH:mm:ss") + "\"}"));
                }
            }
            int n = IntArg(q, "offset", 0);
            return "[" + string.Join(",", visits.OrderByDescending(v => v.Key).Skip(n).Take(IntArg(q, "limit", 100)).Select(v => "{\"im\":\"" + (++n) + "\"" + v.Value)) + "]";
        }

        // ---- text ----

        private static double Num(string text)
        {
            double value;
            return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : 0;
        }

        private static string F(double value)
        {
            return Math.Round(value, 4).ToString(CultureInfo.InvariantCulture);
        }

        private static string Percent(int part, int total)
        {
            return (total == 0 ? 0 : part * 100.0 / total).ToString("0.00", CultureInfo.InvariantCulture) + "%";
        }

        private static string Esc(string text)
        {
            return (text ?? "").Replace("\\", "\\\\").Replace("\"", "\\\"");
        }
    }
}
