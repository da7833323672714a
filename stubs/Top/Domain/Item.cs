// Stands in for the open-platform SDK (TopSdk.dll, namespace Top.Api; not obtainable): only what the program calls.
namespace Top.Api.Domain
{
    /// <summary>An item: its category id and its delisting time ("yyyy-MM-dd HH:mm:ss").</summary>
    public class Item
    {
        public long Cid { get; set; }

        public string DelistTime { get; set; }
    }
}
