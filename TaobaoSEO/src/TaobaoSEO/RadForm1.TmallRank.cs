/*
 * Tracks where matching items rank in Taobao mall search results and shows them in Telerik grids.
 * A one-off query packs the form inputs into one string and starts RunSearch on a background
 * thread. RunSearch walks the result pages with HtmlAgilityPack and hands each matching item to
 * AddTmallRankRow on the UI thread through Invoke, while the query button flips the shared
 * isSearching flag to stop it between items. Periodic tracking uses two timers: searchTimer clears
 * the rank column and starts TrackKeywordRanks on a new thread, and countdownTimer counts
 * secondsLeft down and advances the round labels. AddOrUpdateRankRow keeps rank text in column 3,
 * the item id in column 4 and a rank history in column 5, and the export and report handlers parse
 * these back.
 */
using Telerik.WinControls;
using Telerik.WinControls.Drawing;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.Themes;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Linq.Expressions;
using System.Net;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Web;
using System.Web.Caching;
using System.Web.Services;
using System.Windows.Forms;
using TaobaoSEO.FilterWord;
using YingLuo.Common;

namespace TaobaoSEO
{
	public partial class RadForm1 : RadForm
	{
		/// <summary>
		/// Records one hit in TmallResultGrid, either by extending the row that already holds
		/// itemId or by appending a new row. All grid changes sit between BeginUpdate and
		/// EndUpdate. Any exception is swallowed, so a failed update leaves the grid as it was at
		/// that point.
		/// </summary>
		void AddOrUpdateRankRow(string title, string keyword, int page, int position, string imageUrl, string itemId)
		{
			try
			{
				this.TmallResultGrid.GridElement.BeginUpdate();
				for (int i = 0; i < this.TmallResultGrid.RowCount; i++)
				{
					// Blank titles become an empty string so later readers of column 2 do not meet
					// null.
					bool flag = this.TmallResultGrid.Rows[i].Cells[2].Value == null;
					if (flag)
					{
						this.TmallResultGrid.Rows[i].Cells[2].Value = "";
					}
					// Rows are matched by item id in column 4. A matching row gets another rank
					// line and its history extended, and the method returns without adding a row.
					// A row without an id matches no item.
					bool flag2 = Convert.ToString(this.TmallResultGrid.Rows[i].Cells[4].Value) == itemId;
					if (flag2)
					{
						string text = string.Concat(new object[]
						{
							"【",
							keyword,
							"】:第",
							page,
							"页,第",
							position,
							"位"
						});
						// The overall rank counts 44 places on page 1 and 40 on each later page.
						// For example, page 3 position 5 gives (3-2)*40+44+5 = 89, page 2 position
						// 1 gives 45, and page 1 keeps the position itself.
						int num2 = 0;
						bool flag3 = page > 1;
						if (flag3)
						{
							num2 = (page - 2) * 40 + 44 + position;
						}
						else
						{
							num2 = position;
						}
						// The history only gets a new keyword:rank pair when the rank cell does
						// not yet mention this keyword. Since searchTimer_Tick empties column 3
						// each round, a keyword adds at most one pair per round however often it
						// is hit.
						int keywordIndex = this.TmallResultGrid.Rows[i].Cells[3].Value.ToString().IndexOf(keyword);
						bool flag4 = keywordIndex == -1;
						if (flag4)
						{
							GridViewCellInfo historyCell = this.TmallResultGrid.Rows[i].Cells[5];
							object obj = historyCell.Value;
							historyCell.Value = string.Concat(new object[]
							{
								obj,
								",",
								keyword,
								":",
								num2
							});
						}
						GridViewCellInfo rankCell = this.TmallResultGrid.Rows[i].Cells[3];
						rankCell.Value = string.Concat(new object[]
						{
							rankCell.Value,
							text,
							"\r\n"
						});
						// EndUpdate has to run before this early return, or the grid stays in
						// update mode.
						this.TmallResultGrid.GridElement.EndUpdate();
						return;
					}
				}
				// Growing RowCount by one creates the new row at index num3, and its serial number
				// is shown 1-based.
				int num3 = this.TmallResultGrid.RowCount;
				this.TmallResultGrid.RowCount = num3 + 1;
				this.TmallResultGrid.Rows[num3].Cells[0].Value = num3 + 1;
				this.TmallResultGrid.Rows[num3].Cells[1].Value = GetImageSteram(imageUrl);
				this.TmallResultGrid.Rows[num3].Cells[2].Value = title;
				// A fresh row has an empty history, so it is seeded with a timestamp of
				// year-month-day hour:minute followed by the first keyword:rank pair.
				// dgv_T_CBB_CommandCellClick reads that timestamp back as five numbers.
				bool flag5 = Convert.ToString(this.TmallResultGrid.Rows[num3].Cells[5].Value) == "";
				if (flag5)
				{
					int num4 = 0;
					bool flag6 = page > 1;
					if (flag6)
					{
						num4 = (page - 2) * 40 + 44 + position;
					}
					else
					{
						num4 = position;
					}
					this.TmallResultGrid.Rows[num3].Cells[5].Value = string.Concat(new object[]
					{
						DateTime.Now.Year,
						"-",
						DateTime.Now.Month,
						"-",
						DateTime.Now.Day,
						" ",
						DateTime.Now.Hour,
						":",
						DateTime.Now.Minute,
						",",
						keyword,
						":",
						num4
					});
				}
				this.TmallResultGrid.Rows[num3].Cells[3].Value = "【" + keyword + "】:第" + page + "页,第" + position + "位\r\n";
				this.TmallResultGrid.Rows[num3].Cells[4].Value = itemId;
				this.TmallResultGrid.GridElement.EndUpdate();
			}
			catch
			{
			}
		}

		private void radTextBox3_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Only digits, Enter and Backspace reach the box. char.IsNumber also accepts other
			// Unicode numerals, such as superscripts and fractions.
			bool flag = !char.IsNumber(e.KeyChar) && e.KeyChar != '\r' && e.KeyChar != '\b';
			if (flag)
			{
				e.Handled = true;
			}
		}

		private void rBtn_Tmall_Start_Click(object sender, EventArgs e)
		{
			// Tracking needs keywords to exist, so it refuses to start while the keyword grid is
			// empty.
			bool flag = this.TmallKeywordGrid.RowCount == 0;
			if (flag)
			{
				MessageBox.Show("开始查询后，才能设定追踪间隔时间，请先点击查询！\r\n如果您已经点击查询过，但没有查出任何数据，请更换查询PV区间值", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			else
			{
                // The interval is 5 minutes times (selected index + 3). Index 0 gives 900000 ms
                // (15 minutes), index 2 gives 25 minutes, and no selection (-1) gives 10 minutes.
                this.searchTimer.Interval = 300000 * (this.rcmb_Tmall.SelectedIndex + 3);
				// The countdown starts from the full interval in seconds, so 900000 ms gives 900.
				this.secondsLeft = this.searchTimer.Interval / 1000;
                // The labels start at one finished round and the second one pending.
                // countdownTimer_Tick advances both together.
                this.lbl_Tmall_ing.Text = "2次";
                this.lbl_Tmall_ed.Text = "1";
                this.searchRound = 1;
				this.rBtn_Tmall_Start.Enabled = false;
				this.panel2.Visible = true;
				this.searchTimer.Start();
                this.countdownTimer.Start();
			}
		}

		private void searchTimer_Tick(object sender, EventArgs e)
		{
			// Clearing column 3 before each round makes the rank cells show only this round's
			// hits. The item ids and the history in columns 4 and 5 are kept.
			this.TmallResultGrid.GridElement.BeginUpdate();
			for (int i = 0; i < this.TmallResultGrid.RowCount; i++)
			{
				this.TmallResultGrid.Rows[i].Cells[3].Value = "";
			}
			this.TmallResultGrid.GridElement.EndUpdate();
			// The tracking work runs on a background thread so the UI stays responsive, and as a
			// background thread it does not keep the process alive on exit.
			Thread thread = new Thread(new ThreadStart(this.TrackKeywordRanks));
			thread.IsBackground = true;
			thread.Start();
		}

		private void countdownTimer_Tick(object sender, EventArgs e)
		{
            this.secondsLeft--;
            // At zero the countdown restarts from the full interval and the round labels move on.
            // For example, finished "1" becomes "2" and pending becomes "3次".
            if (this.secondsLeft == 0)
            {
                this.secondsLeft = this.searchTimer.Interval / 1000;
                this.lbl_Tmall_ed.Text = (ConvertHelper.GetInteger(this.lbl_Tmall_ed.Text) + 1).ToString();
                this.lbl_Tmall_ing.Text  = (ConvertHelper.GetInteger(this.lbl_Tmall_ed.Text) + 1).ToString() + "次";
            }
			this.lbl_Tmall_times.Text = this.FormatCountdown(this.secondsLeft);
		}

		private void TmallButton_Click(object sender, EventArgs e)
		{
			// Stopping re-enables Start and resets searchRound. The thread of a round already
			// started by searchTimer is not stopped here.
			this.rBtn_Tmall_Start.Enabled = true;
			this.searchRound = 0;
			this.searchTimer.Stop();
			this.countdownTimer.Stop();
		}

		private void rBtn_Tmall_Exp_Click(object sender, EventArgs e)
		{
			// Nothing is exported when the result grid is empty.
			bool flag = this.TmallResultGrid.RowCount == 0;
			if (!flag)
			{
				SaveFileDialog saveFileDialog = new SaveFileDialog();
				saveFileDialog.Filter = "(*.csv)|*.csv";
				bool flag2 = saveFileDialog.ShowDialog() == DialogResult.OK;
				if (flag2)
				{
					string fileName = saveFileDialog.FileName;
					FileStream fileStream = (FileStream)File.Open(fileName, FileMode.Create);
					// Encoding.Default writes the CSV in the system ANSI code page.
					StreamWriter streamWriter = new StreamWriter(fileStream, Encoding.Default);
					string text = "名称,关键词,排名\r\n";
                    for (int i = 0; i < this.TmallResultGrid.Rows.Count; i++)
					{
                        // Rows without an image value in column 1 are skipped.
                        bool flag3 = this.TmallResultGrid.Rows[i].Cells[1].Value != null;
						if (flag3)
						{
							try
							{
                                // Each rank line becomes one CSV record. The part before ':' holds
                                // the bracketed keyword and the part after it holds the page and
                                // position text. Commas in that second part become spaces so it
                                // stays in one field. A line without ':' throws, and the catch
                                // drops the rest of that row's lines.
                                string[] array = this.TmallResultGrid.Rows[i].Cells[3].Value.ToString().Split(new string[]
								{
									"\r\n"
								}, StringSplitOptions.RemoveEmptyEntries);
								for (int j = 0; j < array.Length; j++)
								{
                                    // Line breaks are stripped from the title so a multi-line
                                    // title cannot split the record.
                                    text = text + UserSession.ToText(this.TmallResultGrid.Rows[i].Cells[2].Value).Replace("\r", "").Replace("\n", "").Trim() + ",";
                                    text = text + array[j].Split(new char[]
									{
										':'
									})[0].Replace("\r", "").Replace("\n", "") + ",";
                                    text = text + array[j].Split(new char[]
									{
										':'
									})[1].Replace("\r", "").Replace("\n", "").Replace(",", " ").Trim();
									text += "\r\n";
								}
							}
							catch
							{
							}
						}
					}
					// The whole CSV is built in memory and written in one call. FileMode.Create
					// overwrites an existing file.
					streamWriter.Write(text);
					streamWriter.Close();
					streamWriter.Dispose();
					fileStream.Close();
					fileStream.Dispose();
					MessageBox.Show("数据已经成功导出!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
			}
		}

		private void dgv_T_CBB_CommandCellClick(object sender, EventArgs e)
		{
			frmReport frmReport = frmReport.CreateIntance();
			frmReport.Show();
            // The history string gets the tracking interval in ms appended as a final comma field.
            // This gives the last keyword:rank pair a trailing comma and lets LastIndexOf(',')
            // find the interval.
            string text = this.TmallResultGrid.Rows[this.TmallResultGrid.CurrentCell.RowIndex].Cells[5].Value.ToString() + "," + this.searchTimer.Interval;
			string text2 = "[[";
			int i = 0;
			// Only the text before the first comma, the timestamp, is split on '-', ' ' and ':'
			// into its five numbers. These open the first JSON-like array, and the interval closes
			// it.
			string[] array = text.Split(new char[]
			{
				','
			})[0].Split(new string[]
			{
				"-",
				" ",
				":"
			}, StringSplitOptions.RemoveEmptyEntries);
			while (i < array.Length)
			{
				text2 = text2 + array[i] + ",";
				i++;
			}
			int num = text.LastIndexOf(',');
			text2 = text2 + text.Substring(num + 1) + "],[";
			i = 0;
			// For each group key, every text segment that follows an occurrence of the key yields
			// the number between ':' and the next ','. This assumes each occurrence is followed by
			// ':' and a comma, which the appended interval guarantees for the last pair. The last
			// element of groupKeys is the page limit, not a keyword, so it is left out.
			while (i < this.groupKeys.Count - 1)
			{
				string[] array2 = text.Split(new string[]
				{
					this.groupKeys[i]
				}, StringSplitOptions.RemoveEmptyEntries);
				bool flag = array2.Length > 1;
				if (flag)
				{
					text2 = text2 + "{\"" + this.groupKeys[i] + "\":[";
					for (int j = 1; j < array2.Length; j++)
					{
						// Example: with key "shoes" and text "...,shoes:12,900000", the segment
						// after the key is ":12,900000". The comma is at index 3, and Substring(1,
						// 2) yields "12".
						int num2 = array2[j].IndexOf(',');
						text2 = text2 + array2[j].Substring(1, num2 - 1) + ",";
					}
					// Inserting "]}" before the trailing comma closes this key's array and keeps
					// the comma as a separator, for example giving {"shoes":[12]}.
					text2 = text2.Insert(text2.Length - 1, "]}");
				}
				i++;
			}
			// The last separator comma is trimmed before the outer arrays are closed and the text
			// is handed to the report form.
			text2 = text2.TrimEnd(new char[]
			{
				','
			}) + "]]";
			frmReport.setData(text2);
		}

		private void toolStripMenuItem7_Click(object sender, EventArgs e)
		{
			// Removes the tab that is currently selected in radTabStrip6, or in radTabStrip5 in
			// the next handler.
			this.radTabStrip6.Items.Remove(this.radTabStrip6.SelectedTab);
		}

		private void toolStripMenuItem8_Click(object sender, EventArgs e)
		{
			this.radTabStrip5.Items.Remove(this.radTabStrip5.SelectedTab);
		}

		private void TmQueryButton_Click(object sender, EventArgs e)
		{
			// Both the keyword and the depth are required. The item id in radTextBox2 may be
			// empty, and then RunSearch matches on seller name instead.
			bool flag = this.radTextBox1.Text.Trim() == "";
			if (flag)
			{
				MessageBox.Show("请输入待查询的关键词", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			else
			{
				bool flag2 = this.radTextBox3.Text.Trim() == "";
				if (flag2)
				{
					MessageBox.Show("请输入查询深度", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				else
				{
					// The four inputs travel to the worker thread as one "@@"-joined string in the
					// order keyword, item id, sort label, depth. RunSearch splits it back in that
					// order.
					string value = string.Concat(new string[]
					{
						this.radTextBox1.Text.Trim(),
						"@@",
						this.radTextBox2.Text.Trim(),
						"@@",
						this.radComboBox3.Text,
						"@@",
						this.radTextBox3.Text.Trim()
					});
					// The grid is cleared on both start and stop.
					this.TmGrid.Rows.Clear();
					// The button caption acts as the running state. Stopping only clears
					// isSearching, and RunSearch checks it before each page and each item.
					bool flag3 = this.TmQueryButton.Text == "开始查询";
					if (flag3)
					{
                        AppGlobals.ShellCommands.ClearIeTracks();
						this.isSearching = true;
						this.TmQueryButton.Text = "停止查询";
						Thread thread = new Thread(new ParameterizedThreadStart(this.RunSearch));
						thread.IsBackground = true;
						thread.Start(value);
					}
					else
					{
						this.TmQueryButton.Text = "开始查询";
						this.isSearching = false;
					}
				}
			}
		}

		void RunSearch(object state)
		{
			// Splitting with StringSplitOptions.None keeps empty fields, so an empty item id still
			// sits at index 1.
			string[] array = state.ToString().Split(new string[]
			{
				"@@"
			}, StringSplitOptions.None);
			string text = array[0];
			string text2 = array[1];
			int num = ConvertHelper.GetInteger(array[3]);
			string text3 = array[2];
			try
			{
				string text4 = "http://s.taobao.com";
				int num2 = 0;
				string text5 = "";
				// Each sort label picks its own search URL. text3 is then reused to hold just the
				// sort suffix, which is appended again if the "all items" link is followed below.
				if (text3 == "综合")
				{
					text5 = string.Concat(new string[]
					{
						text4,
						"/search?initiative_id=staobaoz_",
						userLib.SeoCommon.splitString(DateTime.Now,""),
                        "&tab=mall&q=",
						HttpUtility.UrlEncode(text, Encoding.GetEncoding("gb2312")),
						"&style=grid"
					});
					text3 = "&style=grid";
				}
				else
				{
					if (text3 == "人气")
					{
						text5 = string.Concat(new string[]
						{
							text4,
							"/search?q=",
							HttpUtility.UrlEncode(text, Encoding.GetEncoding("gb2312")),
							"&tab=mall&isprepay=1&user_type=1&filterFineness=2&style=grid&initiative_id=staobaoz_",
							userLib.SeoCommon.splitString(DateTime.Now,""),
							"&sort=renqi-desc"
						});
						text3 = "&sort=renqi-desc";
					}
					else
					{
						text5 = string.Concat(new string[]
						{
							text4,
							"/search?q=",
							HttpUtility.UrlEncode(text, Encoding.GetEncoding("gb2312")),
							"&tab=mall&isprepay=1&user_type=1&filterFineness=2&style=grid&initiative_id=staobaoz_",
							userLib.SeoCommon.splitString(DateTime.Now,""),
							"&sort=sale-desc"
						});
						text3 = "&sort=sale-desc";
					}
				}
				// A separate default search is fetched only to copy its bcoffset value into the
				// query URL. If it fails or has no such value, the URL is used unchanged.
				try
				{
					WebAgent.HttpWebAgent httpWebAgent = new WebAgent.HttpWebAgent();
					string text6 = DateTime.Now.ToString("yyyyMMdd");
					string text7 = HttpUtility.UrlEncode(text, Encoding.GetEncoding("gb2312"));
					httpWebAgent.Url = string.Concat(new string[]
					{
						"http://s.taobao.com/search?q=",
						text7,
						"&commend=all&ssid=s5-e&search_type=item&sourceId=tb.index&initiative_id=tbindexz_",
						text6
					});
					httpWebAgent.Method = "GET";
					byte[] array2 = null;
					string text8 = "";
					try
					{
						array2 = httpWebAgent.UploadData();
					}
					catch
					{
					}
					bool flag = array2 != null;
					if (flag)
					{
						text8 = Encoding.Default.GetString(array2);
					}
					string text9 = "&bcoffset=";
					bool flag2 = text8.IndexOf(text9) > -1;
					if (flag2)
					{
						text8 = text8.Substring(text8.IndexOf(text9) + text9.Length);
						text8 = text8.Substring(0, text8.IndexOf("&"));
						text5 = text5 + "&bcoffset=" + text8;
					}
				}
				catch
				{
				}
				string htmlString = userLib.HtmlFetcher.GetHtmlString(text5);
				HtmlAgilityPack.HtmlDocument htmlDocument = new HtmlAgilityPack.HtmlDocument();
				htmlDocument.LoadHtml(htmlString);
				HtmlAgilityPack.HtmlNode documentNode = htmlDocument.DocumentNode;
				HtmlAgilityPack.HtmlNode htmlNode = documentNode.SelectSingleNode("//div[@class='combobar-copy row']");
				// When the results bar offers an "all items" link, that link plus the sort suffix
				// replaces the first result page.
				bool flag3 = htmlNode != null && htmlNode.InnerText.IndexOf("所有宝贝") > -1;
				if (flag3)
				{
					text5 = text4 + htmlNode.SelectSingleNode("./div/a").Attributes["href"].Value;
					htmlString = userLib.HtmlFetcher.GetHtmlString(text5 + text3);
					htmlDocument.LoadHtml(htmlString);
					documentNode = htmlDocument.DocumentNode;
				}
				HtmlAgilityPack.HtmlNode htmlNode2 = documentNode.SelectSingleNode("//span[@class='page-info']");
				bool flag4 = htmlNode2 != null;
				if (flag4)
				{
					// The text after the first two characters of the page-info span is read as the
					// total page count, and the depth is capped by it. For example, depth 10 with
					// 4 pages gives 4. Without the span only one page is read.
					num2 = ConvertHelper.GetInteger(htmlNode2.InnerText.Trim().Substring(2));
					num = ((num2 < num) ? num2 : num);
				}
				else
				{
					num = 1;
				}
				for (int i = 0; i < num; i++)
				{
					bool flag5 = !this.isSearching;
					if (flag5)
					{
						break;
					}
					// Invoke blocks until the status label shows the keyword and the 1-based page
					// number.
					this.Invoke(new RadForm1.KeywordPageNextHandler(this.SetGjcDele1), new object[]
					{
						text,
						i + 1
					});
					HtmlAgilityPack.HtmlNodeCollection htmlNodeCollection = null;
					HtmlAgilityPack.HtmlNodeCollection htmlNodeCollection2 = documentNode.SelectNodes("//div[@class='col seller feature-dsi-tgr']");
					HtmlAgilityPack.HtmlNodeCollection htmlNodeCollection3 = documentNode.SelectNodes("//li[@class='seller']");
					bool flag6 = htmlNodeCollection2 != null || htmlNodeCollection3 != null;
					if (flag6)
					{
						// Result pages come in two layouts, and seller nodes are taken from
						// whichever one matched.
						htmlNodeCollection = ((htmlNodeCollection2 == null) ? htmlNodeCollection3 : htmlNodeCollection2);
						for (int j = 0; j < htmlNodeCollection.Count; j++)
						{
							bool flag7 = !this.isSearching;
							if (flag7)
							{
								break;
							}
							// The item's title and link are read from the h3 link two levels above
							// the seller node.
							string value = htmlNodeCollection[j].SelectSingleNode("../../h3/a").Attributes["title"].Value;
							string value2 = htmlNodeCollection[j].SelectSingleNode("../../h3/a").Attributes["href"].Value;
							string text10 = "";
							// The item id is the text after "id=" up to the next '&'. Without
							// "id=" it is the second '-' part of the link's stat attribute.
							bool flag8 = value2.IndexOf("id=") > -1;
							if (flag8)
							{
								text10 = value2.Split(new string[]
								{
									"id="
								}, StringSplitOptions.None)[1];
								bool flag9 = text10.IndexOf('&') > -1;
								if (flag9)
								{
									text10 = text10.Substring(0, text10.IndexOf('&'));
								}
							}
							else
							{
								text10 = htmlNodeCollection[j].SelectSingleNode("../../h3/a").Attributes["stat"].Value.Split(new string[]
								{
									"-"
								}, StringSplitOptions.None)[1];
								bool flag10 = text10.IndexOf('&') > -1;
								if (flag10)
								{
									text10 = text10.Substring(0, text10.IndexOf('&'));
								}
							}
							string text11 = "";
							HtmlAgilityPack.HtmlNode htmlNode3 = null;
							// The image comes from either of two layouts. When src is missing, the
							// data-ks-lazyload attribute holds the URL.
							HtmlAgilityPack.HtmlNode htmlNode4 = htmlNodeCollection[j].SelectSingleNode("../../div[@class='photo ' or @class='photo']/a/span/img");
							HtmlAgilityPack.HtmlNode htmlNode5 = htmlNodeCollection[j].SelectSingleNode("../../div[@class='pic']/p/a/span/img");
							htmlNode3 = ((htmlNode4 == null) ? htmlNode5 : htmlNode4);
							bool flag11 = htmlNode3.Attributes["src"] != null;
							if (flag11)
							{
								text11 = htmlNode3.Attributes["src"].Value;
							}
							else
							{
								text11 = htmlNode3.Attributes["data-ks-lazyload"].Value;
							}
							string text12 = text11;
							// A given item id selects hits by id. Otherwise a hit is any item
							// whose seller link text equals UserSession.DataFolder. The position
							// is the 1-based index among this page's seller nodes.
							bool flag12 = text2 != "";
							if (flag12)
							{
								bool flag13 = text10 == text2;
								if (flag13)
								{
									this.Invoke(new RadForm1.AddRankRowHandler(this.AddTmallRankRow), new object[]
									{
										value,
										text,
										i + 1,
										j + 1,
										text12,
										text10
									});
								}
							}
							else
							{
								bool flag14 = htmlNodeCollection[j].SelectSingleNode("./a").InnerText.Trim() == UserSession.DataFolder;
								if (flag14)
								{
									this.Invoke(new RadForm1.AddRankRowHandler(this.AddTmallRankRow), new object[]
									{
										value,
										text,
										i + 1,
										j + 1,
										text12,
										text10
									});
								}
							}
						}
						// When there is no next-page link the search ends early and resets its state.
						HtmlAgilityPack.HtmlNode htmlNode6 = documentNode.SelectSingleNode("//a[@trace='toolbarPagedown']");
						bool flag15 = htmlNode6 == null;
						if (flag15)
						{
							// On this worker thread InvokeRequired is true, so the state is reset
							// on the UI thread. Returning here skips the final reset at the end of
							// the method.
							bool invokeRequired = base.InvokeRequired;
							if (invokeRequired)
							{
								base.Invoke(new RadForm1.ResetSearchStateHandler(this.SetGjcstate1));
							}
							return;
						}
						// The next-page href is HTML-encoded, so &amp; is turned back into &
						// before fetching.
						text5 = text4 + htmlNode6.Attributes["href"].Value.Replace("&amp;", "&");
						htmlString = userLib.HtmlFetcher.GetHtmlString(text5);
						htmlDocument.LoadHtml(htmlString);
						documentNode = htmlDocument.DocumentNode;
					}
				}
			}
			catch
			{
			}
			// Any exception ends the search silently. Either way, the UI-thread reset restores the
			// button caption and the status label. isSearching is not reset here.
			this.Invoke(new RadForm1.ResetSearchStateHandler(this.SetGjcstate1));
		}

		public void SetGjcstate1()
		{
			this.TmQueryButton.Text = "开始查询";
			this.lblTM.Text = "就绪";
		}

		/// <summary>
		/// Same merge as AddOrUpdateRankRow but for TmGrid and without history: a row whose column
		/// 4 equals itemId gets another rank line, and otherwise a numbered row is appended. It
		/// runs on the UI thread through Invoke from RunSearch.
		/// </summary>
		void AddTmallRankRow(string title, string keyword, int page, int position, string imageUrl, string itemId)
		{
			try
			{
				int i = 0;
				while (i < this.TmGrid.RowCount)
				{
					bool flag = this.TmGrid.Rows[i].Cells[4].Value == null;
					if (flag)
					{
						this.TmGrid.Rows[i].Cells[4].Value = "";
					}
					bool flag2 = this.TmGrid.Rows[i].Cells[4].Value.ToString() == itemId;
					if (flag2)
					{
						GridViewCellInfo rankCell = this.TmGrid.Rows[i].Cells[3];
						rankCell.Value = rankCell.Value + "【" + keyword + "】:第" + page + "页,第" + position + "位\r\n";
						return;
					}
					i++;
				}
				int num = this.TmGrid.RowCount;
				this.TmGrid.RowCount = num + 1;
				this.TmGrid.Rows[num].Cells[0].Value = num + 1;
				this.TmGrid.Rows[num].Cells[1].Value = GetImageSteram(imageUrl);
				this.TmGrid.Rows[num].Cells[2].Value = title;
				this.TmGrid.Rows[num].Cells[3].Value = "【" + keyword + "】:第" + page + "页,第" + position + "位\r\n";
				this.TmGrid.Rows[num].Cells[4].Value = itemId;
			}
			catch
			{
			}
		}

		public void SetGjcDele1(string gjc, int ys)
		{
			this.lblTM.Text = "【" + gjc + "】正在查询" + ys + "页";
		}

		public static string FetchPageHtml(string Url)
		{
			string result = "";
			// This sets a process-wide limit on every call. It raises the default number of
			// concurrent connections per host to 512.
			ServicePointManager.DefaultConnectionLimit = 512;
			bool flag = !string.IsNullOrEmpty(Url);
			if (flag)
			{
				try
				{
					HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(Url);
					httpWebRequest.KeepAlive = true;
					httpWebRequest.Timeout = 20000;
					httpWebRequest.Accept = "*/*";
					httpWebRequest.Referer = "http://www.taobao.com";
					httpWebRequest.UserAgent = "Mozilla/4.0 (compatible; MSIE 8.0; Windows NT 5.1; Trident/4.0; .NET CLR 2.0.50727; .NET CLR 3.0.04506.648; .NET CLR 3.5.21022; .NET4.0C; .NET4.0E)";
					httpWebRequest.Method = "GET";
					// The cookie string that GetCookieInternal returns for the URL is sent as a
					// raw cookie header.
					string cookieInternal = userLib.FullWebBrowserCookie.GetCookieInternal(new Uri(Url), true);
					httpWebRequest.Headers.Add("cookie:" + cookieInternal);
					httpWebRequest.Headers.Set("Pragma", "no-cache");
					HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
					Stream responseStream = httpWebResponse.GetResponseStream();
					StreamReader streamReader = new StreamReader(responseStream, Encoding.Default);
					result = streamReader.ReadToEnd();
					streamReader.Close();
					responseStream.Close();
					httpWebResponse.Close();
				}
				catch
				{
					// A null or empty URL, a 20-second timeout or any other failure all give an
					// empty string, which callers cannot tell apart from an empty page.
					result = "";
				}
			}
			return result;
		}

		private void radTextBox2_KeyPress(object sender, KeyPressEventArgs e)
		{
			bool flag = !char.IsNumber(e.KeyChar) && e.KeyChar != '\r' && e.KeyChar != '\b' && e.KeyChar != '\u0016';
			if (flag)
			{
				e.Handled = true;
			}
		}

		private void dgvBBX_CellDoubleClick(object sender, GridViewCellEventArgs e)
		{
			// Only double-clicks on data rows (index -1 is the header) in column 2 act. They open
			// column 8's value through the shell, and an empty value does nothing.
			bool flag = e.RowIndex != -1 && e.ColumnIndex == 2;
			if (flag)
			{
                string text;
                if (BbxGrid.Rows[e.RowIndex].Cells[8].Value == null)
                {
                    text = "";
                }
                else
                {
                    text = BbxGrid.Rows[e.RowIndex].Cells[8].Value.ToString();
                }
				bool flag2 = text != "";
				if (flag2)
				{
					Process.Start(text);
				}
			}
		}

		private void radButton9_Click(object sender, EventArgs e)
		{
			try
			{
				// The toggle happens before the image files are loaded, so a missing image file
				// still leaves the panel toggled, and the catch skips the focus step.
				this.panel9.Visible = !this.panel9.Visible;
				bool visible = this.panel9.Visible;
				if (visible)
				{
					this.radButton9.Image = Image.FromFile("展开.png");
					bool flag = true;
					// Index 0 is skipped. Focus goes to the first group button that carries an
					// image, which radButton1_Click uses as the mark of the current group. Without
					// one it falls back to control 0.
					for (int i = 1; i < this.panel9.Controls.Count; i++)
					{
						bool flag2 = (this.panel9.Controls[i] as Button).Image != null;
						if (flag2)
						{
							this.panel9.Controls[i].Focus();
							flag = false;
							break;
						}
					}
					bool flag3 = flag;
					if (flag3)
					{
						this.panel9.Controls[0].Focus();
					}
				}
				else
				{
					this.radButton9.Image = Image.FromFile("闭合.png");
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Empty click handlers, so clicks wired to them do nothing.
		/// </summary>
		private void NoOpClickA(object sender, EventArgs e)
		{
		}

		private void NoOpClickB(object sender, EventArgs e)
		{
		}

		private void radButton1_Click(object sender, EventArgs e)
		{
			// A new group is refused while any group button still has the default "TOP" caption.
			// Otherwise the image mark is removed from existing buttons so only the new one
			// carries it.
			for (int i = 1; i < this.panel9.Controls.Count; i++)
			{
				bool flag = this.panel9.Controls[i].Text.IndexOf("TOP") > -1;
				if (flag)
				{
					MessageBox.Show("TOP宝贝分组您还没有使用完，不能建立新的分组", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return;
				}
				Button button = this.panel9.Controls[i] as Button;
				bool flag2 = button.Image != null;
				if (flag2)
				{
					button.Image = null;
					button.TextAlign = ContentAlignment.MiddleCenter;
				}
			}
			Button button2 = new Button();
            button2.Click += new EventHandler(this.rb5_Click);
            button2.Text = "TOP宝贝词库";
			button2.Size = new System.Drawing.Size(100, 30);
			button2.FlatStyle = FlatStyle.Flat;
			button2.FlatAppearance.BorderSize = 0;
			button2.ImageAlign = ContentAlignment.MiddleLeft;
			button2.ForeColor = Color.Red;
			button2.Font = new System.Drawing.Font("微软雅黑", 9f);
			try
			{
				// A missing image file leaves the new button without its mark and is otherwise
				// ignored.
				button2.Image = Image.FromFile("testt.png");
			}
			catch
			{
			}
			button2.TextAlign = ContentAlignment.MiddleRight;
			// The new button goes 1 pixel below the last control in panel9. Its Tag is one more
			// than that control's Tag, for example 3 after 2, and that number names the tab
			// "tab3".
			Control control = this.panel9.Controls[this.panel9.Controls.Count - 1];
			int bottom = control.Bottom;
			button2.Location = new System.Drawing.Point(4, bottom + 1);
			button2.Tag = ConvertHelper.GetInteger(control.Tag) + 1;
			TabItem tabItem = new TabItem("无");
			tabItem.Name = "tab" + button2.Tag.ToString();
            this.radTabStrip1.Items.Add(tabItem);
            this.radTabStrip1.SelectedTab = tabItem;
			this.panel9.Controls.Add(button2);
			// radButton1 is moved under the new button so it stays below the last group.
			this.radButton1.Top = this.panel9.Controls[this.panel9.Controls.Count - 1].Bottom;
			button2.Select();
			BabyWordEditor editor = new BabyWordEditor(null, true);
			editor.UpdateAction += new BabyWordEditor.BtnClickHandle(this.UpdateTabText);
			editor.UpdateTitleClick += new BabyWordEditor.BtnClickHandle(this.ShowTitleUpdate);
			editor.DeleAction += new BabyWordEditor.BtnClickHandle(this.DeleteWordLibrary);
			tabItem.ContentPanel.Controls.Add(editor);
			// The editor's Tag holds the tab name, which ties the editor to its tab for the
			// handlers wired above.
			editor.Tag = tabItem.Name;
			editor.Dock = DockStyle.Fill;
		}
	}
}
