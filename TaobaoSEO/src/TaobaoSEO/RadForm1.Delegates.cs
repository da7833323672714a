/*
 * Adds named property aliases to the nested Group class, a comparer that orders values numerically
 * or by byte length, and a set of delegate types for RadForm1. Each Group property reads and
 * writes one backing field directly, with no conversion or validation. The comparer turns both
 * arguments into doubles before comparing them, and treats any failure as equality. The delegate
 * types only declare signatures; most carry grid, row, progress, chart or button data, and only
 * two of them return a value.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using userLib;
using Records;
namespace TaobaoSEO
{
	public partial class RadForm1 : RadForm
	{


		public partial class Group
		{
			/// <summary>
			/// sosoNum, ZHL and PcjNum are plain pass-throughs to metric0, metric1 and metric2, so
			/// a write under any of these names changes the stored field that other code reads.
			/// </summary>
			public double sosoNum
			{
				get
				{
					return this.metric0;
				}
				set
				{
					this.metric0 = value;
				}
			}

			public double ZHL
			{
				get
				{
					return this.metric1;
				}
				set
				{
					this.metric1 = value;
				}
			}

			public double PcjNum
			{
				get
				{
					return this.metric2;
				}
				set
				{
					this.metric2 = value;
				}
			}

			/// <summary>
			/// GcjNum through JZD each wrap their own field in the same way, with no rounding or
			/// range check, so NaN or negative values are stored unchanged.
			/// </summary>
			public double GcjNum
			{
				get
				{
					return this.gcjNumValue;
				}
				set
				{
					this.gcjNumValue = value;
				}
			}

			public double DcjNum
			{
				get
				{
					return this.dcjNumValue;
				}
				set
				{
					this.dcjNumValue = value;
				}
			}

			public double DGL
			{
				get
				{
					return this.dglValue;
				}
				set
				{
					this.dglValue = value;
				}
			}

			public double bbNum
			{
				get
				{
					return this.bbNumValue;
				}
				set
				{
					this.bbNumValue = value;
				}
			}

			public double JZD
			{
				get
				{
					return this.jzdValue;
				}
				set
				{
					this.jzdValue = value;
				}
			}

			/// <summary>
			/// YXLM is the only string-valued alias and reads the remark field, so any code that
			/// writes remark directly is seen through this property.
			/// </summary>
			public string YXLM
			{
				get
				{
					return this.remark;
				}
				set
				{
					this.remark = value;
				}
			}

			/// <summary>
			/// SCZD maps onto metric8, which leaves metric3 to metric7 without an alias in this
			/// part of the class.
			/// </summary>
			public double SCZD
			{
				get
				{
					return this.metric8;
				}
				set
				{
					this.metric8 = value;
				}
			}
		}

		/// <summary>
		/// Orders objects by the numeric value of their trimmed text, and falls back to a byte
		/// count when the text is not a number, so mixed columns still produce an ordering.
		/// </summary>
		private class FlowState : IComparer
		{
			/// <summary>
			/// Returns 1, 0 or -1; any exception along the way ends in 0.
			/// </summary>
			public int Compare(object x, object y)
			{
				double num;
				double num2;
				try
				{
					// Values that are equal by Equals return 0 before any parsing. A null x throws
					// here and ends up in the catch.
					if (x.Equals(y))
					{
						return 0;
					}
					num = 0d;
					num2 = 0d;
					// Parsing follows the current culture's number format. Text that fails to
					// parse is measured by its byte length under Encoding.Default, so "abc"
					// against "2" becomes 3 against 2 and returns 1.
					if (!double.TryParse(x.ToString().Trim(), out num))
					{
						num = Encoding.Default.GetBytes(x.ToString().Trim()).Length;
					}
					if (!double.TryParse(y.ToString().Trim(), out num2))
					{
						num2 = Encoding.Default.GetBytes(y.ToString().Trim()).Length;
					}
					// Compares by subtracting: "12.5" against "7" gives 5.5, which is positive, so
					// the result is 1.
					if (num - num2 > 0d)
					{
						return 1;
					}
					if (num - num2 == 0d)
					{
						return 0;
					}
				}
				catch
				{
					// A null y fails at ToString after x.Equals(null) has returned false, so a
					// pair with a null y is reported as equal instead of being ordered.
					return 0;
				}
				// Reached when num is below num2, and also when either side parsed to NaN, since
				// both tests above are false for NaN.
				return -1;
			}
		}

		/// <summary>
		/// The parameterless delegate types that follow differ only in name and share one
		/// signature, so any of them can wrap the same void method.
		/// </summary>
		private delegate void ResetButtonDelegate();

		private delegate void AddRowDelegate(RadGridView sdgv, shijian sj);

		private delegate void CountHandler(int n);

		private delegate void PageIndexHandler(int p);

		private delegate void NotifyCancelled();

		private delegate void ReloadHandler();

		private delegate void RefreshSalesData();

		private delegate void ClearHandler();

		private delegate void ExportStatistics();

		private delegate void RefreshXjFb();

		private delegate void ResetHandler();

		private delegate void BaobaiListHandler(List<baobai> bb);

		private delegate void NameAndPageHandler(string strName, int yeshu);

		private delegate void FinishDisplay();

		private delegate void CancelHandler();

		private delegate void LabelMessageHandler(Label l, string meg);

		private delegate void DataTableHandler(DataTable dt);

		private delegate void BaobeiHandler(ItemInfo bbx);

		private delegate void BaobeiItemHandler(ItemInfo bbx);

		private delegate void ExpandHandler();

		private delegate void CollapseHandler();

		private delegate void AddGroupRowsDelegate(List<ItemInfo> bbx);

		private delegate void ShijianHandler(shijian sj);

		private delegate void ButtonDoneHandler(RadButton b, string meg);

		private delegate void PauseHandler();

		private delegate void ResumeHandler();

		/// <summary>
		/// Takes two strings whose roles are not fixed by the type; the order is set by the method
		/// it wraps.
		/// </summary>
		private delegate void SetStatusDelegate(string o, string strText);

		private delegate void KeywordPageHandler(string gjc, int ys);

		private delegate void ProgressDoneHandler();

		private delegate void ItemDetailHandler(string name, string GJZ, int yeshu, int paiming, string photo, string baobeiID);

		private delegate void ShowNoResultDelegate(RadTabStrip RTS);

		private delegate void AppendRowDelegate(string name, string GJZ, int yeshu, int paiming, string photo, string baobeiID);

		private delegate void KeywordPageAddHandler(string gjc, int ys);

		private delegate void ResetStateDelegate();

		private delegate void AddResultRowHandler(string name, string GJZ, int yeshu, int paiming, string photo, string baobeiID);

		private delegate void SetShopChartDelegate(string str);

		private delegate void SetLandingChartDelegate(string str);

		private delegate void LoadCompleteHandler();

		private delegate void IndexHandler(int i);

		private delegate void AddLandingRowDelegate(string name, string ps, int i);

		private delegate void GgTrendChartDelegate(string str);

		private delegate void GgPageChartDelegate(string str);

		private delegate void GgProgressDelegate(int p);

		private delegate void ConnectHandler();

		private delegate void GgAddRowDelegate(string name, string ps, int m);

		private delegate void NameArgsHandler(string name, string Args);

		private delegate void BbTrendChartDelegate(string str);

		private delegate void BbFinishDelegate();

		private delegate void BbProgressDelegate(int i);

		private delegate void BbAddRowDelegate(string name, string id, string ps, int m);

		private delegate void BbChartDelegate(string str);

		private delegate void ButtonTextHandler(RadButton btn, string str);

		private delegate void ToggleHandler();

		private delegate void RowUpdateHandler(int i);

		private delegate void AddKeywordsCallback(List<string> strlist);

		private delegate void MessageCodeHandler(int meg);

		private delegate void KeywordPageSearchHandler(string GJC, int yeshu);

		private delegate void ResetStateCallback();

		private delegate void AddRankRowCallback(string name, string GJC, int yeshu, int weishu, string potho, string bbid);

		private delegate void ResetSearchStateHandler();

		private delegate void AddRankRowHandler(string name, string GJZ, int yeshu, int paiming, string photo, string baobeiID);

		private delegate void KeywordPageNextHandler(string gjc, int ys);

		private delegate void KeywordTableHandler();

		private delegate void ProgressHandler(int valu);

		private delegate void GridDataHandler(RadGridView gv, DataTable dt);

		private delegate void FlagTextHandler(bool b, string str);

		private delegate void BdDataListHandler(BindingList<BDdata> list);

		private delegate void GridBindHandler(RadGridView gv, DataTable dt, bool b);

		/// <summary>
		/// This and DeviceTypeProviderForSave are the only types here with a return value, a
		/// string; all the other types return void.
		/// </summary>
		private delegate string DeviceTypeProvider();

		private delegate void PagedTextHandler(int pagenum, int curnum, string txtname);

		private delegate void ImageSaver(string url, string bbid);

		private delegate string DeviceTypeProviderForSave();

		private delegate void GoodsRowAdder(GoodsItem2 mt);

		private delegate void FlagHandler(int flag);

		private delegate void LoadTbGoodsSummaryHandler();

		private delegate void LimitHandler(bool isc, int maxnum);

		private delegate void NumberHandler(int num);

		private delegate void ReportFailure(string str);

		private delegate void FlagChangedHandler(int flag);

		private delegate void ReleaseHandler();

		private delegate void ButtonLabelHandler(RadButton btn, Label lb, string txtbtn, string txtlb);

		private delegate void KtGridHandler(KeywordStat kt, RadGridView dgv);

		private delegate void ProgressUpdater(int n);

		/// <summary>
		/// This and delegatetxt are the only public delegate types in this part; all the others are
		/// private to RadForm1.
		/// </summary>
		public delegate void delegatedgvadd();


		/// <summary>
		/// Pairs a long with a string.
		/// </summary>
		public delegate void delegatetxt(long f, string s);
	}
}
