// Stands in for the open-platform SDK (TopSdk.dll, namespace Top.Api; not obtainable): only what the program calls.
using System.Collections;
using System.Collections.Generic;
using Top.Api.Domain;

namespace Top.Api.Response
{
    /// <summary>The categories found ({"item_cats":{"item_cat":[{"cid":..,"name":..}]}}).</summary>
    public class ItemcatsGetResponse : TopResponse
    {
        public List<ItemCat> ItemCats { get; set; }

        protected internal override void Fill(IDictionary<string, object> json)
        {
            ItemCats = new List<ItemCat>();
            IDictionary<string, object> cats = Child(json, "item_cats");
            object list;
            if (cats != null && cats.TryGetValue("item_cat", out list) && list is IEnumerable)
            {
                foreach (object o in (IEnumerable)list)
                {
                    IDictionary<string, object> cat = o as IDictionary<string, object>;
                    if (cat == null) continue;
                    string cid = Text(cat, "cid");
                    long id;
                    ItemCats.Add(new ItemCat { Cid = long.TryParse(cid, out id) ? id : 0, Name = Text(cat, "name") });
                }
            }
        }
    }
}
