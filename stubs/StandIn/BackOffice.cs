// Stand-in for the marketplace's seller back office and the pages the shop sync reads: the on-sale list and the title
// change (sell.tmall.com / sell.taobao.com), the item edit page (upload.tmall.com / upload.taobao.com), the shop
// rating pages (rate.taobao.com) and item pictures (img.taobao.com, a small generated image). The sync's sales list
// (list.taobao.com) is answered by SearchSites.cs, its conversion and dwell figures (api.linezing.com) by Statistics.cs.
// The logged-in seller is the shop named in data/backoffice/account.tsv; its items are those of data/items.tsv with
// that nick (shops.tsv gives its ids and type, B = mall). Per-item back-office settings (showcase recommendation,
// listing duration, attributes left empty) are in data/backoffice/items.tsv, the rating figures in
// data/backoffice/rates.tsv.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace StandIn
{
    public static class BackOffice
    {
        private const int PageSize = 20;

        public static HttpResponse Handle(HttpRequest request)
        {
            string path = request.Url.AbsolutePath.ToLowerInvariant();
            switch (request.Host)
            {
                case "sell.tmall.com":
                case "sell.taobao.com":
                    if (path.EndsWith("/goods_on_sale.htm"))
                    {
                        return OnSale(request);
                    }
                    if (path.EndsWith("/goods_title.htm"))
                    {
                        return ChangeTitle(request);
                    }
                    break;
                case "upload.tmall.com":
                case "upload.taobao.com":
                    if (path.EndsWith("/edit.htm"))
                    {
                        return EditPage(request);
                    }
                    break;
                case "rate.taobao.com":
                    return Rate(request, path);
                case "img.taobao.com":
                    return Picture(request);
            }
            return HttpResponse.Text(404, "text/html; charset=utf-8", "<html><body>页面不存在</body></html>");
        }

        // ---- the seller and its items ----

        private static Dictionary<string, string> Account(string dataDir)
        {
            return TsvFile.Read(Path.Combine(dataDir, "backoffice", "account.tsv")).FirstOrDefault();
        }

        private static Dictionary<string, string> Shop(string dataDir, string nick)
        {
            return TsvFile.Read(Path.Combine(dataDir, "shops.tsv")).FirstOrDefault(s => s["nick"] == nick);
        }

        private static Dictionary<string, Dictionary<string, string>> Settings(string dataDir)
        {
            return TsvFile.Read(Path.Combine(dataDir, "backoffice", "items.tsv")).GroupBy(r => r["id"]).ToDictionary(g => g.Key, g => g.First());
        }

        private static string Setting(Dictionary<string, Dictionary<string, string>> settings, string id, string name, string fallback)
        {
            Dictionary<string, string> row;
            string value;
            return settings.TryGetValue(id, out row) && row.TryGetValue(name, out value) && value != "" ? value : fallback;
        }

        /// <summary>The start of the item's current listing: listings run in cycles of the item's duration from its first listing.</summary>
        public static DateTime CurrentListing(MarketItem item, int days, DateTime now)
        {
            DateTime start = item.ListTime;
            if (start < now)
            {
                start = start.AddDays(days * Math.Floor((now - start).TotalDays / days));
            }
            return start;
        }

        private static bool LoggedIn(HttpRequest request)
        {
            // In this stub, any non-empty Cookie header counts as logged in. The marketplace back
            // office checks that the cookie names a live session.
            return (request.Header("Cookie") ?? "").Trim() != "";
        }

        private static Dictionary<string, string> Form(HttpRequest request)
        {
            Dictionary<string, string> form = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (string pair in Encoding.ASCII.GetString(request.Body).Split('&'))
            {
                int eq = pair.IndexOf('=');
                if (eq > 0)
                {
                    form[pair.Substring(0, eq)] = Market.Decode(pair.Substring(eq + 1));
                }
            }
            return form;
        }

        // ---- sell.*: the on-sale list (POST page=N, 20 rows a page) ----

        private static HttpResponse OnSale(HttpRequest request)
        {
            if (!LoggedIn(request))
            {
                return HttpResponse.Text(200, "text/html; charset=utf-8", ""); // the session is gone: nothing to show
            }
            Dictionary<string, string> account = Account(request.DataDir);
            Dictionary<string, string> shop = Shop(request.DataDir, account["nick"]);
            bool mall = shop["type"] == "B";
            string sellHost = mall ? "sell.tmall.com" : "sell.taobao.com";
            Dictionary<string, Dictionary<string, string>> settings = Settings(request.DataDir);
            DateTime now = DateTime.Now;
            var items = Market.Items(request.DataDir).Where(i => i.Nick == shop["nick"])
                .Select(i => new { Item = i, Listed = CurrentListing(i, int.Parse(Setting(settings, i.Id, "duration", "7")), now), Recommend = Setting(settings, i.Id, "recommend", "0") == "1" })
                .OrderByDescending(x => x.Listed).ThenBy(x => x.Item.Id).ToList();
            int page;
            if (!int.TryParse(Form(request).ContainsKey("page") ? Form(request)["page"] : "1", out page) || page < 1)
            {
                page = 1;
            }
            StringBuilder html = new StringBuilder();
            html.Append("<html><head><meta charset=\"utf-8\"><title>出售中的宝贝</title></head><body>\n");
            html.Append("<div class=\"nav\"><a href=\"http://").Append(sellHost).Append("/auction/goods/goods_on_sale.htm\">出售中的宝贝</a> ");
            html.Append("<a href=\"http://rate.taobao.com/user-rate-").Append(shop["userId"]).Append(".htm?userid=").Append(shop["userId"]).Append("&amp;from=sell\">").Append(Market.Html(shop["nick"])).Append("</a></div>\n");
            html.Append("<form method=\"post\"><input type=\"hidden\" name=\"sign_account\" value=\"").Append(shop["userId"]).Append("\"/>\n");
            html.Append("<div>出售中的宝贝<strong id=\"J_onSaleCount_1\">(").Append(items.Count).Append(")</strong></div>\n");
            if (!mall)
            {
                html.Append("<div>橱窗推荐位 <span id=\"J_maxRecommendNum_1\">(").Append(account.ContainsKey("recommendMax") ? account["recommendMax"] : "0")
                    .Append(")</span> 已推荐 <span id=\"J_curRecommendNum_1\">(").Append(items.Count(x => x.Recommend)).Append(")</span></div>\n");
            }
            html.Append("<table class=\"goods\"><tbody>\n");
            foreach (var x in items.Skip((page - 1) * PageSize).Take(PageSize))
            {
                string url = "http://" + (mall ? "detail.tmall.com" : "item.taobao.com") + "/item.htm?id=" + x.Item.Id;
                html.Append("<tr class=\"").Append(x.Recommend ? "recommend with-sid" : "with-sid").Append("\">");
                html.Append("<td><input type=\"checkbox\" name=\"selectedIds\" value=\"").Append(x.Item.Id).Append("\"/></td>");
                html.Append("<td><a href=\"").Append(url).Append("\"><img src=\"").Append(Market.Html(x.Item.Pic)).Append("_80x80.jpg\"/></a></td>");
                html.Append("<td><div><p><a href=\"").Append(url).Append("\" target=\"_blank\">").Append(Market.Html(x.Item.Title)).Append("</a></p><p>").Append(Market.Html(x.Item.Category)).Append("</p></div></td>");
                html.Append("<td>").Append(x.Item.Price.ToString("0.00", CultureInfo.InvariantCulture)).Append("</td>");
                // Stock is always 100 in this stub. The back office shows each item's own
                // quantity.
                html.Append("<td>100</td><td>").Append(x.Item.Sales).Append("</td>");
                html.Append("<td>").Append(x.Listed.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)).Append("<br/>").Append(x.Listed.ToString("HH:mm", CultureInfo.InvariantCulture)).Append("</td>");
                html.Append("<td><a href=\"http://upload.").Append(mall ? "tmall" : "taobao").Append(".com/auction/publish/edit.htm?item_num_id=").Append(x.Item.Id).Append("&amp;auto=false\">编辑宝贝</a></td></tr>\n");
            }
            html.Append("</tbody></table>\n<div class=\"page\">第").Append(page).Append("页，共").Append(Math.Max(1, (items.Count + PageSize - 1) / PageSize)).Append("页</div></form></body></html>");
            return HttpResponse.Text(200, "text/html; charset=utf-8", html.ToString());
        }

        // ---- sell.*: the title change (POST newItemTitleStr, id, _tb_token_) ----

        private static HttpResponse ChangeTitle(HttpRequest request)
        {
            Dictionary<string, string> form = Form(request);
            string id = form.ContainsKey("id") ? form["id"] : "";
            string newTitle = (form.ContainsKey("newItemTitleStr") ? form["newItemTitleStr"] : "").Trim();
            // This stub only checks that _tb_token_ is present and non-empty. The back office also
            // checks that it matches the session's token.
            if (!LoggedIn(request) || !form.ContainsKey("_tb_token_") || form["_tb_token_"] == "")
            {
                return Json("{\"success\":false,\"message\":\"登录已失效，请重新登录\"}");
            }
            if (newTitle == "" || Encoding.GetEncoding("gb2312").GetByteCount(newTitle) > 60)
            {
                return Json("{\"success\":false,\"message\":\"宝贝标题不能为空，且最多60个字节（30个汉字）\"}");
            }
            string nick = Account(request.DataDir)["nick"];
            lock (TsvFile.Sync)
            {
                string file = Path.Combine(request.DataDir, "items.tsv");
                string[] columns = File.ReadLines(file, Encoding.UTF8).First().Split('\t');
                List<Dictionary<string, string>> rows = TsvFile.Read(file);
                Dictionary<string, string> row = rows.FirstOrDefault(r => r["id"] == id);
                if (row == null || row["nick"] != nick)
                {
                    return Json("{\"success\":false,\"message\":\"您不能编辑不是自己的宝贝\"}");
                }
                row["title"] = newTitle;
                TsvFile.Write(file, columns, rows);
            }
            return Json("{\"success\":true,\"id\":\"" + id + "\",\"title\":\"" + Market.Json(newTitle) + "\"}");
        }

        private static HttpResponse Json(string text)
        {
            return HttpResponse.Text(200, "application/json; charset=utf-8", text);
        }

        // ---- upload.*: the item edit page (category, attributes, listing duration) ----

        private static HttpResponse EditPage(HttpRequest request)
        {
            string id = Market.Get(Market.RawQuery(request), "item_num_id");
            Dictionary<string, string> account = Account(request.DataDir);
            MarketItem item = Market.Items(request.DataDir).FirstOrDefault(i => i.Id == id);
            if (item == null || item.Nick != account["nick"])
            {
                return HttpResponse.Text(200, "text/html; charset=utf-8", "<html><body><div class=\"error\">您不能编辑不是自己的宝贝，本次操作错误码为：403</div></body></html>");
            }
            Dictionary<string, Dictionary<string, string>> settings = Settings(request.DataDir);
            string duration = Setting(settings, id, "duration", "7");
            string[] empty = Setting(settings, id, "missing", "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            List<KeyValuePair<string, string>> attributes = new List<KeyValuePair<string, string>>();
            // In this stub, the brand is the nick without 旗舰店 for mall items and empty otherwise.
            // The back office shows the brand the seller entered.
            attributes.Add(new KeyValuePair<string, string>("品牌", item.IsMall ? item.Nick.Replace("旗舰店", "") : ""));
            foreach (string pair in (item.Attributes ?? "").Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int colon = pair.IndexOf(':');
                if (colon > 0)
                {
                    attributes.Add(new KeyValuePair<string, string>(pair.Substring(0, colon).Trim(), pair.Substring(colon + 1).Trim()));
                }
            }
            foreach (string name in empty)
            {
                attributes.RemoveAll(a => a.Key == name.Trim());
                attributes.Add(new KeyValuePair<string, string>(name.Trim(), ""));
            }
            StringBuilder html = new StringBuilder();
            html.Append("<html><head><meta charset=\"utf-8\"><title>编辑宝贝</title></head><body>\n<h2>宝贝基本信息</h2>\n");
            html.Append("<ul class=\"cate\"><li>类目：").Append(Market.Html(item.Category)).Append("</li></ul><span class=\"cate-title\">").Append(Market.Html(item.Category)).Append("</span>\n");
            html.Append("<input id=\"TitleID\" name=\"_fma.pu._0.t\" type=\"text\" value=\"").Append(Market.Html(item.Title)).Append("\"/>\n");
            html.Append("<div id=\"J_module-property\"><div><ul>\n");
            foreach (KeyValuePair<string, string> a in attributes)
            {
                html.Append("<li><label>").Append(Market.Html(a.Key)).Append("：</label><span><ul><li><input type=\"text\" value=\"").Append(Market.Html(a.Value)).Append("\"/></li></ul></span></li>\n");
            }
            html.Append("</ul></div></div>\n");
            if (!item.IsMall)
            {
                // The C-shop layout of the same attributes: li#itemproperties, a text input per label.
                html.Append("<ul><li id=\"itemproperties\"><span><div><div><ul>\n");
                foreach (KeyValuePair<string, string> a in attributes)
                {
                    html.Append("<li><label>").Append(Market.Html(a.Key)).Append("：</label><span><input type=\"text\" value=\"").Append(Market.Html(a.Value)).Append("\"/></span></li>\n");
                }
                html.Append("</ul></div></div></span></li></ul>\n");
            }
            html.Append("<div class=\"duration\">有效期：");
            foreach (string days in new[] { "7", "14" })
            {
                html.Append("<input type=\"radio\" name=\"_fma.pu._0.du\" value=\"").Append(days).Append("\"").Append(days == duration ? " checked=\"checked\"" : "").Append("/>").Append(days).Append("天 ");
            }
            html.Append("</div></body></html>");
            return HttpResponse.Text(200, "text/html; charset=utf-8", html.ToString());
        }

        // ---- rate.taobao.com: the rating page and the 30-day service figures (JSONP) ----

        private static HttpResponse Rate(HttpRequest request, string path)
        {
            List<Dictionary<string, string>> shops = TsvFile.Read(Path.Combine(request.DataDir, "shops.tsv"));
            Dictionary<string, string> shop;
            if (path.StartsWith("/user-rate-"))
            {
                string key = path.Substring("/user-rate-".Length).Replace(".htm", "");
                shop = shops.FirstOrDefault(s => s["userId"] == key || s["shopId"] == key);
                if (shop == null)
                {
                    return HttpResponse.Text(200, "text/html; charset=utf-8", "<html><body>很抱歉，您查看的页面不存在</body></html>");
                }
                Dictionary<string, string> rates = Rates(request.DataDir, shop["nick"]);
                StringBuilder html = new StringBuilder();
                html.Append("<html><head><meta charset=\"utf-8\"><title>").Append(Market.Html(shop["nick"])).Append(" 信用评价</title></head><body>\n");
                html.Append("<input type=\"hidden\" id=\"monthuserid\" value=\"").Append(shop["userId"]).Append("\"/>\n");
                if (rates != null)
                {
                    foreach (string[] dsr in new[] { new[] { "desc", "宝贝与描述相符：" }, new[] { "service", "卖家的服务态度：" }, new[] { "ship", "卖家发货的速度：" } })
                    {
                        double mine = Number(rates[dsr[0]]), industry = Number(rates[dsr[0] + "Ind"]);
                        double percent = industry == 0 ? 0 : Math.Abs(mine - industry) / industry * 100;
                        html.Append("<div class=\"item-scrib\"><span class=\"title\">").Append(dsr[1]).Append("</span><em title=\"").Append(rates[dsr[0]]).Append("分\" class=\"count\">")
                            .Append(rates[dsr[0]]).Append("</em><em>比同行业平均水平<strong class=\"percent ").Append(mine < industry ? "lower" : mine > industry ? "over" : "normal").Append("\">")
                            .Append(percent.ToString("0.00", CultureInfo.InvariantCulture)).Append("%</strong></em></div>\n");
                    }
                }
                html.Append("<ul><li class=\"goodrate\">好评率：").Append(shop["goodrate"]).Append("</li></ul><em style=\"color:gray;\">好评率：").Append(shop["goodrate"]).Append("</em>\n</body></html>");
                return HttpResponse.Text(200, "text/html; charset=utf-8", html.ToString());
            }
            if (path.StartsWith("/shopservice4c.htm"))
            {
                Dictionary<string, string> query = Market.RawQuery(request);
                string callback = Market.Get(query, "callback");
                shop = shops.FirstOrDefault(s => s["userId"] == Market.Get(query, "userNumId"));
                Dictionary<string, string> rates = shop == null ? null : Rates(request.DataDir, shop["nick"]);
                StringBuilder json = new StringBuilder("{");
                if (rates != null)
                {
                    string[] keys = { "avgRefund", "refundDays", "ratPunish", "punish", "refundRate", "refundRate", "complaints", "complaint" };
                    for (int i = 0; i < keys.Length; i += 2)
                    {
                        json.Append(i == 0 ? "" : ",").Append("\"").Append(keys[i]).Append("\":{\"localVal\":\"").Append(rates[keys[i + 1]]).Append("\",\"indVal\":\"").Append(rates[keys[i + 1] + "Ind"]).Append("\"}");
                    }
                }
                json.Append("}");
                return HttpResponse.Text(200, "text/javascript; charset=utf-8", (callback == "" ? "" : callback + "(") + json + (callback == "" ? "" : ")"));
            }
            return HttpResponse.Text(404, "text/html; charset=utf-8", "<html><body>页面不存在</body></html>");
        }

        private static Dictionary<string, string> Rates(string dataDir, string nick)
        {
            return TsvFile.Read(Path.Combine(dataDir, "backoffice", "rates.tsv")).FirstOrDefault(r => r["nick"] == nick);
        }

        private static double Number(string text)
        {
            double value;
            return double.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out value) ? value : 0;
        }

        // ---- img.taobao.com: a small generated picture per item (80x80, 24-bit BMP) ----

        private static HttpResponse Picture(HttpRequest request)
        {
            // Every picture is a generated 80x80 BMP, whatever size or extension the name asks
            // for. img.taobao.com serves the uploaded image instead.
            string name = Path.GetFileName(request.Url.AbsolutePath);
            string id = new string(name.TakeWhile(char.IsDigit).ToArray());
            int hash = id.Aggregate(17, (h, c) => unchecked(h * 31 + c));
            byte r = (byte)(80 + (hash & 0x7f)), g = (byte)(80 + ((hash >> 7) & 0x7f)), b = (byte)(80 + ((hash >> 14) & 0x7f));
            const int size = 80;
            int stride = size * 3;
            byte[] bmp = new byte[54 + stride * size];
            Encoding.ASCII.GetBytes("BM").CopyTo(bmp, 0);
            BitConverter.GetBytes(bmp.Length).CopyTo(bmp, 2);
            BitConverter.GetBytes(54).CopyTo(bmp, 10);
            BitConverter.GetBytes(40).CopyTo(bmp, 14);
            BitConverter.GetBytes(size).CopyTo(bmp, 18);
            BitConverter.GetBytes(size).CopyTo(bmp, 22);
            BitConverter.GetBytes((short)1).CopyTo(bmp, 26);
            BitConverter.GetBytes((short)24).CopyTo(bmp, 28);
            BitConverter.GetBytes(stride * size).CopyTo(bmp, 34);
            for (int y = 0; y < size; y++)
            {
                for (int x = 0; x < size; x++)
                {
                    // A framed square with one stripe per digit of the id's last four digits.
                    bool frame = x < 4 || y < 4 || x >= size - 4 || y >= size - 4;
                    int digit = id.Length >= 4 ? id[id.Length - 4 + Math.Min(3, x / 20)] - '0' : 0;
                    bool stripe = y >= 20 && y < 20 + 4 * (digit + 1) && x % 20 > 3;
                    int o = 54 + y * stride + x * 3;
                    bmp[o] = frame ? (byte)40 : stripe ? (byte)255 : b;
                    bmp[o + 1] = frame ? (byte)40 : stripe ? (byte)255 : g;
                    bmp[o + 2] = frame ? (byte)40 : stripe ? (byte)255 : r;
                }
            }
            return HttpResponse.Bytes(200, "image/bmp", bmp);
        }
    }
}
