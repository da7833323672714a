/*
 * Scrapes a store's item pages and rating pages for this form and fills its item grid.
 * ParseFirstSegment, ParseSecondSegment and ParseLastSegment split ItemList into thirds by index
 * and run the same fetch-and-parse steps on their share. Each writes category, unfilled property
 * labels and remaining listing time back into the item and appends to the shared CategoryList. The
 * item loops block on PauseEvent and advance the shared ItemProgressBar through Invoke, which runs
 * the update on the form's UI thread. LoadShopRatings builds a table of shop metrics against
 * industry values and hands it to LoadPreviewTable; BindResultGrid turns a ranked list into grid
 * rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Management;
using System.Net.NetworkInformation;
using System.Text;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using HtmlAgilityPack;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Core;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;
using YingLuo.Common;
using userLib;

namespace TaobaoSEO
{
	public partial class RadForm1 : RadForm
	{
		private static void StartRelogin()
		{
			reLogin.CreateInstance();
		}

		/// <summary>
		/// Maps a date to a Monday-first index from 0 to 6, so Monday gives 0 and Sunday gives 6;
		/// for example, a Wednesday gives 2. Every defined DayOfWeek value has a case, so the
		/// starting 0 only stands for Monday.
		/// </summary>
		private int GetWeekdayIndex(DateTime date)
		{
			int result = 0;
			switch (date.DayOfWeek)
			{
			case DayOfWeek.Sunday:
				result = 6;
				break;
			
			case DayOfWeek.Monday:
				result = 0;
				break;
			
			case DayOfWeek.Tuesday:
				result = 1;
				break;
			
			case DayOfWeek.Wednesday:
				result = 2;
				break;
			
			case DayOfWeek.Thursday:
				result = 3;
				break;
			
			case DayOfWeek.Friday:
				result = 4;
				break;
			
			case DayOfWeek.Saturday:
				result = 5;
				break;
			}
			return result;
		}

		/// <summary>
		/// Saves each item's picture as "&lt;folder&gt;\&lt;BBId&gt;.jpg", where folder is used
		/// only through its ToString(). Any failure on one item is swallowed by the inner catch and
		/// the loop moves on to the next item.
		/// </summary>
		private void DownloadImages(object folder)
		{
			ProgressUpdater progress = new ProgressUpdater(UpdateItemProgress);
			try
			{
				for (int i = 0; i < ItemList.Count; i++)
				{
					// The bar moves before the item is handled, so items that are skipped or that
					// fail still count toward progress.
					Invoke(progress, ItemProgressBar.Value1 + 1);
					PauseEvent.WaitOne();
					try
					{
						int num = 0;
						// A cached file younger than two days is kept. For example, a file written
						// one day ago gives a write time plus two days that is still in the
						// future, so the download is skipped.
						if (File.Exists(folder.ToString() + "\\" + ItemList[i].BBId + ".jpg") && File.GetLastWriteTime(folder.ToString() + "\\" + ItemList[i].BBId + ".jpg").AddDays(2.0) > DateTime.Now)
						{
							continue;
						}
						Image image = GetImageSteram(ItemList[i].Purl);
						// Up to three more fetches follow a null result, which makes four attempts
						// in all. If every attempt is null, the Save call below throws, the inner
						// catch takes it, and the item is left without a file.
						while (image == null)
						{
							if (num != 3)
							{
								image = GetImageSteram(ItemList[i].Purl);
								num++;
								continue;
							}
							break;
						}
						// Saved through a managed stream: the path has Windows separators, which only managed file
						// access maps (MONO_IOMAP); the image library would take them as part of the file name.
						MemoryStream jpeg = new MemoryStream();
						image.Save(jpeg, ImageFormat.Jpeg);
						File.WriteAllBytes(folder.ToString() + "\\" + ItemList[i].BBId + ".jpg", jpeg.ToArray());
					}
					catch
					{
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Handles items 0 to Count/3 - 1. When the list has fewer than three items, Count/3 is 0,
		/// so this method takes the whole list and the other two segment methods do nothing. For
		/// example, Count 10 gives items 0 to 2 here, 3 to 5 in ParseSecondSegment, and 6 to 9 in
		/// ParseLastSegment.
		/// </summary>
		private void ParseFirstSegment()
		{
			ProgressUpdater progress = new ProgressUpdater(UpdateItemProgress);
			int num = ItemList.Count / 3;
			if (num == 0)
			{
				num = ItemList.Count;
			}
			string duration = "7";
			for (int i = 0; i < num; i++)
			{
				try
				{
					string text = "";
					// An empty page gets one retry after 20 ms, and a thrown fetch gets one retry
					// after 20 ms. If the second fetch also throws, the continue skips the item
					// entirely, including the progress step at the end of the loop body.
					try
					{
						text = GetString(ItemList[i].TempUrl, UserSession.SessionKey);
						if (string.IsNullOrEmpty(text))
						{
							Thread.Sleep(20);
							text = GetString(ItemList[i].TempUrl, UserSession.SessionKey);
						}
					}
					catch
					{
						Thread.Sleep(20);
						try
						{
							text = GetString(ItemList[i].TempUrl, UserSession.SessionKey);
						}
						catch
						{
							continue;
						}
					}
					// The wait happens after the fetch, so a pause takes effect before the page is
					// parsed.
					PauseEvent.WaitOne();
					HtmlAgilityPack.HtmlDocument htmlDocument = new HtmlAgilityPack.HtmlDocument();
					htmlDocument.LoadHtml(text);
					HtmlNode root = htmlDocument.DocumentNode;
					try
					{
						// The category is the text after the "<li>类目：" marker up to the next '<'.
						// It is HTML-decoded twice, so an entity such as "&amp;amp;" ends up as
						// "&". If the marker is missing, indexing [1] throws, the catch swallows
						// it, and SSLM is left unchanged.
						string text3 = text.Split(new string[1]
						{
							"<li>类目："
						}, StringSplitOptions.None)[1];
						int num2 = text3.IndexOf('<');
						string s = HttpUtility.HtmlDecode(text3.Substring(0, num2).Trim());
						ItemList[i].SSLM = HttpUtility.HtmlDecode(s);
					}
					catch
					{
					}
					// Added even when the category parse failed, in which case div carries
					// whatever SSLM held before.
					input item = new input
					{
						id = ItemList[i].BBId,
						div = ItemList[i].SSLM
					};
					CategoryList.Add(item);
					// Property and duration checks run only when ShopInfo.DPLX equals "商城".
					if (ShopInfo.DPLX == "商城")
					{
						// The checked radio input named "_fma.pu._0.du" gives the listing duration
						// in days; its value is checked against "14" below.
						HtmlNode htmlNode = root.SelectSingleNode("//input[@name='_fma.pu._0.du' and @checked='checked']");
						HtmlNodeCollection htmlNodeCollection = root.SelectNodes("//div[@id='J_module-property']/div/ul/li");
						if (htmlNodeCollection != null)
						{
							// Builds proName by concatenating, with no separator, the labels of
							// properties left blank, skipping the "品牌：" row. A blank property is a
							// checkbox group whose ul has no "checked", a text input with an empty
							// value, or a select with no selected option. For example, blank "材质："
							// and "颜色：" rows give "材质：颜色：". A missing value attribute throws into
							// the outer catch, which ends parsing for this item, but progress
							// still advances.
							for (int j = 0; j < htmlNodeCollection.Count; j++)
							{
								HtmlNode htmlNode2 = htmlNodeCollection[j].SelectSingleNode("./label");
								if (htmlNode2 == null)
								{
									continue;
								}
								string text4 = htmlNode2.InnerText.Trim();
								if (!(text4 == "品牌："))
								{
									HtmlNode htmlNode3 = htmlNodeCollection[j].SelectSingleNode("./span/ul/li/input[@type='text']");
									HtmlNode htmlNode4 = htmlNodeCollection[j].SelectSingleNode("./span/ul/li/select");
									HtmlNode htmlNode5 = htmlNodeCollection[j].SelectSingleNode("./span/ul/li/input[@type='checkbox']");
									HtmlNode htmlNode6 = htmlNodeCollection[j].SelectSingleNode("./span/ul");
									if (htmlNode3 != null)
									{
										if (htmlNode5 != null)
										{
											if (htmlNode6.InnerHtml.IndexOf("checked") == -1)
											{
												ItemList[i].proName += text4.Trim();
											}
										}
										else if (htmlNode3.Attributes["value"].Value == "")
										{
											ItemList[i].proName += text4.Trim();
										}
									}
									else if (htmlNode4 != null)
									{
										if (htmlNode4.SelectSingleNode("./option[@selected]") == null)
										{
											ItemList[i].proName += text4.Trim();
										}
									}
									else if (ItemList[i].proName == null)
									{
										// A row with none of the three input kinds only turns a
										// null proName into "", so proName is non-null after such
										// a row.
										ItemList[i].proName = "";
									}
								}
							}
						}
						if (htmlNode != null)
						{
							duration = htmlNode.Attributes["value"].Value;
							// Only a 14-day duration computes the remaining time. In this segment,
							// Extra is also written only in this branch.
							if (duration == "14")
							{
								// The end time is SJdate plus 14 days, minus the current time.
								// Each of days, hours and minutes is appended only when it is
								// non-negative. For example, 2 days, 3 hours and 5 minutes left
								// gives "2天3小时5分". The text falls back to "已经下架" only when all
								// three parts are negative; a negative span whose hours or minutes
								// are exactly 0 still yields text such as "0分".
								DateTime dateTime = Convert.ToDateTime(ItemList[i].SJdate);
								DateTime t = dateTime.AddDays(int.Parse(duration));
								DateTime now = DateTime.Now;
								TimeSpan timeSpan = t.Subtract(now);
								string text5 = "";
								if (timeSpan.Days >= 0)
								{
									text5 = timeSpan.Days.ToString() + "天";
								}
								if (timeSpan.Hours >= 0)
								{
									text5 = text5 + timeSpan.Hours.ToString() + "小时";
								}
								if (timeSpan.Minutes >= 0)
								{
									text5 = text5 + timeSpan.Minutes.ToString() + "分";
								}
								if (text5 == "")
								{
									text5 = "已经下架";
								}
								ItemList[i].SYdate = text5;
								ItemList[i].Extra = duration;
							}
						}
					}
				}
				catch
				{
				}
				Invoke(progress, ItemProgressBar.Value1 + 1);
			}
		}

		/// <summary>
		/// Handles items Count/3 to 2*(Count/3) - 1 with the same steps as ParseFirstSegment. It
		/// does nothing when the list has fewer than three items, because ParseFirstSegment covers
		/// those.
		/// </summary>
		private void ParseSecondSegment()
		{
			ProgressUpdater progress = new ProgressUpdater(UpdateItemProgress);
			int num = ItemList.Count / 3;
			int num2 = 2 * num;
			if (num != 0)
			{
				if (num2 >= ItemList.Count)
				{
					num2 = ItemList.Count;
				}
				string duration = "7";
				for (int i = num; i < num2; i++)
				{
					try
					{
						// Extra first takes the duration last read from an earlier item in this
						// segment, or "7" before any page has supplied one. An item whose page has
						// no checked duration, or whose fetch fails and is skipped, keeps that
						// carried value.
						ItemList[i].Extra = duration;
						string text = "";
						try
						{
							text = GetString(ItemList[i].TempUrl, UserSession.SessionKey);
							if (string.IsNullOrEmpty(text))
							{
								Thread.Sleep(20);
								text = GetString(ItemList[i].TempUrl, UserSession.SessionKey);
							}
						}
						catch
						{
							Thread.Sleep(20);
							try
							{
								text = GetString(ItemList[i].TempUrl, UserSession.SessionKey);
							}
							catch
							{
								continue;
							}
						}
						// Pausing, retry, category parsing and property collection below behave as
						// described for ParseFirstSegment.
						PauseEvent.WaitOne();
						HtmlAgilityPack.HtmlDocument htmlDocument = new HtmlAgilityPack.HtmlDocument();
						htmlDocument.LoadHtml(text);
						HtmlNode root = htmlDocument.DocumentNode;
						try
						{
							string text3 = text.Split(new string[1]
							{
								"<li>类目："
							}, StringSplitOptions.None)[1];
							int num3 = text3.IndexOf('<');
							string s = HttpUtility.HtmlDecode(text3.Substring(0, num3).Trim());
							ItemList[i].SSLM = HttpUtility.HtmlDecode(s);
						}
						catch
						{
						}
						input item = new input
						{
							id = ItemList[i].BBId,
							div = ItemList[i].SSLM
						};
						CategoryList.Add(item);
						if (ShopInfo.DPLX == "商城")
						{
							HtmlNode htmlNode = root.SelectSingleNode("//input[@name='_fma.pu._0.du' and @checked='checked']");
							HtmlNodeCollection htmlNodeCollection = root.SelectNodes("//div[@id='J_module-property']/div/ul/li");
							if (htmlNodeCollection != null)
							{
								for (int j = 0; j < htmlNodeCollection.Count; j++)
								{
									HtmlNode htmlNode2 = htmlNodeCollection[j].SelectSingleNode("./label");
									if (htmlNode2 == null)
									{
										continue;
									}
									string text4 = htmlNode2.InnerText.Trim();
									if (!(text4 == "品牌："))
									{
										HtmlNode htmlNode3 = htmlNodeCollection[j].SelectSingleNode("./span/ul/li/input[@type='text']");
										HtmlNode htmlNode4 = htmlNodeCollection[j].SelectSingleNode("./span/ul/li/select");
										HtmlNode htmlNode5 = htmlNodeCollection[j].SelectSingleNode("./span/ul/li/input[@type='checkbox']");
										HtmlNode htmlNode6 = htmlNodeCollection[j].SelectSingleNode("./span/ul");
										if (htmlNode3 != null)
										{
											if (htmlNode5 != null)
											{
												if (htmlNode6.InnerHtml.IndexOf("checked") == -1)
												{
													ItemList[i].proName += text4.Trim();
												}
											}
											else if (htmlNode3.Attributes["value"].Value == "")
											{
												ItemList[i].proName += text4.Trim();
											}
										}
										else if (htmlNode4 != null)
										{
											if (htmlNode4.SelectSingleNode("./option[@selected]") == null)
											{
												ItemList[i].proName += text4.Trim();
											}
										}
										else if (ItemList[i].proName == null)
										{
											ItemList[i].proName = "";
										}
									}
								}
							}
							if (htmlNode != null)
							{
								duration = htmlNode.Attributes["value"].Value;
								// The page's own duration replaces the one carried from the previous item.
								ItemList[i].Extra = duration;
								if (duration == "14")
								{
									DateTime dateTime = Convert.ToDateTime(ItemList[i].SJdate);
									DateTime t = dateTime.AddDays(int.Parse(duration));
									DateTime now = DateTime.Now;
									TimeSpan timeSpan = t.Subtract(now);
									string text5 = "";
									if (timeSpan.Days >= 0)
									{
										text5 = timeSpan.Days.ToString() + "天";
									}
									if (timeSpan.Hours >= 0)
									{
										text5 = text5 + timeSpan.Hours.ToString() + "小时";
									}
									if (timeSpan.Minutes >= 0)
									{
										text5 = text5 + timeSpan.Minutes.ToString() + "分";
									}
									if (text5 == "")
									{
										text5 = "已经下架";
									}
									ItemList[i].SYdate = text5;
									ItemList[i].Extra = duration;
								}
							}
						}
					}
					catch
					{
					}
					Invoke(progress, ItemProgressBar.Value1 + 1);
				}
			}
		}

		/// <summary>
		/// Handles the remainder of the list, from 2*(Count/3) to the end, so this segment can hold
		/// up to two more items than the others. For example, Count 11 gives items 6 to 10. Extra
		/// carries the previous item's duration in the same way as in ParseSecondSegment.
		/// </summary>
		private void ParseLastSegment()
		{
			ProgressUpdater progress = new ProgressUpdater(UpdateItemProgress);
			int num = ItemList.Count / 3;
			if (num != 0 && 2 * num < ItemList.Count)
			{
				string duration = "7";
				for (int i = 2 * num; i < ItemList.Count; i++)
				{
					try
					{
						ItemList[i].Extra = duration;
						string text = "";
						try
						{
							text = GetString(ItemList[i].TempUrl, UserSession.SessionKey);
							if (string.IsNullOrEmpty(text))
							{
								Thread.Sleep(20);
								text = GetString(ItemList[i].TempUrl, UserSession.SessionKey);
							}
						}
						catch
						{
							Thread.Sleep(20);
							try
							{
								text = GetString(ItemList[i].TempUrl, UserSession.SessionKey);
							}
							catch
							{
								continue;
							}
						}
						PauseEvent.WaitOne();
						HtmlAgilityPack.HtmlDocument htmlDocument = new HtmlAgilityPack.HtmlDocument();
						htmlDocument.LoadHtml(text);
						HtmlNode root = htmlDocument.DocumentNode;
						try
						{
							string text3 = text.Split(new string[1]
							{
								"<li>类目："
							}, StringSplitOptions.None)[1];
							int num2 = text3.IndexOf('<');
							string s = HttpUtility.HtmlDecode(text3.Substring(0, num2).Trim());
							ItemList[i].SSLM = HttpUtility.HtmlDecode(s);
						}
						catch
						{
						}
						input item = new input
						{
							id = ItemList[i].BBId,
							div = ItemList[i].SSLM
						};
						CategoryList.Add(item);
						if (ShopInfo.DPLX == "商城")
						{
							HtmlNode htmlNode = root.SelectSingleNode("//input[@name='_fma.pu._0.du' and @checked='checked']");
							HtmlNodeCollection htmlNodeCollection = root.SelectNodes("//div[@id='J_module-property']/div/ul/li");
							if (htmlNodeCollection != null)
							{
								for (int j = 0; j < htmlNodeCollection.Count; j++)
								{
									HtmlNode htmlNode2 = htmlNodeCollection[j].SelectSingleNode("./label");
									if (htmlNode2 == null)
									{
										continue;
									}
									string text4 = htmlNode2.InnerText.Trim();
									if (!(text4 == "品牌："))
									{
										HtmlNode htmlNode3 = htmlNodeCollection[j].SelectSingleNode("./span/ul/li/input[@type='text']");
										HtmlNode htmlNode4 = htmlNodeCollection[j].SelectSingleNode("./span/ul/li/select");
										HtmlNode htmlNode5 = htmlNodeCollection[j].SelectSingleNode("./span/ul/li/input[@type='checkbox']");
										HtmlNode htmlNode6 = htmlNodeCollection[j].SelectSingleNode("./span/ul");
										if (htmlNode3 != null)
										{
											if (htmlNode5 != null)
											{
												if (htmlNode6.InnerHtml.IndexOf("checked") == -1)
												{
													ItemList[i].proName += text4.Trim();
												}
											}
											else if (htmlNode3.Attributes["value"].Value == "")
											{
												ItemList[i].proName += text4.Trim();
											}
										}
										else if (htmlNode4 != null)
										{
											if (htmlNode4.SelectSingleNode("./option[@selected]") == null)
											{
												ItemList[i].proName += text4.Trim();
											}
										}
										else if (ItemList[i].proName == null)
										{
											ItemList[i].proName = "";
										}
									}
								}
							}
							if (htmlNode != null)
							{
								duration = htmlNode.Attributes["value"].Value;
								// The page's own duration replaces the one carried from the previous item.
								ItemList[i].Extra = duration;
								if (duration == "14")
								{
									DateTime dateTime = Convert.ToDateTime(ItemList[i].SJdate);
									DateTime t = dateTime.AddDays(int.Parse(duration));
									DateTime now = DateTime.Now;
									TimeSpan timeSpan = t.Subtract(now);
									string text5 = "";
									if (timeSpan.Days >= 0)
									{
										text5 = timeSpan.Days.ToString() + "天";
									}
									if (timeSpan.Hours >= 0)
									{
										text5 = text5 + timeSpan.Hours.ToString() + "小时";
									}
									if (timeSpan.Minutes >= 0)
									{
										text5 = text5 + timeSpan.Minutes.ToString() + "分";
									}
									if (text5 == "")
									{
										text5 = "已经下架";
									}
									ItemList[i].SYdate = text5;
									ItemList[i].Extra = duration;
								}
							}
						}
					}
					catch
					{
					}
					// Reached after a swallowed parse error, but not after an item skipped by the
					// continue on a failed fetch.
					Invoke(progress, ItemProgressBar.Value1 + 1);
				}
			}
		}

		/// <summary>
		/// Rebuilds the grid from bb. Each row's bbID becomes its 1-based position in the list, and
		/// its picture is loaded from "&lt;base&gt;\&lt;DataFolder&gt;\image\&lt;original
		/// bbID&gt;.jpg" when that file exists. A failing row is silently left out.
		/// </summary>
		private void BindResultGrid(List<baobai> bb)
		{
			try
			{
				// The source is cleared before the new BindingList is built, so a failure partway
				// through leaves the grid empty rather than stale.
				ItemSyncGrid.DataSource = null;
				BindingList<baobai> bindingList = new BindingList<baobai>();
				for (int i = 0; i < bb.Count; i++)
				{
					try
					{
						baobai baobai = new baobai();
						Image image = null;
						string text = AppDomain.CurrentDomain.BaseDirectory + UserSession.DataFolder + "\\image\\";
						if (File.Exists(text + bb[i].bbID + ".jpg"))
						{
							image = PictureFromFile(text + bb[i].bbID + ".jpg");
						}
						// CZ is the current rank minus the rank stored in tag. For example,
						// position 3 (i = 2) with tag "5" gives 3 - 5 = -2.
						int num = i + 1 - ConvertHelper.GetInteger(bb[i].tag);
						baobai.baoName = bb[i].baoName;
						baobai.bbID = i + 1;
						baobai.image = image;
						baobai.tag = bb[i].tag;
						baobai.XL = bb[i].XL;
						baobai.CZ = num;
						// Only the first ten rows get a verdict. A non-negative CZ, or an XL of
						// "0", counts as normal; otherwise the row gets the "此宝贝可能被隐形降权了" text.
						// Rows after the tenth leave res unset.
						if (i < 10)
						{
							if (num >= 0 || baobai.XL == "0")
							{
								baobai.res = "重要宝贝权重正常";
							}
							else
							{
								baobai.res = "此宝贝可能被隐形降权了";
							}
						}
						bindingList.Add(baobai);
					}
					catch
					{
					}
				}
				ItemSyncGrid.DataSource = bindingList;
			}
			catch
			{
			}
			// Cells in column7 whose text equals the warning string are drawn in red. This runs
			// outside the try, so it still executes when binding failed.
			ConditionalFormattingObject item = new ConditionalFormattingObject("Green, applied to cells only", ConditionTypes.Equal, "此宝贝可能被隐形降权了", "", false)
			{
				CellForeColor = Color.Red
			};
			ItemSyncGrid.Columns["column7"].ConditionalFormattingObjectList.Add(item);
		}

		/// <summary>
		/// The label and link appear only when the grid has more than 20 rows; exactly 20 leaves
		/// them hidden.
		/// </summary>
		private void ShowRowLimitNotice()
		{
			if (ItemSyncGrid.RowCount > 20)
			{
				RowLimitLabel.Visible = true;
				JqLink.Visible = true;
			}
		}

		/// <summary>
		/// Opens whatever target is stored in the clicked label's Tag, so Tag must be set to a
		/// non-null value.
		/// </summary>
		private void lnklblJQ_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			LinkLabel linkLabel = (LinkLabel)sender;
			Process.Start(linkLabel.Tag.ToString());
		}

		/// <summary>
		/// Builds the shop-rating table with columns QZ0 to QZ5. QZ0 holds the metric name, QZ1 the
		/// shop's value, QZ2 the comparison word, QZ3 the reference value, QZ4 "1" for a problem or
		/// "0" for good, and QZ5 the matching label. Any uncaught failure ends the method before
		/// LoadPreviewTable is invoked, so no table is shown.
		/// </summary>
		private void LoadShopRatings()
		{
			ProgressUpdater progress = new ProgressUpdater(UpdateItemProgress);
			Invoke(progress, 0);
			try
			{
				string text = "http://rate.taobao.com/user-rate-" + ShopInfo.DPID + ".htm";
				string htmlString = HtmlFetcher.GetHtmlString(text);
				// The page is first requested by DPID; an empty page, or one containing "页面不存在",
				// is requested again by DPNumID.
				if (string.IsNullOrEmpty(htmlString) || htmlString.IndexOf("页面不存在") > -1)
				{
					htmlString = HtmlFetcher.GetHtmlString("http://rate.taobao.com/user-rate-" + ShopInfo.DPNumID + ".htm");
				}
				HtmlAgilityPack.HtmlDocument htmlDocument = new HtmlAgilityPack.HtmlDocument();
				htmlDocument.LoadHtml(htmlString);
				HtmlNode root = htmlDocument.DocumentNode;
				// Progress steps are fractions of BBNum. For example, BBNum 120 gives 30 here,
				// then 40, then 60.
				Invoke(progress, ConvertHelper.GetInteger(ShopInfo.BBNum) / 4);
				HtmlNodeCollection htmlNodeCollection = root.SelectNodes("//div[@class='item-scrib']");
				// When the page has no "item-scrib" blocks, the id in the hidden "monthuserid"
				// input is used to fetch the page again, and root then points at that page.
				if (htmlNodeCollection == null)
				{
					HtmlNode htmlNode = root.SelectSingleNode("//input[@id='monthuserid']");
					if (htmlNode != null)
					{
						string text2 = htmlNode.Attributes["value"].Value;
						text = "http://rate.taobao.com/user-rate-" + text2 + ".htm";
						htmlString = HtmlFetcher.GetHtmlString(text);
						htmlDocument.LoadHtml(htmlString);
						root = htmlDocument.DocumentNode;
						htmlNodeCollection = root.SelectNodes("//div[@class='item-scrib']");
					}
				}
				DataTable dataTable = new DataTable();
				dataTable.Columns.Add("QZ0", Type.GetType("System.String"));
				dataTable.Columns.Add("QZ1", Type.GetType("System.String"));
				dataTable.Columns.Add("QZ2", Type.GetType("System.String"));
				dataTable.Columns.Add("QZ3", Type.GetType("System.String"));
				dataTable.Columns.Add("QZ4", Type.GetType("System.String"));
				dataTable.Columns.Add("QZ5", Type.GetType("System.String"));
				DataRow dataRow = null;
				if (htmlNodeCollection != null)
				{
					// For each score block, the first em's title is the shop value and the second
					// em's strong holds the comparison. The class "percent lower" marks the row as
					// below and a problem; any other class marks it as above and good.
					for (int i = 0; i < htmlNodeCollection.Count; i++)
					{
						dataRow = dataTable.NewRow();
						dataRow["QZ0"] = htmlNodeCollection[i].SelectSingleNode("./span[@class='title']").InnerText;
						dataRow["QZ1"] = htmlNodeCollection[i].SelectNodes("./em")[0].Attributes["title"].Value;
						HtmlNode htmlNode2 = htmlNodeCollection[i].SelectNodes("./em")[1].SelectSingleNode("./strong");
						if (htmlNode2.Attributes["class"].Value == "percent lower")
						{
							dataRow["QZ2"] = "低于";
							dataRow["QZ4"] = "1";
							dataRow["QZ5"] = "有问题";
						}
						else
						{
							dataRow["QZ2"] = "高于";
							dataRow["QZ4"] = "0";
							dataRow["QZ5"] = "良好";
						}
						dataRow["QZ3"] = htmlNode2.InnerText;
						dataTable.Rows.Add(dataRow);
					}
				}
				Invoke(progress, ConvertHelper.GetInteger(ShopInfo.BBNum) / 3);
				string text3 = "";
				HtmlNode htmlNode3 = root.SelectSingleNode("//input[@id='monthuserid']");
				if (htmlNode3 != null)
				{
					text3 = htmlNode3.Attributes["value"].Value;
				}
				string text4 = "";
				// The monthly-service request uses the monthuserid value when the page has one,
				// and otherwise uses DPID.
				text4 = ((text3 == "") ? HtmlFetcher.GetHtmlString("http://rate.taobao.com/ShopService4C.htm?callback=monthinfo_shoprate&userNumId=" + ShopInfo.DPID) : HtmlFetcher.GetHtmlString("http://rate.taobao.com/ShopService4C.htm?callback=monthinfo_shoprate&userNumId=" + text3));
				// A response that starts with "localVal" is fetched again by DPID, up to three
				// times.
				for (int j = 0; j < 3 && text4.IndexOf("localVal") == 0; j++)
				{
					text4 = HtmlFetcher.GetHtmlString("http://rate.taobao.com/ShopService4C.htm?callback=monthinfo_shoprate&userNumId=" + ShopInfo.DPID);
				}
				// Each piece after the first split holds one metric, from which the localVal and
				// indVal strings are cut up to the next quote. For example, a piece containing
				// localVal":"1.20","indVal":"2.50" gives "1.20" and "2.50".
				string[] array = text4.Split(new string[1]
				{
					"\":{\""
				}, StringSplitOptions.None);
				// Piece k stores its pair in slots 2k-1 and 2k, so slot 0 stays unused and four
				// pieces fill slots 1 to 8. A fifth piece would index past the array and throw
				// into the outer catch.
				string[] array2 = new string[9];
				for (int k = 1; k < array.Length; k++)
				{
					dataRow = dataTable.NewRow();
					array2[2 * k - 1] = array[k].Split(new string[1]
					{
						"localVal\":\""
					}, StringSplitOptions.None)[1].Split(new string[1]
					{
						"\""
					}, StringSplitOptions.None)[0];
					array2[2 * k] = array[k].Split(new string[1]
					{
						"indVal\":\""
					}, StringSplitOptions.None)[1].Split(new string[1]
					{
						"\""
					}, StringSplitOptions.None)[0];
					switch (k)
					{
					case 1:
					{
						dataRow["QZ0"] = "平均退款速度";
						dataRow["QZ1"] = array2[1] + "天";
						dataRow["QZ3"] = array2[2] + "天";
						// For refund speed, a lower shop value is good. An equal or higher value
						// is marked as a problem.
						if (ConvertHelper.GetDouble(array2[1]) < ConvertHelper.GetDouble(array2[2]))
						{
							dataRow["QZ2"] = "低于";
							dataRow["QZ4"] = "0";
							dataRow["QZ5"] = "良好";
						}
						else if (ConvertHelper.GetDouble(array2[1]) == ConvertHelper.GetDouble(array2[2]))
						{
							dataRow["QZ2"] = "等于";
							dataRow["QZ4"] = "1";
							dataRow["QZ5"] = "有问题";
						}
						else
						{
							dataRow["QZ2"] = "高于";
							dataRow["QZ4"] = "1";
							dataRow["QZ5"] = "有问题";
						}
						dataTable.Rows.Add(dataRow);
						break;
					}
					
					case 2:
						dataRow["QZ0"] = "近30天处罚数";
						dataRow["QZ1"] = array2[3] + "次";
						dataRow["QZ3"] = array2[4] + "次";
						// A shop value that is exactly the string "0" counts as good with its own
						// wording. For example, local "0" and industry "0" give "处罚数为0" rather
						// than "等于".
						if (ConvertHelper.GetDouble(array2[3]) < ConvertHelper.GetDouble(array2[4]) || ConvertHelper.GetString(array2[3]) == "0")
						{
							if (ConvertHelper.GetString(array2[3]) == "0")
							{
								dataRow["QZ2"] = "处罚数为0";
								dataRow["QZ4"] = "0";
								dataRow["QZ5"] = "良好";
							}
							else
							{
								dataRow["QZ2"] = "低于";
								dataRow["QZ4"] = "0";
								dataRow["QZ5"] = "良好";
							}
						}
						else if (ConvertHelper.GetDouble(array2[3]) == ConvertHelper.GetDouble(array2[4]))
						{
							dataRow["QZ2"] = "等于";
							dataRow["QZ4"] = "1";
							dataRow["QZ5"] = "有问题";
						}
						else
						{
							dataRow["QZ2"] = "高于";
							dataRow["QZ4"] = "1";
							dataRow["QZ5"] = "有问题";
						}
						dataTable.Rows.Add(dataRow);
						break;
					case 3:
					{
						dataRow["QZ0"] = "近30天退款率";
						dataRow["QZ1"] = array2[5] + "%";
						dataRow["QZ3"] = array2[6] + "%";
						if (ConvertHelper.GetDouble(array2[5]) < ConvertHelper.GetDouble(array2[6]))
						{
							dataRow["QZ2"] = "低于";
							dataRow["QZ4"] = "0";
							dataRow["QZ5"] = "良好";
						}
						else if (ConvertHelper.GetDouble(array2[5]) == ConvertHelper.GetDouble(array2[6]))
						{
							dataRow["QZ2"] = "等于";
							dataRow["QZ4"] = "1";
							dataRow["QZ5"] = "有问题";
						}
						else
						{
							dataRow["QZ2"] = "高于";
							dataRow["QZ4"] = "1";
							dataRow["QZ5"] = "有问题";
						}
						dataTable.Rows.Add(dataRow);
						break;
					}
					
					case 4:
						dataRow["QZ0"] = "近30天投诉率";
						dataRow["QZ1"] = array2[7] + "%";
						dataRow["QZ3"] = array2[8] + "%";
						// The same pattern applies to this metric, with the exact string "0.00" as
						// the zero case.
						if (ConvertHelper.GetDouble(array2[7]) < ConvertHelper.GetDouble(array2[8]) || ConvertHelper.GetString(array2[7]) == "0.00")
						{
							if (ConvertHelper.GetString(array2[7]) == "0.00")
							{
								dataRow["QZ2"] = "退款率为0";
								dataRow["QZ4"] = "0";
								dataRow["QZ5"] = "良好";
							}
							else
							{
								dataRow["QZ2"] = "低于";
								dataRow["QZ4"] = "0";
								dataRow["QZ5"] = "良好";
							}
						}
						else if (ConvertHelper.GetDouble(array2[7]) == ConvertHelper.GetDouble(array2[8]))
						{
							dataRow["QZ2"] = "等于";
							dataRow["QZ4"] = "1";
							dataRow["QZ5"] = "有问题";
						}
						else
						{
							dataRow["QZ2"] = "高于";
							dataRow["QZ4"] = "1";
							dataRow["QZ5"] = "有问题";
						}
						dataTable.Rows.Add(dataRow);
						break;
					}
				}
				Invoke(progress, ConvertHelper.GetInteger(ShopInfo.BBNum) / 2);
				// The good-rating row is added only when the rating page text contains "好评率". The
				// text is taken from the gray em, or from li.goodrate when that em is absent, and
				// is split at the full-width colon into name and value.
				if (htmlString.IndexOf("好评率") != -1)
				{
					try
					{
						dataRow = dataTable.NewRow();
						string[] array3 = new string[2];
						HtmlNode htmlNode4 = root.SelectSingleNode("//em[@style='color:gray;']");
						if (htmlNode4 != null)
						{
							array3 = root.SelectSingleNode("//em[@style='color:gray;']").InnerText.Split(new string[1]
							{
								"："
							}, StringSplitOptions.None);
						}
						else
						{
							array3 = root.SelectSingleNode("//li[@class='goodrate']").InnerText.Split(new string[1]
							{
								"："
							}, StringSplitOptions.None);
						}
						dataRow["QZ0"] = array3[0];
						dataRow["QZ1"] = array3[1];
						dataRow["QZ2"] = "无";
						dataRow["QZ3"] = "无";
						// A value under 96 percent is a problem. For example, "98.50%" becomes
						// 98.5 and is marked good. Any failure while building this row drops only
						// this row.
						if (ConvertHelper.GetDouble(array3[1].Replace("%", "")) < 96.0)
						{
							dataRow["QZ4"] = "1";
							dataRow["QZ5"] = "有问题";
						}
						else
						{
							dataRow["QZ4"] = "0";
							dataRow["QZ5"] = "良好";
						}
						dataTable.Rows.Add(dataRow);
					}
					catch
					{
					}
				}
				// The finished table is passed through Invoke, so LoadPreviewTable runs on the
				// form's UI thread.
				DataTableHandler showTable = new DataTableHandler(LoadPreviewTable);
				Invoke(showTable, dataTable);
			}
			catch
			{
			}
		}

		private void ShowWarning()
		{
			lblWarn.Visible = true;
			lklblWarn.Visible = true;
		}

		/// <summary>
		/// An empty message only turns the label red and keeps its old text. Any other message
		/// replaces the text and leaves the color as it was.
		/// </summary>
		private void SetStatusLabel(Label label, string message)
		{
			if (message == "")
			{
				label.ForeColor = Color.Red;
			}
			else
			{
				label.Text = message;
			}
		}
	}
}
