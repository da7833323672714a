// Stand-in for 生意参谋, the marketplace's seller data portal (sycm.taobao.com for shops, sycm.sj.tmall.com for
// Tmall shops): the hot-offer rank, item features, item effect detail and item list. Every answer is computed from
// the visit log data/sycm/visits.tsv (one line a visit: how many minutes ago, visitor, item (empty for a shop page),
// device 1 pc / 2 wireless, source, referring address, ordered, paid yuan) and the item titles and pictures in
// items.tsv. A sycm request needs the log-in's cookie (and, where the address has one, its sycmToken) of an account
// in data/sycm/accounts.tsv on that host; otherwise it gets the "not logged in" answer.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace StandIn
{
    public static class Sycm
    {
        /// <summary>Items a list page holds (hot-offer rank, item effect list).</summary>
        public const int PageSize = 3;

        private class Visit
        {
            public DateTime Time;
            public string Visitor, ItemId, Device, RefType, Ref, Keyword;
            public bool Ordered;
            public decimal Paid;
        }

        public static HttpResponse Handle(HttpRequest request)
        {
            string path = request.Url.AbsolutePath;
            Dictionary<string, string> account = Account(request);
            bool needsToken = path != "/live/rank/getHotOfferRank.jsonp";
            if (account == null || (needsToken && Query(request, "sycmToken") != account["token"]))
            {
                if (path.EndsWith(".htm"))
                {
                    return HttpResponse.Text(200, "text/html; charset=utf-8", "<html><head><title>登录生意参谋</title></head><body>请先登录</body></html>");
                }
                return Json(request, "{\"code\":5810,\"message\":\"系统出错，请重新登录\"}");
            }
            List<Visit> visits = Visits(request.DataDir, DateTime.Now);
            switch (path)
            {
                case "/live/rank/getHotOfferRank.jsonp":
                    return HotOfferRank(request, visits);
                case "/itemeffectdetail/getItemFeature.json":
                    return ItemFeature(request, visits);
                case "/goods/effect/itemEffectDetail.htm":
                    return ItemEffectDetail(request, visits);
                case "/itemEffect/getItems.json":
                    return Items(request, visits);
            }
            return HttpResponse.Text(404, "text/plain", "no such sycm page " + path);
        }

        /// <summary>Today's visits of each item, ranked by index (uv, pv, gmv, buyerCnt, payRate), a page at a time.</summary>
        private static HttpResponse HotOfferRank(HttpRequest request, List<Visit> visits)
        {
            string index = Query(request, "index") ?? "uv";
            List<ItemFigures> ranked = Figures(visits.Where(v => v.Time.Date == DateTime.Today), Query(request, "device"))
                .OrderByDescending(f => f.Value(index)).ThenBy(f => f.ItemId).ToList();
            int page = Math.Max(1, ToInt(Query(request, "page")));
            StringBuilder list = new StringBuilder();
            int rank = (page - 1) * PageSize;
            foreach (ItemFigures f in ranked.Skip(rank).Take(PageSize))
            {
                Dictionary<string, string> item = Item(request.DataDir, f.ItemId);
                list.Append(list.Length > 0 ? "," : "")
                    .Append("{\"auctionId\":").Append(f.ItemId)
                    .Append(",\"itemModel\":{\"title\":").Append(Str(item["title"]))
                    .Append(",\"itemPicUrl\":").Append(Str(item["pic"]))
                    .Append(",\"itemId\":").Append(f.ItemId).Append(",\"price\":").Append(item.ContainsKey("price") ? item["price"] : "0")
                    .Append("},\"uv\":").Append(f.Uv).Append(",\"pv\":").Append(f.Pv)
                    .Append(",\"gmv\":").Append(Num(f.Paid * 100)).Append(",\"buyerCnt\":").Append(f.PayBuyers)
                    .Append(",\"payRate\":").Append(Num(f.Value("payRate"))).Append(",\"rank\":").Append(++rank).Append('}');
            }
            return Json(request, "{\"code\":0,\"data\":{\"page\":" + page + ",\"pageSize\":" + PageSize + ",\"total\":" + ranked.Count + ",\"list\":[" + list + "]}}");
        }

        /// <summary>The item's search keywords over the last date days (device 0 all) as JSON; the list follows "content".</summary>
        private static HttpResponse ItemFeature(HttpRequest request, List<Visit> visits)
        {
            int days = Math.Max(1, ToInt(Query(request, "date")));
            string itemId = Query(request, "itemId");
            string device = Query(request, "device");
            List<Visit> period = Period(visits, days).Where(v => v.ItemId == itemId && (device == "0" || device == null || v.Device == device)).ToList();
            string keywords = string.Join(",", KeywordFigures(period).Select(f =>
                "{\"name\":" + Str(f.ItemId) + ",\"uv\":" + f.Uv + ",\"payBuyerCnt\":" + f.PayBuyers + ",\"createBuyerCnt\":" + f.OrderBuyers + "}"));
            return Json(request, "{\"code\":0,\"initEffect\":{\"itemId\":" + itemId + ",\"date\":" + days + ",\"device\":" + (device ?? "0")
                + "},\"content\":{\"keywords\":[" + keywords + "]},\"toItems\":[]}");
        }

        /// <summary>The item effect page of yesterday: the item's totals ("宝贝效果") then its keywords, as the page's
        /// HTML-escaped initEffect value.</summary>
        private static HttpResponse ItemEffectDetail(HttpRequest request, List<Visit> visits)
        {
            string itemId = Query(request, "itemId");
            List<Visit> period = Period(visits, 1).Where(v => v.ItemId == itemId).ToList();
            List<ItemFigures> keywords = KeywordFigures(period);
            ItemFigures total = Figures(period, "0").FirstOrDefault() ?? new ItemFigures(new List<Visit>(), "宝贝效果");
            total.ItemId = "宝贝效果";
            string entries = string.Join(",", new[] { total }.Concat(keywords).Select(f =>
                "{\"createBuyerCnt\":" + f.OrderBuyers + ",\"name\":" + Str(f.ItemId) + ",\"uv\":" + f.Uv + ",\"payBuyerCnt\":" + f.PayBuyers + "}"));
            string value = "{\"itemId\":" + itemId + ",\"date\":\"" + DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd") + "\",\"allkeywords\":" + keywords.Count
                + ",\"keywords\":[" + entries + "]}";
            string html = "<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>宝贝效果详情</title></head><body><div id=\"app\"></div>"
                + "<input type=\"hidden\" id=\"initEffect\" value=\"" + value.Replace("\"", "&quot;") + "\"></body></html>";
            return HttpResponse.Text(200, "text/html; charset=utf-8", html);
        }

        /// <summary>The items' figures over the last date days (1, 7, 30) for a device, filtered by name, sorted by
        /// orderField and order, a page at a time; the list is "itemEntitiy".</summary>
        private static HttpResponse Items(HttpRequest request, List<Visit> visits)
        {
            string name = Query(request, "name") ?? "";
            string orderField = Query(request, "orderField") ?? "uv";
            List<ItemFigures> figures = Figures(Period(visits, Math.Max(1, ToInt(Query(request, "date")))), Query(request, "device"))
                .Where(f => Item(request.DataDir, f.ItemId)["title"].Contains(name)).ToList();
            figures = Query(request, "order") == "asc"
                ? figures.OrderBy(f => f.Value(orderField)).ThenBy(f => f.ItemId).ToList()
                : figures.OrderByDescending(f => f.Value(orderField)).ThenBy(f => f.ItemId).ToList();
            int page = Math.Max(1, ToInt(Query(request, "page")));
            string list = string.Join(",", figures.Skip((page - 1) * PageSize).Take(PageSize).Select(f =>
                "{\"auctionId\":" + f.ItemId + ",\"itemId\":" + f.ItemId + ",\"title\":" + Str(Item(request.DataDir, f.ItemId)["title"])
                + ",\"uv\":" + f.Uv + ",\"pv\":" + f.Pv + ",\"payBuyerCnt\":" + f.PayBuyers + ",\"createBuyerCnt\":" + f.OrderBuyers
                + ",\"createRate\":" + Num(f.Value("createRate")) + ",\"payAmt\":" + Num(f.Paid) + "}"));
            return Json(request, "{\"code\":0,\"data\":{\"page\":" + page + ",\"pageSize\":" + PageSize + ",\"total\":" + figures.Count
                + ",\"itemEntitiy\":[" + list + "]}}");
        }

        /// <summary>Visit figures of a group (an item, or a keyword: then ItemId holds the keyword).</summary>
        private class ItemFigures
        {
            public string ItemId;
            public int Uv, Pv, PayBuyers, OrderBuyers;
            public decimal Paid;

            public ItemFigures(List<Visit> group, string key)
            {
                this.ItemId = key;
                this.Uv = group.Select(v => v.Visitor).Distinct().Count();
                this.Pv = group.Count;
                this.PayBuyers = group.Where(v => v.Paid > 0).Select(v => v.Visitor).Distinct().Count();
                this.OrderBuyers = group.Where(v => v.Ordered).Select(v => v.Visitor).Distinct().Count();
                this.Paid = group.Sum(v => v.Paid);
            }

            public decimal Value(string field)
            {
                switch (field)
                {
                    case "pv": return this.Pv;
                    case "gmv": case "payAmt": return this.Paid;
                    case "buyerCnt": case "payBuyerCnt": return this.PayBuyers;
                    case "createBuyerCnt": return this.OrderBuyers;
                    case "payRate": return this.Uv == 0 ? 0 : Math.Round((decimal)this.PayBuyers / this.Uv, 4);
                    case "createRate": return this.Uv == 0 ? 0 : Math.Round((decimal)this.OrderBuyers / this.Uv, 4);
                    default: return this.Uv;
                }
            }
        }

        private static List<ItemFigures> Figures(IEnumerable<Visit> visits, string device)
        {
            return visits.Where(v => v.ItemId != "" && (device == null || device == "0" || v.Device == device))
                .GroupBy(v => v.ItemId).Select(g => new ItemFigures(g.ToList(), g.Key)).ToList();
        }

        /// <summary>Search keywords of the visits, most visitors first.</summary>
        private static List<ItemFigures> KeywordFigures(IEnumerable<Visit> visits)
        {
            return visits.Where(v => v.Keyword != "").GroupBy(v => v.Keyword).Select(g => new ItemFigures(g.ToList(), g.Key))
                .OrderByDescending(f => f.Uv).ThenBy(f => f.ItemId, StringComparer.Ordinal).ToList();
        }

        /// <summary>Visits of the last days days before today.</summary>
        private static IEnumerable<Visit> Period(IEnumerable<Visit> visits, int days)
        {
            return visits.Where(v => v.Time.Date < DateTime.Today && v.Time.Date >= DateTime.Today.AddDays(-days));
        }

        private static List<Visit> Visits(string dataDir, DateTime now)
        {
            return TsvFile.Read(Path.Combine(dataDir, "sycm", "visits.tsv")).Select(r => new Visit
            {
                Time = now.AddMinutes(-ToInt(r["minutesAgo"])),
                Visitor = r["visitor"],
                ItemId = r["itemId"],
                Device = r["device"],
                RefType = r["refType"],
                Ref = r["ref"],
                Keyword = Parameter(r["ref"], "q") ?? "",
                Ordered = r["ordered"] == "1",
                Paid = decimal.Parse(r["paid"], CultureInfo.InvariantCulture),
            }).OrderByDescending(v => v.Time).ToList();
        }

        /// <summary>The sycm account whose cookie the request carries, on the host asked; null when none.</summary>
        private static Dictionary<string, string> Account(HttpRequest request)
        {
            string[] cookies = (request.Header("Cookie") ?? "").Split(';').Select(c => c.Trim()).ToArray();
            return TsvFile.Read(Path.Combine(request.DataDir, "sycm", "accounts.tsv"))
                .FirstOrDefault(a => a["host"] == request.Host && cookies.Contains(a["cookie"]));
        }

        private static Dictionary<string, string> Item(string dataDir, string itemId)
        {
            return TsvFile.Read(Path.Combine(dataDir, "items.tsv")).FirstOrDefault(i => i["id"] == itemId)
                ?? new Dictionary<string, string> { { "title", "" }, { "pic", "" } };
        }

        /// <summary>A JSON answer; wrapped in the callback when the request names one (JSONP).</summary>
        private static HttpResponse Json(HttpRequest request, string json)
        {
            string callback = Query(request, "callback");
            return callback == null
                ? HttpResponse.Text(200, "application/json; charset=utf-8", json)
                : HttpResponse.Text(200, "text/javascript; charset=utf-8", callback + "(" + json + ");");
        }

        private static string Query(HttpRequest request, string name)
        {
            return Parameter(request.Url.Query, name);
        }

        /// <summary>A decoded (UTF-8) query parameter of an address or query string; null when absent.</summary>
        private static string Parameter(string address, string name)
        {
            int start = address.IndexOf('?');
            foreach (string pair in address.Substring(start + 1).Split('&'))
            {
                int eq = pair.IndexOf('=');
                if (eq > 0 && pair.Substring(0, eq) == name)
                {
                    return Uri.UnescapeDataString(pair.Substring(eq + 1).Replace('+', ' '));
                }
            }
            return null;
        }

        private static int ToInt(string text)
        {
            int value;
            return int.TryParse(text, out value) ? value : 0;
        }

        private static string Num(decimal value)
        {
            return value.ToString("0.####", CultureInfo.InvariantCulture);
        }

        private static string Str(string text)
        {
            return "\"" + (text ?? "").Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
        }
    }
}
