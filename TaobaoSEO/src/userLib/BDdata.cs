using System.Drawing;

namespace userLib
{
    /// <summary>
    /// One row of the item list grid, in column order: number, picture, title, sales, conversion
    /// rate, dwell time, time left, item id (cell 7), item url (cell 8).
    /// </summary>
    public class BDdata
    {
        public BDdata(int no, Image img, string title, int sales, double rate, string dwell, string remaining, string id, string url)
        {
            No = no;
            Img = img;
            BBName = title;
            SaleNum = sales;
            ZHlv = rate;
            TLdate = dwell;
            SYdate = remaining;
            BBId = id;
            Url = url;
        }

        public int No { get; set; }
        public Image Img { get; set; }
        public string BBName { get; set; }
        public int SaleNum { get; set; }
        public double ZHlv { get; set; }
        public string TLdate { get; set; }
        public string SYdate { get; set; }
        public string BBId { get; set; }
        public string Url { get; set; }
    }
}
