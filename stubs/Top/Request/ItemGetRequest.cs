// Stands in for the open-platform SDK (TopSdk.dll, namespace Top.Api; not obtainable): only what the program calls.
using System.Collections.Generic;
using Top.Api.Response;

namespace Top.Api.Request
{
    /// <summary>taobao.item.get: one item by its numeric id with the given Fields.</summary>
    public class ItemGetRequest : ITopRequest<ItemGetResponse>
    {
        public string Fields { get; set; }

        public long? NumIid { get; set; }

        public string GetApiName()
        {
            return "taobao.item.get";
        }

        public IDictionary<string, string> GetParameters()
        {
            Dictionary<string, string> p = new Dictionary<string, string>();
            p["fields"] = Fields;
            p["num_iid"] = NumIid.HasValue ? NumIid.Value.ToString() : null;
            return p;
        }
    }
}
