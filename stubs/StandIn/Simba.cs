// Stand-in for new.subway.simba.taobao.com (直通车, the marketplace's ads back office) as the keyword-library jobs
// use it after the browser log-in (FilterWord BabyWordEditor and ULMCommonControl, "获取优先类目"):
//   POST /bpenv/getLoginUserInfo.htm   the logged-in user: {"code":"200","result":{"nick":..,"token":"<token>","state":"1"}}; the
//       token is derived from the session cookie the request carries (no cookie: not logged in)
//   POST /insight/loadRelCat.htm?bidword=<utf-8 word>   body ...&token=<token>: the categories of the items whose
//       title holds the bid word (data/items.tsv), most items first:
//       {"code":"200","result":[{"data":[{"category":"a&gt;b","analysisData":{"items":n}},..]}]}
//       A missing cookie or a token that is not the cookie's answers {"code":"601","sessionId":"","msg":"登录已失效"}.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace StandIn
{
    public static class Simba
    {
        public static HttpResponse Handle(HttpRequest request)
        {
            string path = request.Url.AbsolutePath.ToLowerInvariant();
            string cookie = request.Header("Cookie") ?? "";
            if (path.EndsWith("/bpenv/getloginuserinfo.htm"))
            {
                return cookie.Trim() == "" ? Expired()
                    : Json("{\"code\":\"200\",\"result\":{\"nick\":\"" + Market.Json(Nick(cookie)) + "\",\"token\":\"" + Token(cookie) + "\",\"state\":\"1\"}}");
            }
            if (path.EndsWith("/insight/loadrelcat.htm"))
            {
                Dictionary<string, string> form = Form(request.BodyText);
                string token;
                if (cookie.Trim() == "" || !form.TryGetValue("token", out token) || token != Token(cookie))
                {
                    return Expired();
                }
                string word = Market.Get(Market.RawQuery(request), "bidword");
                var categories = Market.Matching(Market.Items(request.DataDir), word)
                    .Where(i => i.Category != "")
                    .GroupBy(i => i.Category)
                    .OrderByDescending(g => g.Count()).ThenBy(g => g.Key, StringComparer.Ordinal);
                return Json("{\"code\":\"200\",\"result\":[{\"bidword\":\"" + Market.Json(word) + "\",\"data\":["
                    + string.Join(",", categories.Select(g => "{\"category\":\"" + Market.Json(g.Key).Replace(">>", "&gt;")
                        + "\",\"analysisData\":{\"items\":" + g.Count() + "}}")) + "]}]}");
            }
            return HttpResponse.Text(404, "text/html; charset=utf-8", "<html><body>页面不存在</body></html>");
        }

        private static HttpResponse Expired()
        {
            return Json("{\"code\":\"601\",\"sessionId\":\"\",\"msg\":\"登录已失效\"}");
        }

        private static HttpResponse Json(string text)
        {
            return HttpResponse.Text(200, "application/json; charset=utf-8", text);
        }

        /// <summary>The form token of a session: the first 16 hex digits of the cookie's MD5.</summary>
        private static string Token(string cookie)
        {
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(cookie.Trim()));
                return string.Concat(hash.Take(8).Select(b => b.ToString("x2")));
            }
        }

        /// <summary>The nick the cookie names (tracknick=..), else "".</summary>
        private static string Nick(string cookie)
        {
            foreach (string part in cookie.Split(';'))
            {
                string[] pair = part.Split(new[] { '=' }, 2);
                if (pair.Length == 2 && pair[0].Trim() == "tracknick")
                {
                    return Market.Decode(pair[1].Trim());
                }
            }
            return "";
        }

        private static Dictionary<string, string> Form(string body)
        {
            Dictionary<string, string> form = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (string pair in (body ?? "").Split('&'))
            {
                int eq = pair.IndexOf('=');
                if (eq > 0)
                {
                    form[pair.Substring(0, eq)] = Market.Decode(pair.Substring(eq + 1));
                }
            }
            return form;
        }
    }
}
