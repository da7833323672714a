// Stand-in for mofang.taobao.com (淘宝魔方, the marketplace's keyword-data service). It answers the three queries the
// program makes, under /p/ (mall accounts) and /s/ (shop accounts) alike, computed from the data folder:
//   mofang/keywords.tsv   per keyword, category and day: word, cid, daysago (1 = yesterday), ssrs (search people),
//                         sscs (searches), djcs (clicks), cjbs (deals), bbs (items found), ztc (bid price)
//   mofang/hours.tsv      per category the share of the day's searches in each hour: cid, hour (0-23), share
// The period is the days from r1 to r2 (dates), at least dfix/tid days, ending at r2 (yesterday if absent).
//   /proxy/query/1202/r1:../r2:../f0:../tfix:../tid:../dfix:../query:<word>   the words that hold every part of the
//       query word, period totals: [[[{"word":..,"ssrs":..,"sscs":..,"zb":..,"dj":..,"sd":..,"dl":..,"cj":..,"bb":"..",
//       "zh":..,"zt":..},..,{"total":n}]]], searches first; "[[[]]]" when no word matches (business/getTCData and
//       004 getTCData read the fields by position: zb = share of the category's searches, sd = share of its clicks,
//       dl = clicks/searches, zh = deals/clicks, zt = average bid)
//   /proxy/query/1201/cid:<cid>/tid:<days>   the words of one category with named fields word, sscs, ssrs, djcs,
//       scdjb, djl, zhl, cjbs, ztc (FilterWord/getMFData)
//   /proxy/query/1131/r1:../r2:../tid:../dfix:../cid:<cid>   the category's searches per hour: [{"mk":hour,"f1":n},..]
//   /s/app/hotword?cid=<cid>[&q=<word>]   the category's hot words page (FilterWord/UHostControl, urls in erji.xml and
//       sanji.xml): per word yesterday's searches (focus), their change on the day before in % and the rank change
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace StandIn
{
    public static class Mofang
    {
        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        public static HttpResponse Handle(HttpRequest request)
        {
            string path = Uri.UnescapeDataString(request.Url.AbsolutePath);
            if (path.EndsWith("/app/hotword"))
            {
                return HotWords(request);
            }
            Match m = Regex.Match(path, "^/[ps]/proxy/query/(\\d+)/(.*)$");
            if (!m.Success)
            {
                return HttpResponse.Text(404, "text/plain", "no mofang query at " + path);
            }
            string args = m.Groups[2].Value;
            List<Dictionary<string, string>> rows;
            lock (TsvFile.Sync)
            {
                rows = TsvFile.Read(Path.Combine(request.DataDir, "mofang/keywords.tsv"));
            }
            switch (m.Groups[1].Value)
            {
                case "1202":
                    return Json(QueryWords(rows, Arg(args, "query"), Period(args)));
                case "1201":
                    return Json(CategoryWords(rows, Arg(args, "cid"), Days(Arg(args, "tid")) == 1 ? 1 : 7));
                case "1131":
                    List<Dictionary<string, string>> hours;
                    lock (TsvFile.Sync)
                    {
                        hours = TsvFile.Read(Path.Combine(request.DataDir, "mofang/hours.tsv"));
                    }
                    return Json(Hours(rows, hours, Arg(args, "cid"), Period(args)));
                default:
                    return HttpResponse.Text(404, "text/plain", "no mofang query " + m.Groups[1].Value);
            }
        }

        private static HttpResponse Json(string text)
        {
            return HttpResponse.Text(200, "application/json; charset=utf-8", text);
        }

        /// <summary>The value of "name:value" among the query's "/"-separated segments.</summary>
        private static string Arg(string args, string name)
        {
            Match m = Regex.Match(args, "(?:^|/)" + name + ":([^/]*)");
            return m.Success ? m.Groups[1].Value : "";
        }

        private static int Days(string text)
        {
            int n;
            return int.TryParse(Regex.Match(text, "^\\d+").Value, out n) ? n : 0;
        }

        /// <summary>The days-ago numbers (1 = yesterday) the query's period covers.</summary>
        private static HashSet<int> Period(string args)
        {
            DateTime today = DateTime.Today;
            DateTime r1, r2;
            if (!DateTime.TryParseExact(Arg(args, "r2"), "yyyy-MM-dd", Inv, DateTimeStyles.None, out r2))
            {
                r2 = today.AddDays(-1);
            }
            if (!DateTime.TryParseExact(Arg(args, "r1"), "yyyy-MM-dd", Inv, DateTimeStyles.None, out r1) || r1 > r2)
            {
                r1 = r2;
            }
            int days = Math.Max((int)(r2 - r1).TotalDays + 1, Math.Max(Days(Arg(args, "dfix")), 1));
            int last = (int)(today - r2).TotalDays;
            return new HashSet<int>(Enumerable.Range(last, days));
        }

        private class Totals
        {
            public string Word, Cid;
            public long Ssrs, Sscs, Djcs, Cjbs, Bbs;
            public double Ztc;
        }

        /// <summary>Each word's totals over the period, per category.</summary>
        private static List<Totals> Sum(IEnumerable<Dictionary<string, string>> rows, HashSet<int> period)
        {
            return rows.Where(r => period.Contains(Days(r["daysago"])))
                .GroupBy(r => r["word"] + "\t" + r["cid"])
                .Select(g => new Totals
                {
                    Word = g.First()["word"],
                    Cid = g.First()["cid"],
                    Ssrs = g.Sum(r => Long(r["ssrs"])),
                    Sscs = g.Sum(r => Long(r["sscs"])),
                    Djcs = g.Sum(r => Long(r["djcs"])),
                    Cjbs = g.Sum(r => Long(r["cjbs"])),
                    Bbs = Long(g.OrderBy(r => Days(r["daysago"])).First()["bbs"]),
                    Ztc = g.Average(r => double.Parse(r["ztc"], Inv)),
                })
                .OrderByDescending(t => t.Sscs).ToList();
        }

        private static long Long(string text)
        {
            long n;
            return long.TryParse(text, out n) ? n : 0;
        }

        private static string Ratio(double a, double b)
        {
            return (b == 0 ? 0 : a / b).ToString("0.####", Inv);
        }

        private static string Text(string s)
        {
            return "\"" + s.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
        }

        private static string QueryWords(List<Dictionary<string, string>> rows, string query, HashSet<int> period)
        {
            string[] parts = query.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            List<Totals> all = Sum(rows, period);
            List<Totals> found = parts.Length == 0 ? new List<Totals>() : all.Where(t => parts.All(p => t.Word.Contains(p))).ToList();
            if (found.Count == 0)
            {
                return "[[[]]]";
            }
            StringBuilder json = new StringBuilder("[[[");
            foreach (Totals t in found)
            {
                long catSscs = all.Where(c => c.Cid == t.Cid).Sum(c => c.Sscs);
                long catDjcs = all.Where(c => c.Cid == t.Cid).Sum(c => c.Djcs);
                json.Append("{\"word\":").Append(Text(t.Word))
                    .Append(",\"ssrs\":").Append(t.Ssrs)
                    .Append(",\"sscs\":").Append(t.Sscs)
                    .Append(",\"zb\":").Append(Ratio(t.Sscs, catSscs))
                    .Append(",\"dj\":").Append(t.Djcs)
                    .Append(",\"sd\":").Append(Ratio(t.Djcs, catDjcs))
                    .Append(",\"dl\":").Append(Ratio(t.Djcs, t.Sscs))
                    .Append(",\"cj\":").Append(t.Cjbs)
                    .Append(",\"bb\":\"").Append(t.Bbs).Append('"')
                    .Append(",\"zh\":").Append(Ratio(t.Cjbs, t.Djcs))
                    .Append(",\"zt\":").Append(t.Ztc.ToString("0.##", Inv))
                    .Append("},");
            }
            return json.Append("{\"total\":").Append(found.Count).Append("}]]]").ToString();
        }

        private static string CategoryWords(List<Dictionary<string, string>> rows, string cid, int days)
        {
            List<Totals> all = Sum(rows, new HashSet<int>(Enumerable.Range(1, days)));
            long catDjcs = all.Where(c => c.Cid == cid).Sum(c => c.Djcs);
            return "[" + string.Join(",", all.Where(t => t.Cid == cid).Select(t =>
                "{\"word\":" + Text(t.Word) + ",\"sscs\":" + t.Sscs + ",\"ssrs\":" + t.Ssrs + ",\"djcs\":" + t.Djcs
                + ",\"scdjb\":" + Ratio(t.Djcs, catDjcs) + ",\"djl\":" + Ratio(t.Djcs, t.Sscs) + ",\"zhl\":" + Ratio(t.Cjbs, t.Djcs)
                + ",\"cjbs\":" + t.Cjbs + ",\"ztc\":" + t.Ztc.ToString("0.##", Inv) + "}")) + "]";
        }

private static HttpResponse HotWords(HttpRequest request)
        {
            Dictionary<string, string> query = Market.RawQuery(request);
            string cid = Market.Get(query, "cid"), q = Market.Get(query, "q");
            List<Dictionary<string, string>> rows;
            lock (TsvFile.Sync)
            {
                rows = TsvFile.Read(Path.Combine(request.DataDir, "mofang/keywords.tsv"));
            }
            rows = rows.Where(r => r["cid"] == cid && r["word"].Contains(q)).ToList();
            List<Totals> today = Sum(rows, new HashSet<int> { 1 }), before = Sum(rows, new HashSet<int> { 2 });
            StringBuilder html = new StringBuilder("<html><head><meta charset=\"utf-8\"><title>魔方 热词</title></head><body>\n");
            for (int i = 0; i < today.Count; i++)
            {
                Totals t = today[i];
                int was = before.FindIndex(b => b.Word == t.Word);
                long prev = was < 0 ? 0 : before[was].Sscs;
                html.Append("<div class=\"row\"><span class=\"title\"><a>").Append(Market.Html(t.Word)).Append("</a></span>")
                    .Append("<span class=\"focus\"><em>").Append(t.Sscs).Append("</em></span>")
                    .Append("<span class=\"grow\"><em>").Append(prev == 0 ? "-" : ((t.Sscs - prev) * 100.0 / prev).ToString("0.0", Inv) + "%").Append("</em></span>")
                    .Append("<span class=\"grow\"><em>").Append(was < 0 ? "-" : (was - i).ToString(Inv)).Append("</em></span></div>\n");
            }
            return HttpResponse.Text(200, "text/html; charset=utf-8", html.Append("</body></html>").ToString());
        }

                private static string Hours(List<Dictionary<string, string>> rows, List<Dictionary<string, string>> hours, string cid, HashSet<int> period)
        {
            long searches = Sum(rows, period).Where(t => t.Cid == cid).Sum(t => t.Sscs);
            List<Dictionary<string, string>> shares = hours.Where(h => h["cid"] == cid).ToList();
            double whole = shares.Sum(h => double.Parse(h["share"], Inv));
            return "[" + string.Join(",", shares.Select(h => "{\"mk\":" + h["hour"] + ",\"f1\":"
                + (whole == 0 ? 0 : Math.Round(searches * double.Parse(h["share"], Inv) / whole)).ToString(Inv) + "}")) + "]";
        }
    }
}
