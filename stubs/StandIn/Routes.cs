// Stand-in for the outside servers the program talks to: which handler answers for which host. Each host group
// has its own file (MakerServices.cs: the maker's web services); add a group's hosts to the table below.
using System;
using System.Collections.Generic;

namespace StandIn
{
    public static class Routes
    {
        private static readonly Dictionary<string, Func<HttpRequest, HttpResponse>> Table =
            new Dictionary<string, Func<HttpRequest, HttpResponse>>(StringComparer.OrdinalIgnoreCase)
            {
                { "127.0.0.1", MakerServices.Handle },
                { "localhost", MakerServices.Handle },
                { "s.taobao.com", SearchSites.Handle },
                { "list.tmall.com", SearchSites.Handle },
                { "list.taobao.com", SearchSites.Handle },
                { "item.taobao.com", ItemSites.Handle },
                { "detail.tmall.com", ItemSites.Handle },
                { "count.tbcdn.cn", ItemSites.Handle },
                { "sycm.taobao.com", Sycm.Handle },
                { "sycm.sj.tmall.com", Sycm.Handle },
                { "api.linezing.com", Statistics.Handle },
                { "mofang.taobao.com", Mofang.Handle },
                { "new.subway.simba.taobao.com", Simba.Handle },
                { "sell.tmall.com", BackOffice.Handle },
                { "sell.taobao.com", BackOffice.Handle },
                { "upload.tmall.com", BackOffice.Handle },
                { "upload.taobao.com", BackOffice.Handle },
                { "rate.taobao.com", BackOffice.Handle },
                { "img.taobao.com", BackOffice.Handle },
            };

        public static HttpResponse Handle(HttpRequest request)
        {
            Func<HttpRequest, HttpResponse> handler;
            if (Table.TryGetValue(request.Host, out handler))
            {
                return handler(request);
            }
            Console.Error.WriteLine("StandIn: no stand-in for host " + request.Host + " (" + request.Method + " " + request.Url + ")");
            return HttpResponse.Text(404, "text/plain", "no stand-in for host " + request.Host);
        }
    }
}
