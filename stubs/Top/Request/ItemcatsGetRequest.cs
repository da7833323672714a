// Stands in for the open-platform SDK (TopSdk.dll, namespace Top.Api; not obtainable): only what the program calls.
using System.Collections.Generic;
using Top.Api.Response;

namespace Top.Api.Request
{
    /// <summary>taobao.itemcats.get: categories by id (Cids, comma-separated) with the given Fields.</summary>
    public class ItemcatsGetRequest : ITopRequest<ItemcatsGetResponse>
    {
        public string Fields { get; set; }

        public string Cids { get; set; }

        public string GetApiName()
        {
            return "taobao.itemcats.get";
        }

        public IDictionary<string, string> GetParameters()
        {
            Dictionary<string, string> p = new Dictionary<string, string>();
            p["fields"] = Fields;
            p["cids"] = Cids;
            return p;
        }
    }
}
