// Stands in for the open-platform SDK (TopSdk.dll, namespace Top.Api; not obtainable): only what the program calls.
using System.Collections.Generic;
using Top.Api.Domain;

namespace Top.Api.Response
{
    /// <summary>The item found ({"item":{"cid":..,"delist_time":..}}); null when none.</summary>
    public class ItemGetResponse : TopResponse
    {
        public Item Item { get; set; }

        protected internal override void Fill(IDictionary<string, object> json)
        {
            IDictionary<string, object> item = Child(json, "item");
            if (item == null) return;
            long cid;
            Item = new Item
            {
                Cid = long.TryParse(Text(item, "cid"), out cid) ? cid : 0,
                DelistTime = Text(item, "delist_time")
            };
        }
    }
}
