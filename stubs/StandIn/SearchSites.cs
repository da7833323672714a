// Stand-in for the marketplace's search sites: s.taobao.com (/search: keyword, tab=mall, sort, paging by s=, the
// bcoffset value, the "所有宝贝" bar, the query's words marked in the titles: SearchWords.cs), list.tmall.com (/search_product.htm by keyword or cat=) and list.taobao.com
// (/itemlist/default.htm by cat=, nick=, q=: JSONP with json=on, else the HTML list). Every page is computed from
// data/items.tsv and data/shops.tsv: filtered, sorted and paged from the request, in the markup the program parses.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace StandIn
{
    public static class SearchSites
    {
        public static HttpResponse Handle(HttpRequest request)
        {
            string host = request.Host;
            string path = request.Url.AbsolutePath.ToLowerInvariant();
            if (host == "s.taobao.com" && path.EndsWith("/search"))
            {
                return TaobaoSearch(request);
            }
            if (host == "list.tmall.com" && path.EndsWith("search_product.htm"))
            {
                return TmallSearch(request);
            }
            if (host == "list.taobao.com" && path.EndsWith("/itemlist/default.htm"))
            {
                return ItemList(request);
            }
            return HttpResponse.Text(404, "text/html; charset=utf-8", "<html><body>页面不存在</body></html>");
        }

        /// <summary>s.taobao.com: the first page holds 44 results, page p (s=40(p-1)) the next 40; the mall tab 40 a page.</summary>
        private static HttpResponse TaobaoSearch(HttpRequest request)
        {
            Dictionary<string, string> query = Market.RawQuery(request);
            string keyword = Market.Get(query, "q");
            IEnumerable<MarketItem> found = Market.Matching(Market.Items(request.DataDir), keyword);
            bool mall = Market.Get(query, "tab") == "mall";
            if (mall)
            {
                found = found.Where(i => i.IsMall);
            }
            List<MarketItem> items = Market.Sorted(found, Market.Get(query, "sort"));
            int s = Math.Max(0, Market.Int(query, "s"));
            int first = mall ? 40 : 44;
            int pages = items.Count <= first ? (items.Count == 0 ? 0 : 1) : 1 + (items.Count - first + 39) / 40;
            int page = s == 0 ? 1 : s / 40 + 1;
            List<MarketItem> shown = s == 0 ? items.Take(first).ToList() : items.Skip(s + first - 40).Take(40).ToList();
            // bcoffset: where the mall block starts among the first page's results (the pager links carry it).
            int bcoffset = items.Take(44).TakeWhile(i => !i.IsMall).Count();

            StringBuilder html = new StringBuilder();
            html.Append("<html><head><title>").Append(Market.Html(keyword)).Append(" - 淘宝搜索</title></head><body>\n");
            if (s == 0 && items.Count > 0 && !query.ContainsKey("cd"))
            {
                // The bar offers the whole list (not grouped by seller); its link keeps the sort.
                Dictionary<string, string> all = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                all["q"] = query.ContainsKey("q") ? query["q"] : "";
                all["commend"] = "all";
                all["tab"] = query.ContainsKey("tab") ? query["tab"] : "all";
                all["style"] = "grid";
                all["cd"] = "all";
                if (query.ContainsKey("sort"))
                {
                    all["sort"] = query["sort"];
                }
                html.Append("<div class=\"combobar-copy row\"><div class=\"col\"><a href=\"/search?")
                    .Append(string.Join("&", all.Select(p => p.Key + "=" + p.Value)))
                    .Append("\">所有宝贝</a></div><div class=\"col\">共").Append(items.Count).Append("件</div></div>\n");
            }
            // The result count the gold-parameter workers read (FilterWord: li.result-info, "N件宝贝").
            html.Append("<ul class=\"result\"><li class=\"result-info\">").Append(items.Count).Append("件宝贝</li></ul>\n");
            html.Append("<div class=\"tb-content\">\n");
            List<string> terms = SearchWords.Terms(request.DataDir, keyword);
            foreach (MarketItem item in shown)
            {
                AppendSearchItem(html, item, terms);
            }
            html.Append("</div>\n<div class=\"page-wrap\"><span class=\"page-info\">").Append(page).Append('/').Append(pages).Append("</span>\n");
            string rest = string.Join("&", query.Where(p => !p.Key.Equals("s", StringComparison.OrdinalIgnoreCase)
                && !p.Key.Equals("bcoffset", StringComparison.OrdinalIgnoreCase)).Select(p => p.Key + "=" + p.Value));
            for (int p = 1; p <= pages; p++)
            {
                html.Append("<a class=\"page-num\" href=\"/search?").Append(rest).Append("&bcoffset=").Append(bcoffset)
                    .Append("&s=").Append((p - 1) * 40).Append("\">").Append(p).Append("</a>\n");
            }
            if (page < pages)
            {
                html.Append("<a class=\"page-next\" trace=\"toolbarPagedown\" href=\"/search?").Append(rest).Append("&bcoffset=")
                    .Append(bcoffset).Append("&s=").Append(page * 40).Append("\">下一页</a>\n");
            }
            html.Append("</div></body></html>\n");
            return HttpResponse.Text(200, "text/html; charset=utf-8", html.ToString());
        }

        private static void AppendSearchItem(StringBuilder html, MarketItem item, List<string> terms)
        {
            string url = (item.IsMall ? "http://detail.tmall.com/item.htm?id=" : "http://item.taobao.com/item.htm?id=") + item.Id;
            html.Append("<div class=\"item\">\n<div class=\"col item icon-datalink\" nid=\"").Append(item.Id).Append("\">\n<div class=\"item-box\">\n")
                .Append("<div class=\"photo\"><a href=\"").Append(url).Append("\"><span><img src=\"").Append(item.Pic).Append("\" /></span></a></div>\n")
                .Append("<h3 class=\"summary\"><a href=\"").Append(url).Append("\" title=\"").Append(Market.Html(item.Title)).Append("\">")
                .Append(SearchWords.Highlight(item.Title, terms)).Append("</a></h3>\n")
                .Append("<div class=\"row\"><div class=\"col price\"><em>").Append(item.Price.ToString("0.00")).Append("</em></div>")
                .Append("<div class=\"col end shipping\">").Append(item.Postage == "0.00" || item.Postage == "" ? "免运费" : "运费:" + item.Postage).Append("</div></div>\n")
                .Append("<div class=\"row\"><div class=\"col dealing\">").Append(item.Sales).Append("人付款</div></div>\n")
                .Append("<div class=\"row\"><div class=\"col seller feature-dsi-tgr\"><a href=\"http://store.taobao.com/shop/view_shop.htm?user_number_id=")
                .Append(item.Shop["userId"]).Append("\">").Append(Market.Html(item.Nick)).Append("</a></div>")
                .Append("<div class=\"col\">").Append(item.Favs).Append("人收藏</div>")
                .Append("<div class=\"col end loc\">").Append(Market.Html(item.Shop["location"])).Append("</div></div>\n")
                .Append("<div class=\"row\"><div class=\"col\">").Append(item.Sales / 3).Append("条评论</div><div class=\"col end\">服务")
                .Append(item.IsMall ? "<span class=\"icon-pit icon-service-tianmao\"></span>" : "<span class=\"icon-pit icon-service-xiaobao\"></span>")
                .Append("</div></div>\n")
                .Append("<div class=\"row service-box\">如实描述:").Append(item.Shop["rating"]).Append("</div>\n")
                .Append("</div>\n</div>\n</div>\n");
        }

        /// <summary>list.tmall.com: mall items by keyword (q=) or category (cat=), 60 a page.</summary>
        private static HttpResponse TmallSearch(HttpRequest request)
        {
            Dictionary<string, string> query = Market.RawQuery(request);
            string cat = Market.Get(query, "cat");
            IEnumerable<MarketItem> found = Market.Matching(Market.Items(request.DataDir).Where(i => i.IsMall), Market.Get(query, "q"));
            if (cat != "" && cat != "all" && cat != "0")
            {
                found = found.Where(i => i.CatId == cat);
            }
            List<MarketItem> items = Market.Sorted(found, Market.Get(query, "sort"));
            int s = Math.Max(0, Market.Int(query, "s"));
            int pages = (items.Count + 59) / 60;
            int page = s / 60 + 1;
            StringBuilder html = new StringBuilder("<html><head><title>天猫搜索</title></head><body>\n<div id=\"J_ItemList\">\n");
            foreach (MarketItem item in items.Skip(s).Take(60))
            {
                string url = "http://detail.tmall.com/item.htm?id=" + item.Id;
                html.Append("<div class=\"product\" data-id=\"").Append(item.Id).Append("\">\n<div class=\"product-iWrap\">\n")
                    .Append("<div class=\"productImg-wrap\"><a class=\"productImg\" href=\"").Append(url).Append("\" data-i=\"").Append(item.Id)
                    .Append("\"><img src=\"").Append(item.Pic).Append("\" /></a></div>\n")
                    .Append("<p class=\"productPrice\"><em>").Append(item.Price.ToString("0.00")).Append("</em></p>\n")
                    .Append("<p class=\"productTitle\"><a href=\"").Append(url).Append("\" title=\"").Append(Market.Html(item.Title)).Append("\">")
                    .Append(Market.Html(item.Title)).Append("</a></p>\n")
                    .Append("<div class=\"productShop\"><a class=\"productShop-name\" href=\"http://store.taobao.com/shop/view_shop.htm?user_number_id=")
                    .Append(item.Shop["userId"]).Append("\">").Append(Market.Html(item.Nick)).Append("</a></div>\n")
                    .Append("<p class=\"productStatus\"><span>月成交<em>").Append(item.Sales).Append("笔</em></span></p>\n</div>\n</div>\n");
            }
            html.Append("</div>\n<div class=\"ui-page\"><b class=\"ui-page-s-len\">").Append(page).Append('/').Append(pages).Append("</b>");
            if (page < pages)
            {
                string rest = string.Join("&", query.Where(p => !p.Key.Equals("s", StringComparison.OrdinalIgnoreCase)).Select(p => p.Key + "=" + p.Value));
                html.Append("<a class=\"ui-page-s-next\" href=\"?").Append(rest).Append("&s=").Append(page * 60).Append("\">下一页</a>");
            }
            html.Append("</div>\n</body></html>\n");
            return HttpResponse.Text(200, "text/html; charset=utf-8", html.ToString());
        }

        /// <summary>list.taobao.com: items by category (cat=, 0 = all), seller (nick=) and keyword (q=), pSize a page (96).</summary>
        private static HttpResponse ItemList(HttpRequest request)
        {
            Dictionary<string, string> query = Market.RawQuery(request);
            string cat = Market.Get(query, "cat");
            string nick = Market.Get(query, "nick");
            IEnumerable<MarketItem> found = Market.Matching(Market.Items(request.DataDir), Market.Get(query, "q"));
            if (cat != "" && cat != "0")
            {
                found = found.Where(i => i.CatId == cat);
            }
            if (nick != "")
            {
                found = found.Where(i => i.Nick == nick);
            }
            List<MarketItem> items = Market.Sorted(found, Market.Get(query, "sort"));
            int size = Market.Int(query, "pSize") > 0 ? Market.Int(query, "pSize") : 96;
            int s = Math.Max(0, Market.Int(query, "s"));
            List<MarketItem> shown = items.Skip(s).Take(size).ToList();
            StringBuilder text = new StringBuilder();
            if (Market.Get(query, "json") == "on")
            {
                string callback = Market.Get(query, "callback");
                text.Append(callback == "" ? "(" : callback + "(").Append("{\r\n\"page\":{\"totalNumber\":\"").Append(items.Count)
                    .Append("\",\"currentPage\":\"").Append(s / size + 1).Append("\",\"totalPage\":\"").Append((items.Count + size - 1) / size).Append("\"},\r\n");
                // The category path of the first result, one navigation entry a level.
                text.Append("\"navigation\":[");
                if (items.Count > 0)
                {
                    string[] levels = items[0].Category.Split(new[] { ">>" }, StringSplitOptions.None);
                    for (int l = 0; l < levels.Length; l++)
                    {
                        text.Append(l == 0 ? "{" : ",{").Append("\r\n\t\"name\":\"").Append(Market.Json(levels[l])).Append("\",\r\n\t\"key\":\"cat\",\"value\":\"")
                            .Append(l == levels.Length - 1 ? items[0].CatId : "0").Append("\"}");
                    }
                }
                text.Append("],\r\n\"mallItemList\":null,\r\n\"itemList\":[");
                for (int k = 0; k < shown.Count; k++)
                {
                    MarketItem item = shown[k];
                    text.Append(k == 0 ? "\r\n{" : ",\r\n{").Append("\"image\":\"").Append(item.Pic).Append("\",\"originalImage\":\"").Append(item.Pic)
                        .Append("\",\"title\":\"").Append(Market.Json(item.Title)).Append("\",\"fullTitle\":\"").Append(Market.Json(item.Title))
                        .Append("\",\"itemId\":\"").Append(item.Id).Append("\",\"nick\":\"").Append(Market.Json(item.Nick))
                        .Append("\",\"tradeNum\":\"").Append(item.Sales).Append("\",\"price\":\"").Append(item.Price.ToString("0.00"))
                        .Append("\",\"loc\":\"").Append(Market.Json(item.Shop["location"])).Append("\"}");
                }
                text.Append("]\r\n});");
                return HttpResponse.Text(200, "text/javascript; charset=utf-8", text.ToString());
            }
            text.Append("<html><head><title>淘宝类目</title></head><body>\n<div id=\"list-items\">\n");
            foreach (MarketItem item in shown)
            {
                text.Append("<div class=\"item\"><div class=\"pic\"><a href=\"http://item.taobao.com/item.htm?id=").Append(item.Id).Append("\"><img src=\"")
                    .Append(item.Pic).Append("\" /></a></div><div class=\"item-title\"><a href=\"http://item.taobao.com/item.htm?id=").Append(item.Id)
                    .Append("\">").Append(Market.Html(item.Title)).Append("</a></div><div class=\"price\">").Append(item.Price.ToString("0.00"))
                    .Append("</div><div class=\"seller\">").Append(Market.Html(item.Nick)).Append("</div></div>\n");
            }
            text.Append("</div>\n</body></html>\n");
            return HttpResponse.Text(200, "text/html; charset=utf-8", text.ToString());
        }
    }
}
