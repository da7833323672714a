using System.Drawing;

namespace userLib
{
    /// <summary>
    /// One item of the shop's search ranking, bound to the item sync grid: bbID (the item id, then
    /// the row number), its picture, title, sales XL, tag (its place by weight), CZ (place minus
    /// tag) and the verdict res.
    /// </summary>
    public class baobai
    {
        public long bbID { get; set; }
        public Image image { get; set; }
        public string baoName { get; set; }
        public string XL { get; set; }
        public int tag { get; set; }
        public int CZ { get; set; }
        public string res { get; set; }
    }
}
