/*
 * A plain property bag for one item row: text fields, integer counts, decimal amounts and three
 * remark slots, with no behavior of its own.
 */
namespace Records
{
	internal class GoodsItem2
	{
		public string title { get; set; }

		public string imgurl { get; set; }

		public int pcvisitor { get; set; }

		public int pcviews { get; set; }

		public decimal pcmoney { get; set; }

		public int pcbuyer { get; set; }

		public decimal pcrate { get; set; }

		public string itemid { get; set; }

		public string remark2 { get; set; }

		public int remark1 { get; set; }

		public string remark3 { get; set; }
	}
}
