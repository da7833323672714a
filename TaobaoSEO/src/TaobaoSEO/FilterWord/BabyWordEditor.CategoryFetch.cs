/*
 * Fills the category column of checked keyword rows and lets the user mark or unmark words in
 * t_word_property from a grid context menu. The button handler starts two background threads;
 * FetchCategoriesForRows sleeps between rows and touches the grid only through Invoke, and logs in
 * through NavigateAndWait, which runs WaitForLogin on the UI thread to poll webBrowser1 and copy
 * cookies, HTML and a token into the static fields. lastUpdated is shared and bounds that wait.
 * The menu handlers rely on itemCount and errorCount set by dgv_CellClick.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using AppGlobals;
using userLib;
using YingLuo.Common;

namespace TaobaoSEO.FilterWord
{
	public partial class BabyWordEditor : UserControl
	{
		public static int uptype = 0;

		public static int loginType = 0;

		/// <summary>
		/// Filled by WaitForLogin once the page is detected: the cookie string, the body HTML and
		/// the token parsed by FetchLoginToken.
		/// </summary>
		public static string ztccookies = "";

		public static string ztchtml = null;

		public static string TaobaoToken_ztc = "";

		/// <summary>
		/// Walks every row once; each checked row whose category cell is blank or holds the no-data
		/// text gets a category for its column 2 keyword, saved by keyword and shown in column 10.
		/// </summary>
		private void FetchCategoriesForRows()
		{
			// Seeds the login timeout; the string round trip drops the milliseconds.
			this.lastUpdated = ConvertHelper.GetDateTime(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
			if (this.resultGrid.Rows.Count > 0)
			{
				// The return value is not checked, so the loop runs whether the wait ended by
				// login or by timeout.
				this.NavigateAndWait("http://subway.simba.taobao.com/login.htm?spm=0.0.0.0.WyJeoV&outSideKey=taobao", this.webBrowser1);
				for (int i = 0; i < this.resultGrid.Rows.Count; i++)
				{
					// Pauses 10 s before rows 20, 40, 60 and so on; skipped rows count toward the
					// 20.
					if (i > 0 && i % 20 == 0)
					{
						Thread.Sleep(10000);
					}
					GridViewRowInfo row = this.resultGrid.Rows[i];
					if (row.Cells[1].Value.Equals(false))
					{
						continue;
					}
					string current = row.Cells[10].Value.ToString();
					// Rows that already have a category are left alone, so a new run only fills
					// the gaps.
					if (current.Equals("") || current.Equals("暂无数据"))
					{
						ZtcItems item = new ZtcItems();
						item.Bid = this.TitleLabel.Tag.ToString();
						item.KeyWords = row.Cells[2].Value.ToString();
						// Blocks until pauseGate is signalled, so a pause takes effect between
						// keywords.
						this.pauseGate.WaitOne();
						Thread.Sleep(2000);
						item.YXLM = this.ParseCategories(row.Cells[2].Value.ToString());
						item.YXLM = IndustryLookup.LookupCategory(item.KeyWords);
						// If the lookup has nothing, the insight page for the URL-encoded keyword
						// is loaded and parsed, with one more lookup as the last fallback.
						if (item.YXLM.Equals(""))
						{
							this.NavigateAndWait(" http://subway.simba.taobao.com/#!/tools/insight-old/queryresult?kws=" + UserSession.UrlEncode(item.KeyWords) + "&tab=tabs-category", this.webBrowser1);
							item.YXLM = this.ParseCategories(row.Cells[2].Value.ToString());
							if (item.YXLM.Equals(""))
							{
								item.YXLM = IndustryLookup.LookupCategory(item.KeyWords);
							}
						}
						// Empty results are neither saved nor shown, leaving the row eligible on
						// the next run.
						if (!item.YXLM.Equals(""))
						{
							this.KeywordDatabase.updateYXLMByKeyName(item);
							// The grid belongs to the UI thread, so the cell is set through Invoke
							// with the row index and category.
							base.Invoke(new BabyWordEditor.CategoryCellSetter(this.SetCategoryCell), new object[]
							{
								i,
								item.YXLM
							});
							// Restarts the login timeout window from this success.
							this.lastUpdated = ConvertHelper.GetDateTime(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
						}
					}
				}
			}
			// Runs when the loop ends, even with nothing found, restoring the start caption so the
			// next click begins a new run.
			base.Invoke(new BabyWordEditor.ButtonTextSetter(this.SetButtonText), new object[]
			{
				"获取优先类目"
			});
		}

		private void SetCategoryCell(int rowIndex, string category)
		{
			this.resultGrid.Rows[rowIndex].Cells[10].Value = category;
		}

		private void SetButtonText(string text)
		{
			((Control)this.radButton8).Text = text;
		}

		private bool HasCheckedRows()
		{
			bool result = false;
			if (this.resultGrid.Rows.Count > 0)
			{
				for (int i = 0; i < this.resultGrid.Rows.Count; i++)
				{
					if (this.resultGrid.Rows[i].Cells[1].Value.Equals(true))
					{
						result = true;
						break;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// The caption doubles as state: the start caption launches a run, any other caption stops
		/// it.
		/// </summary>
		private void radButton8_Click(object sender, EventArgs e)
		{
			// Button Text
			if (((Control)this.radButton8).Text.Equals("获取优先类目"))
			{
				if (!HasCheckedRows())
				{
					MessageBox.Show("您没有选择任何数据，暂无数据获取！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				else 
				{
					// Set the button text to PAUSE
					((Control)this.radButton8).Text = "暂停";
					// Run state is reset before the threads start: both thread flags set to 1,
					// grid locked, resume point at row 0.
					this.btnType = 2;
					this.sqlCommand = "";
					this.threadTagOne1 = 1;
					this.threadTagOne2 = 1;
					
					this.SetGridEnabled(this.resultGrid, false);
					this.resumeIndex = 0;
					// Create a Thread
					Thread thread = new Thread(new ThreadStart(this.ScanOddRows));
					// Set background property of thread, Threads that are set to True won't keep an application running, the thread ends when the process is killed
					thread.IsBackground = true;
					Thread thread2 = new Thread(new ThreadStart(this.ScanEvenRows));
					thread2.IsBackground = true;
					thread.Start();
					thread2.Start();
				}
			}
			else
			{
				// Stopping only unlocks the grid, clears both thread flags and restores the
				// caption.
				SetGridEnabled(this.resultGrid, true);
				threadTagOne1 = 0;
				threadTagOne2 = 0;
				((Control)this.radButton8).Text = "获取优先类目";
			}
		}

		/// <summary>
		/// Marks the word last clicked: column 16 set to 1 and leve=1 stored for its wid, inserting
		/// a property row when none exists; with itemCount 0 only the formatting rules are added.
		/// </summary>
		private void setcolor_MenuItem_Click(object sender, EventArgs e)
		{
			if (this.itemCount > 0 && this.errorCount >= 0)
			{
				this.resultGrid.Rows[this.errorCount].Cells[16].Value = 1;
				DataTable dataTable = this.KeywordDatabase.ExecuteDataTable("select * from t_word_property where wid=" + this.itemCount, null);
				if (dataTable != null && dataTable.Rows.Count > 0)
				{
					// Already marked: warn and return before any formatting rule is added.
					if (ConvertHelper.GetInteger(dataTable.Rows[0]["leve"]) == 1)
					{
						MessageBox.Show("该词已经被标红，请勿再次操作！", "软件提醒！", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						return;
					}
					this.KeywordDatabase.ExecuteNonQuery("update  t_word_property set leve=1 where wid=" + this.itemCount, null);
				}
				else
				{
					this.KeywordDatabase.ExecuteNonQuery("insert into t_word_property(state,wid,leve,remark)values(0," + this.itemCount + ",1,'')", null);
				}
			}
			// Column 16 rules, switched from Equal to Contains: value 1 paints the row red, 2
			// green; they are appended on every call.
			ConditionalFormattingObject conditionalFormattingObject = new ConditionalFormattingObject("Green, applied to cells only", ConditionTypes.Equal, "1", "", true);
			conditionalFormattingObject.ConditionType = ConditionTypes.Contains;
			conditionalFormattingObject.CellForeColor = Color.Red;
			conditionalFormattingObject.RowForeColor = Color.Red;
			this.resultGrid.Columns[16].ConditionalFormattingObjectList.Add(conditionalFormattingObject);
			ConditionalFormattingObject conditionalFormattingObject2 = new ConditionalFormattingObject("Green, applied to cells only", ConditionTypes.Equal, "2", "", true);
			conditionalFormattingObject2.ConditionType = ConditionTypes.Contains;
			conditionalFormattingObject2.CellForeColor = Color.Green;
			conditionalFormattingObject2.RowForeColor = Color.Green;
			this.resultGrid.Columns[16].ConditionalFormattingObjectList.Add(conditionalFormattingObject2);
		}

		private void dgv_Click(object sender, EventArgs e)
		{
		}

		private void dgv_CellClick(object sender, GridViewCellEventArgs e)
		{
			if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
			{
				// Column 15 holds the word id (wid); the row index is kept for the menu handlers.
				this.itemCount = ConvertHelper.GetInteger(this.resultGrid.Rows[e.RowIndex].Cells[15].Value);
				this.errorCount = e.RowIndex;
				DataTable dataTable = this.KeywordDatabase.ExecuteDataTable("select * from t_word_property where wid=" + this.itemCount + "  and leve=1", null);
				if (dataTable != null && dataTable.Rows.Count > 0)
				{
					// Only one of the two menu items is shown, picked by whether the word already
					// has leve=1.
					this.wordleveselect.Items[0].Visible = false;
					this.wordleveselect.Items[1].Visible = true;
				}
				else
				{
					this.wordleveselect.Items[0].Visible = true;
					this.wordleveselect.Items[1].Visible = false;
				}
			}
		}

		private void dgv_CellMouseMove(object sender, MouseEventArgs e)
		{
		}

		/// <summary>
		/// Unmarks the clicked word: column 16 back to 0 and leve=0 stored; unlike marking, no row
		/// is inserted when none exists.
		/// </summary>
		private void cancel_menuitem_Click(object sender, EventArgs e)
		{
			if (this.itemCount > 0 && this.errorCount >= 0)
			{
				this.resultGrid.Rows[this.errorCount].Cells[16].Value = 0;
				this.KeywordDatabase.ExecuteNonQuery("update  t_word_property set leve=0 where wid=" + this.itemCount, null);
				ConditionalFormattingObject conditionalFormattingObject = new ConditionalFormattingObject("Green, applied to cells only", ConditionTypes.Equal, "0", "", true);
				conditionalFormattingObject.ConditionType = ConditionTypes.Contains;
				conditionalFormattingObject.CellForeColor = Color.Black;
				conditionalFormattingObject.RowForeColor = Color.Black;
				this.resultGrid.Columns[16].ConditionalFormattingObjectList.Add(conditionalFormattingObject);
				ConditionalFormattingObject conditionalFormattingObject2 = new ConditionalFormattingObject("Green, applied to cells only", ConditionTypes.Equal, "2", "", true);
				conditionalFormattingObject2.ConditionType = ConditionTypes.Contains;
				conditionalFormattingObject2.CellForeColor = Color.Green;
				conditionalFormattingObject2.RowForeColor = Color.Green;
				this.resultGrid.Columns[16].ConditionalFormattingObjectList.Add(conditionalFormattingObject2);
			}
		}

		private void dgv_ViewRowFormatting(object sender, RowFormattingEventArgs e)
		{
		}

		/// <summary>
		/// Spins until the time passes, pumping messages with DoEvents so the window and browser
		/// keep working; WaitForLogin uses 50 ms steps.
		/// </summary>
		private void WaitMilliseconds(int milliseconds)
		{
			DateTime now = DateTime.Now;
			while (now.AddMilliseconds((double)milliseconds) > DateTime.Now)
			{
				Application.DoEvents();
			}
		}

		/// <summary>
		/// Runs on the UI thread via NavigateAndWait. Returns true when the page is ready, idle and
		/// holds the marker text, or when lastUpdated is too old, and false when the loaded URL
		/// contains "res"; only a detected page stores cookies, HTML and token.
		/// </summary>
		private bool WaitForLogin(WebBrowser browser)
		{
			while (true)
			{
				base.Invoke(new BabyWordEditor.WaitDelegate(this.WaitMilliseconds), new object[]
				{
					50
				});
				DateTime now = ConvertHelper.GetDateTime(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
				// Minutes is the 0–59 minute part of the span, so the test passes once 4 whole
				// minutes have gone, e.g. 4 min 10 s gives 4 > 3.
				int num = new TimeSpan(now.Ticks - this.lastUpdated.Ticks).Minutes;
				if (num > 3)
				{
					return true;
				}
				if (browser.ReadyState == WebBrowserReadyState.Complete && !browser.IsBusy && browser.Document.Body.InnerHtml.IndexOf("消息中心") != -1)
				{
					break;
				}
			}
			string url = browser.Url.ToString();
			if (url.Contains("res"))
			{
				return false;
			}
			BabyWordEditor.ztccookies = UserClassLibrary.GetFullCookie.FullWebBrowserCookie.GetCookieInternal(browser.Document.Url, true);
			BabyWordEditor.ztchtml = this.webBrowser1.Document.Body.InnerHtml;
			string text = UserClassLibrary.GetFullCookie.FullWebBrowserCookie.GetCookieInternal(browser.Document.Url, true);
			BabyWordEditor.TaobaoToken_ztc = this.FetchLoginToken(text);
			return true;
		}

		/// <summary>
		/// POSTs with the session cookie and scans the reply for a token field. Example:
		/// {"a":1,"token":"abc","b":2} splits on commas to "token":"abc", then on the colon, giving
		/// abc. With no such field the whole reply is returned, or an empty string if the request
		/// failed.
		/// </summary>
		private string FetchLoginToken(string cookie)
		{
			WebAgent.HttpWebAgent httpWebAgent = new WebAgent.HttpWebAgent();
			httpWebAgent.Method = "POST";
			httpWebAgent.Url = "http://new.subway.simba.taobao.com/bpenv/getLoginUserInfo.htm";
			httpWebAgent.Cookie = cookie;
			httpWebAgent.PostData = "_referer=";
			httpWebAgent.Referer = "\thttp://new.subway.simba.taobao.com/";
			byte[] array = null;
			string result = "";
			try
			{
				array = httpWebAgent.UploadData();
			}
			catch
			{
			}
			if (array != null)
			{
				result = new UTF8Encoding().GetString(array);
			}
			string[] array2 = result.Split(new char[]
			{
				','
			});
			if (array2 != null && array2.Length > 0)
			{
				for (int num = 0; num < array2.Length; num++)
				{
					string[] array3 = array2[num].Split(new char[]
					{
						':'
					});
					if (array3[0].Replace("\"", "").Equals("token"))
					{
						result = array3[1].Replace("\"", "");
						break;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Returns 1 when WaitForLogin returned true (page seen or timed out); otherwise navigates
		/// once more without waiting and returns 0.
		/// </summary>
		private int NavigateAndWait(string url, WebBrowser browser)
		{
			browser.Navigate(url);
			BabyWordEditor.LoginWaiter @delegate = new BabyWordEditor.LoginWaiter(this.WaitForLogin);

			// Invoke runs WaitForLogin on the UI thread and blocks the caller until it returns.
			if ((bool)base.Invoke(@delegate, new object[]
			{
				browser
			}))
			{
				return 1;
			}
			// Attempt to Navigate again
			browser.Navigate(url);
			// return failed
			return 0;
		}

		private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
		{
		}

		private void dgv_MouseClick(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				this.wordleveselect.Show(Control.MousePosition);
				this.wordleveselect.Visible = true;
			}
			else
			{
				this.wordleveselect.Visible = false;
			}
		}

		private void webBrowser2_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
		{

		}
		private void dgv_MouseEnter(object sender, EventArgs e)
		{

		}

		private void dgv_CurrentCellChanged(object sender, CurrentCellChangedEventArgs e)
		{
		}

		/// <summary>
		/// Orders values by number, or by byte length under the system default code page when not
		/// numeric. Example: "5" against "abcdef" compares 5 with 6 and gives -1. Equal objects and
		/// any exception, such as a null, give 0.
		/// </summary>
		private class TextLengthComparer : IComparer
		{
			public int Compare(object x, object y)
			{
				try
				{
					if (x.Equals(y))
					{
						return 0;
					}
					double left = 0d;
					double right = 0d;
					if (!double.TryParse(x.ToString().Trim(), out left))
					{
						left = Encoding.Default.GetBytes(x.ToString().Trim()).Length;
					}
					if (!double.TryParse(y.ToString().Trim(), out right))
					{
						right = Encoding.Default.GetBytes(y.ToString().Trim()).Length;
					}
					if (left - right > 0d)
					{
						return 1;
					}
					if (left - right == 0d)
					{
						return 0;
					}
					return -1;
				}
				catch
				{
					return 0;
				}
			}
		}

		public delegate void BtnClickHandle(object sender, MeEventArgs e);

		private delegate void ControlBoolSetter(Control c, bool b);

		private delegate void RadTextBoxBoolSetter(RadTextBox c, bool b);

		private delegate void ControlTextSetter(Control c, string str);

		private delegate void ControlStatusTextSetter(Control c, string str);

		private delegate void CompleteHandler();

		private delegate void ControlVisibilitySetter(Control c, bool b);

		private delegate void ResultListUpdater(List<List<string>> llstr, bool b);

		private delegate void CompletionAction();

		private delegate void GridBoolUpdater(RadGridView dgv, bool p);

		private delegate void GridEnabledUpdater(RadGridView dgv, bool p);

		private delegate void GridRowFiller(RadGridView dgv, int i, double pinjun, int max, int min, string shuliang, string sczd, string yxlm, int mindoufuk);

		private delegate void GridRowUpdater(RadGridView rgv, int i);

		private delegate void ClearAction();

		private delegate void CategoryCellSetter(int i, string lm);

		private delegate void ButtonTextSetter(string w);

		private delegate void WaitDelegate(int secnum);

		private delegate bool LoginWaiter(WebBrowser webs);
	}
}
