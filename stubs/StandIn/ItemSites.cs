// Stand-in for the marketplace's item pages and counters: item.taobao.com and detail.tmall.com (/item.htm?id=:
// title, seller nick, main picture (J_ImgBooth), price, attribute list, shop rank and good-rate, the microscope-data meta with the shop id,
// and the listing cycle as starts=/ends= in milliseconds) and count.tbcdn.cn (/counter3?keys=...&callback=: item
// sales DFX_200_1_, item views ICVT_7_, item favourites ICCP_1_, shop views SCCP_2_), from data/items.tsv and
// data/shops.tsv.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;

namespace StandIn
{
    public static class ItemSites
    {
        public static HttpResponse Handle(HttpRequest request)
        {
            Dictionary<string, string> query = Market.RawQuery(request);
            List<MarketItem> items = Market.Items(request.DataDir);
            if (request.Host == "count.tbcdn.cn")
            {
                return Counter(items, query);
            }
            string id = Market.Get(query, "id");
            MarketItem item = items.FirstOrDefault(i => i.Id == id);
            if (item == null || !request.Url.AbsolutePath.EndsWith("item.htm", StringComparison.OrdinalIgnoreCase))
            {
                return HttpResponse.Text(404, "text/html; charset=utf-8", "<html><body>很抱歉，您查看的宝贝不存在，可能已下架或者被转移。</body></html>");
            }
            bool mallPage = request.Host == "detail.tmall.com";
            DateTime now = DateTime.Now;
            DateTime ends = item.DelistTime(now);
            StringBuilder html = new StringBuilder();
            html.Append("<html><head><title>").Append(Market.Html(item.Title)).Append(mallPage ? "-tmall.com天猫" : "-淘宝网").Append("</title>\n")
                .Append("<meta name=\"microscope-data\" content=\"pageId=").Append(item.Id).Append(";prototypeId=").Append(mallPage ? "2" : "1")
                .Append(";siteCategory=1;shopId=").Append(item.Shop["shopId"]).Append(";userid=").Append(item.Shop["userId"]).Append(";\">\n")
                .Append("</head><body>\n<div id=\"J_Pine\" data-nick=\"").Append(WebUtility.UrlEncode(item.Nick)).Append("\" data-tnick=\"")
                .Append(WebUtility.UrlEncode(item.Nick)).Append("\" data-itemid=\"").Append(item.Id).Append("\"></div>\n")
                .Append("<h3 class=\"tb-main-title\">").Append(Market.Html(item.Title)).Append("</h3>\n")
                .Append("<img id=\"J_ImgBooth\" ").Append(mallPage ? "src=\"" : "data-src=\"").Append(item.Pic).Append("\" />\n")
                .Append("<em class=\"tb-rmb-num\">").Append(item.Price.ToString("0.00")).Append("</em>\n")
                .Append("<div class=\"tb-sell-counter\">月销量 <span class=\"tb-count\">").Append(item.Sales).Append("</span></div>\n")
                .Append("<div class=\"tb-category\">").Append(Market.Html(item.Category)).Append("</div>\n")
                .Append(mallPage ? "<ul id=\"J_AttrUL\">" : "<ul class=\"attributes-list\">");
            foreach (string attribute in item.Attributes.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
            {
                html.Append("<li title=\"").Append(Market.Html(attribute)).Append("\">").Append(Market.Html(attribute)).Append("</li>");
            }
            html.Append("</ul>\n<div class=\"tb-shop-info\"><div class=\"tb-shop-name\"><a href=\"http://store.taobao.com/shop/view_shop.htm?user_number_id=")
                .Append(item.Shop["userId"]).Append("\">").Append(Market.Html(item.Nick)).Append("</a></div>\n<span class=\"shop-rank\">");
            if (item.Shop["rank"] != "")
            {
                html.Append("<a href=\"http://rate.taobao.com/user-rate-").Append(item.Shop["userId"]).Append(".htm\"><img src=\"http://pics.taobaocdn.com/newrank/")
                    .Append(item.Shop["rank"]).Append(".gif\" /></a>");
            }
            html.Append("</span>\n<ul class=\"shop-rate\"><li class=\"goodrate\">好评率:").Append(item.Shop["goodrate"]).Append("</li></ul></div>\n")
                .Append("<script>var g_config = {itemId:\"").Append(item.Id).Append("\", shopId:\"").Append(item.Shop["shopId"])
                .Append(mallPage ? "\", sellerNickName:\"" + WebUtility.UrlEncode(item.Nick) : "\", sellerNick:\"" + Market.Json(item.Nick))
                .Append("\", valItemInfo:\"http://tbskip.taobao.com/json/show_buyer_list.htm?bid_page=1&item_id=").Append(item.Id)
                .Append("&seller_num_id=").Append(item.Shop["userId"]).Append("&starts=").Append(Market.UnixMs(ends.AddDays(-7)))
                .Append("&ends=").Append(Market.UnixMs(ends)).Append("&title=").Append(WebUtility.UrlEncode(item.Title)).Append("\"};</script>\n")
                .Append("</body></html>\n");
            return HttpResponse.Text(200, "text/html; charset=utf-8", html.ToString());
        }

        private static HttpResponse Counter(List<MarketItem> items, Dictionary<string, string> query)
        {
            List<string> values = new List<string>();
            foreach (string key in Market.Get(query, "keys").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string subject = key.Substring(key.LastIndexOf('_') + 1);
                MarketItem item = items.FirstOrDefault(i => i.Id == subject);
                long value = 0;
                if (key.StartsWith("DFX_200_1_") && item != null)
                {
                    value = item.Sales;
                }
                else if (key.StartsWith("ICVT_7_") && item != null)
                {
                    value = item.Views;
                }
                else if (key.StartsWith("ICCP_1_") && item != null)
                {
                    value = item.Favs;
                }
                else if (key.StartsWith("SCCP_2_"))
                {
                    value = items.Where(i => i.Shop["shopId"] == subject).Sum(i => i.Views);
                }
                values.Add("\"" + key + "\":" + value);
            }
            string callback = Market.Get(query, "callback");
            return HttpResponse.Text(200, "text/javascript; charset=utf-8", callback + "({" + string.Join(",", values) + "});");
        }
    }
}
