// Stand-in for the marketplace's search and item sites (s.taobao.com, list.tmall.com, list.taobao.com,
// item.taobao.com, detail.tmall.com, count.tbcdn.cn): the items and shops they show, read from data/items.tsv and
// data/shops.tsv, and the request's query values as those sites read them (keywords come GB2312- or UTF-8-encoded).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace StandIn
{
    public class MarketItem
    {
        public string Id, Title, Category, CatId, Pic, Nick, Postage, Attributes;
        public decimal Price;
        public long Sales, Views, Favs;
        public DateTime ListTime;
        public Dictionary<string, string> Shop;

        public bool IsMall { get { return this.Shop["type"] == "B"; } }

        /// <summary>The next delisting: listings run in 7-day cycles from the listing time.</summary>
        public DateTime DelistTime(DateTime now)
        {
            DateTime end = this.ListTime.AddDays(7);
            if (end <= now)
            {
                end = end.AddDays(7 * Math.Ceiling((now - end).TotalDays / 7));
                if (end <= now)
                {
                    end = end.AddDays(7);
                }
            }
            return end;
        }
    }

    public static class Market
    {
        public static List<MarketItem> Items(string dataDir)
        {
            Dictionary<string, Dictionary<string, string>> shops = TsvFile.Read(Path.Combine(dataDir, "shops.tsv"))
                .GroupBy(s => s["nick"]).ToDictionary(g => g.Key, g => g.First());
            List<MarketItem> items = new List<MarketItem>();
            foreach (Dictionary<string, string> r in TsvFile.Read(Path.Combine(dataDir, "items.tsv")))
            {
                string nick = Value(r, "nick");
                if (nick == "" || !shops.ContainsKey(nick))
                {
                    continue; // not on sale in the marketplace
                }
                DateTime listTime;
                DateTime.TryParse(Value(r, "listTime"), CultureInfo.InvariantCulture, DateTimeStyles.None, out listTime);
                items.Add(new MarketItem
                {
                    Id = r["id"], Title = Value(r, "title"), Category = Value(r, "category"), CatId = Value(r, "catId"),
                    Pic = Value(r, "pic"), Nick = nick, Postage = Value(r, "postage"), Attributes = Value(r, "attributes"),
                    Price = Number(Value(r, "price")), Sales = (long)Number(Value(r, "sales")),
                    Views = (long)Number(Value(r, "views")), Favs = (long)Number(Value(r, "favs")),
                    ListTime = listTime, Shop = shops[nick],
                });
            }
            return items;
        }

        /// <summary>
        /// Items whose title holds every word of the keyword, a word either as written or all its characters somewhere
        /// (so "t恤女夏" finds "夏季短袖T恤女"); an empty keyword matches all.
        /// </summary>
        public static IEnumerable<MarketItem> Matching(IEnumerable<MarketItem> items, string keyword)
        {
            string[] words = (keyword ?? "").Split(new[] { ' ', '\u3000' }, StringSplitOptions.RemoveEmptyEntries);
            return items.Where(i => words.All(w => i.Title.IndexOf(w, StringComparison.OrdinalIgnoreCase) > -1
                || w.All(c => i.Title.IndexOf(c.ToString(), StringComparison.OrdinalIgnoreCase) > -1)));
        }

        /// <summary>Orders by the sites' sort names: popularity, sales, price, or the default relevance.</summary>
        public static List<MarketItem> Sorted(IEnumerable<MarketItem> items, string sort)
        {
            switch (sort ?? "")
            {
                case "renqi-desc":
                case "rq":
                    return items.OrderByDescending(i => i.Views).ThenBy(i => i.Id).ToList();
                case "sale-desc":
                case "biz30day":
                case "d":
                    return items.OrderByDescending(i => i.Sales).ThenBy(i => i.Id).ToList();
                case "coefp":
                    return items.OrderByDescending(i => i.Favs).ThenBy(i => i.Id).ToList();
                case "price-asc":
                case "p":
                    return items.OrderBy(i => i.Price).ThenBy(i => i.Id).ToList();
                case "price-desc":
                case "pd":
                    return items.OrderByDescending(i => i.Price).ThenBy(i => i.Id).ToList();
                default:
                    return items.OrderByDescending(i => i.Sales * 2 + i.Favs).ThenBy(i => i.Id).ToList();
            }
        }

        /// <summary>The query of the request as sent: names with their raw (still encoded) values, the first one wins.</summary>
        public static Dictionary<string, string> RawQuery(HttpRequest request)
        {
            Dictionary<string, string> query = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            string url = request.Url.OriginalString;
            int q = url.IndexOf('?');
            if (q < 0)
            {
                return query;
            }
            string text = url.Substring(q + 1);
            if (text.IndexOf('#') > -1)
            {
                text = text.Substring(0, text.IndexOf('#'));
            }
            foreach (string pair in text.Split('&'))
            {
                int eq = pair.IndexOf('=');
                string name = (eq < 0 ? pair : pair.Substring(0, eq)).Trim().Replace("%20", "");
                if (name != "" && !query.ContainsKey(name))
                {
                    query[name] = eq < 0 ? "" : pair.Substring(eq + 1).Trim().Replace("%20", "");
                }
            }
            return query;
        }

        /// <summary>A query value decoded: UTF-8 when its bytes are UTF-8, else GB2312 (as the program encodes keywords).</summary>
        public static string Decode(string raw)
        {
            if (string.IsNullOrEmpty(raw))
            {
                return "";
            }
            byte[] bytes = WebUtility.UrlDecodeToBytes(Encoding.ASCII.GetBytes(raw.Replace("+", "%20")), 0, Encoding.ASCII.GetByteCount(raw.Replace("+", "%20")));
            try
            {
                return new UTF8Encoding(false, true).GetString(bytes);
            }
            catch (DecoderFallbackException)
            {
                return Encoding.GetEncoding("gb2312").GetString(bytes);
            }
        }

        public static string Get(Dictionary<string, string> query, string name)
        {
            string value;
            return query.TryGetValue(name, out value) ? Decode(value) : "";
        }

        public static int Int(Dictionary<string, string> query, string name)
        {
            int value;
            return int.TryParse(Get(query, name), out value) ? value : 0;
        }

        /// <summary>The same query with one value replaced (or added), the others kept as sent.</summary>
        public static string With(Dictionary<string, string> query, string name, string value)
        {
            Dictionary<string, string> copy = new Dictionary<string, string>(query, StringComparer.OrdinalIgnoreCase);
            copy[name] = value;
            return string.Join("&", copy.Select(p => p.Key + "=" + p.Value));
        }

        public static string Html(string text)
        {
            return (text ?? "").Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;");
        }

        public static string Json(string text)
        {
            return (text ?? "").Replace("\\", "\\\\").Replace("\"", "\\\"");
        }

        public static long UnixMs(DateTime local)
        {
            return (long)(local.ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds;
        }

        private static string Value(Dictionary<string, string> row, string name)
        {
            string value;
            return row.TryGetValue(name, out value) ? value : "";
        }

        private static decimal Number(string text)
        {
            decimal value;
            return decimal.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out value) ? value : 0;
        }
    }
}
