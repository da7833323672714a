// Stands in for the open-platform SDK (TopSdk.dll, namespace Top.Api; not obtainable): only what the program calls.
namespace Top.Api.Domain
{
    /// <summary>A category: id and name.</summary>
    public class ItemCat
    {
        public long Cid { get; set; }

        public string Name { get; set; }
    }
}
