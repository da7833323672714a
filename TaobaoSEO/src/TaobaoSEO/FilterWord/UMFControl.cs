/*
 * A WinForms user control that fetches keyword statistics for a category chosen in an embedded
 * CategoryFilterPanel and shows each fetch in its own tab, each tab holding a RadGridView. Users
 * tick rows to export them to a file, copy them to the clipboard, save them into a word library in
 * a local SQLite database, or pass them to a UTyhGetWords view. radButton1_Click checks the
 * selection and prepares a tab, then starts a background thread running FetchKeywords. That thread
 * hands the DataTable back through Invoke to BindGridData, then restores the button through
 * SetButtonState. Most actions work on the selected tab's grid, and the unbound "mfQx" checkbox
 * column holds the shared selection state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using userLib;
using ZalroLio.Common;

namespace TaobaoSEO.FilterWord
{
	public partial class UMFControl : UserControl
	{
		/// <summary>
		/// Lets FetchKeywords pass the fetched table to BindGridData on the UI thread through
		/// Invoke.
		/// </summary>
		private delegate void DataTableHandler(DataTable dt);

		/// <summary>
		/// FetchKeywords calls SetButtonState through this delegate with Invoke, so tabs are
		/// re-enabled and the caption restored on the UI thread.
		/// </summary>
		private delegate void SetButtonStateHandler(Control c, string str);

		/// <summary>
		/// ImportSelectedWords uses this delegate with Invoke so the import button caption is reset
		/// on the UI thread.
		/// </summary>
		private delegate void ResetImportButtonHandler();

		/// <summary>
		/// Shared by the word-library queries and inserts. The connection string points at a file
		/// in the DB folder under the application's startup path.
		/// </summary>
		private SQLiteDBHelper dbHelper;
		/// <summary>
		/// Set to args[1] of the last category fetched by radButton1_Click and later passed to
		/// UTyhGetWords in radMenuItem3_Click.
		/// </summary>
		public string MfzhuGjc = "";
		private IContainer components = null;

		private RadButton radButton1;

		private GroupBox categoryGroupBox;

		private RadGridView F3_sgData;

		private RadButton radButton2;

		private RadButton radButton3;

		private RadComboBox comboBox1;

		private RadTabStrip radTabStrip2;

		private TabItem firstTabItem;

		private ContextMenuStrip contextMenuStrip10;

		private ToolStripMenuItem toolStripMenuItem4;

		private CheckBox checkBox2;

		private CheckBox checkBox1;
		private RadSplitButton radSplitButton1;
		private RadMenuItem radMenuItem1;
		private RadMenuItem radMenuItem3;

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// InitializeComponent has to run first, because categoryGroupBox and F3_sgData exist only
		/// after it. The filter panel is added before the word list is loaded into comboBox1.
		/// </summary>
		public UMFControl()
		{
			// The path is followed by connection-string options. With FailIfMissing=false, the
			// SQLite provider creates the database file instead of failing when it is absent.
			this.dbHelper = new SQLiteDBHelper(Application.StartupPath + "\\DB\\pagedata130722.db;Pooling=true;FailIfMissing=false");
			this.InitializeComponent();
			CategoryFilterPanel filterPanel = new CategoryFilterPanel(3);
			this.categoryGroupBox.Controls.Add(filterPanel);
			filterPanel.Location = new Point(15, 20);
			this.ConfigureGrid(this.F3_sgData);
			this.getWordList();
		}
		/// <summary>
		/// Fills comboBox1 with the bbCK rows that belong to UserSession.DataFolder. Each item's
		/// Tag holds the row id, which the import methods later use as bbkuid, and its Text holds
		/// ckName. The combo is cleared first, so calling this again does not duplicate items. Any
		/// database error is swallowed and leaves the combo empty.
		/// </summary>
		public void getWordList()
		{
			try
			{
				this.comboBox1.Items.Clear();
				string sQLStr = "Select * From bbCK Where userName=@userName";
				SQLiteParameter[] para = new SQLiteParameter[]
				{
					new SQLiteParameter("@userName", UserSession.DataFolder)
				};
				DataTable dataTable = this.dbHelper.ExecuteDataTable(sQLStr, para);
				if (dataTable.Rows.Count != 0)
				{
					for (int i = 0; i < dataTable.Rows.Count; i++)
					{
						RadComboBoxItem radComboBoxItem = new RadComboBoxItem();
						radComboBoxItem.Tag = dataTable.Rows[i]["id"].ToString();
						radComboBoxItem.Text = dataTable.Rows[i]["ckName"].ToString();
						this.comboBox1.Items.Add(radComboBoxItem);
					}
				}
			}
			catch
			{
			}
		}
		/// <summary>
		/// Attached to every grid that radButton1_Click creates, so every cell is drawn in the same
		/// 9-point font.
		/// </summary>
		private void F3_sgData_CellFormatting(object sender, CellFormattingEventArgs e)
		{
			e.CellElement.Font = new Font("微软雅黑", 9f);
		}
		/// <summary>
		/// Gives every keyword grid the same look: no row header, no new-row line, no context
		/// menus, fixed column order, and columns stretched to fill the width. Errors are
		/// swallowed, so a grid that cannot take a setting is still used.
		/// </summary>
		private void ConfigureGrid(RadGridView grid)
		{
			try
			{
				grid.MasterGridViewTemplate.ShowRowHeaderColumn = false;
				grid.MasterGridViewTemplate.AllowAddNewRow = false;
				grid.MasterGridViewTemplate.AllowCellContextMenu = false;
				grid.MasterGridViewTemplate.AllowColumnHeaderContextMenu = false;
				grid.MasterGridViewTemplate.AllowColumnResize = true;
				grid.MasterGridViewTemplate.AllowRowResize = true;
				grid.ShowGroupPanel = false;
				grid.MasterGridViewTemplate.AllowColumnReorder = false;
				grid.MasterGridViewTemplate.AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.Fill;
			}
			catch
			{
			}
		}
		/// <summary>
		/// Builds the grid placed in each new tab. The other methods read cells by the UniqueName
		/// values set here ("mfQx", "mfXgc", "mfSsrs" and so on), so renaming one breaks them. The
		/// CSV export also reads Cells[2], which is the keyword column only while the order stays
		/// ID, checkbox, keyword. The checkbox column has no FieldName, so it is not filled from
		/// the DataTable. The three "{0}%" columns show a percent sign after the raw value.
		/// </summary>
		private RadGridView CreateKeywordGrid()
		{
			RadGridView radGridView = new RadGridView();
			GridViewTextBoxColumn gridViewTextBoxColumn = new GridViewTextBoxColumn();
			GridViewCheckBoxColumn gridViewCheckBoxColumn = new GridViewCheckBoxColumn();
			GridViewTextBoxColumn gridViewTextBoxColumn2 = new GridViewTextBoxColumn();
			GridViewTextBoxColumn gridViewTextBoxColumn3 = new GridViewTextBoxColumn();
			GridViewTextBoxColumn gridViewTextBoxColumn4 = new GridViewTextBoxColumn();
			GridViewTextBoxColumn gridViewTextBoxColumn5 = new GridViewTextBoxColumn();
			GridViewTextBoxColumn gridViewTextBoxColumn6 = new GridViewTextBoxColumn();
			GridViewTextBoxColumn gridViewTextBoxColumn7 = new GridViewTextBoxColumn();
			GridViewTextBoxColumn gridViewTextBoxColumn8 = new GridViewTextBoxColumn();
			GridViewTextBoxColumn gridViewTextBoxColumn9 = new GridViewTextBoxColumn();
			GridViewTextBoxColumn gridViewTextBoxColumn10 = new GridViewTextBoxColumn();
			gridViewTextBoxColumn.FieldName = "Mf_ID";
			gridViewTextBoxColumn.HeaderText = "序号";
			gridViewTextBoxColumn.ReadOnly = true;
			gridViewTextBoxColumn.UniqueName = "mfxh";
			gridViewTextBoxColumn.Width = 40;
			gridViewCheckBoxColumn.DataType = typeof(bool);
			gridViewCheckBoxColumn.HeaderText = "选择";
			gridViewCheckBoxColumn.UniqueName = "mfQx";
			gridViewTextBoxColumn2.FieldName = "Mf_GJC";
			gridViewTextBoxColumn2.HeaderText = "关键词";
			gridViewTextBoxColumn2.UniqueName = "mfXgc";
			gridViewTextBoxColumn2.Width = 100;
			gridViewTextBoxColumn3.FieldName = "Mf_SsRs";
			gridViewTextBoxColumn3.HeaderText = "搜索人数";
			gridViewTextBoxColumn3.ReadOnly = true;
			gridViewTextBoxColumn3.UniqueName = "mfSsrs";
			gridViewTextBoxColumn3.Width = 70;
			gridViewTextBoxColumn4.FieldName = "Mf_SsCs";
			gridViewTextBoxColumn4.HeaderText = "搜索次数";
			gridViewTextBoxColumn4.ReadOnly = true;
			gridViewTextBoxColumn4.UniqueName = "mfSscs";
			gridViewTextBoxColumn4.Width = 80;
			gridViewTextBoxColumn5.FieldName = "Mf_DjTimes";
			gridViewTextBoxColumn5.HeaderText = "点击次数";
			gridViewTextBoxColumn5.ReadOnly = true;
			gridViewTextBoxColumn5.UniqueName = "mfDjcs";
			gridViewTextBoxColumn5.Width = 80;
			gridViewTextBoxColumn6.FieldName = "Mf_SCDJTimes";
			gridViewTextBoxColumn6.FormatString = "{0}%";
			gridViewTextBoxColumn6.HeaderText = "商城点击比";
			gridViewTextBoxColumn6.ReadOnly = true;
			gridViewTextBoxColumn6.UniqueName = "mfScdjb";
			gridViewTextBoxColumn6.Width = 80;
			gridViewTextBoxColumn7.FieldName = "Mf_Djl";
			gridViewTextBoxColumn7.FormatString = "{0}%";
			gridViewTextBoxColumn7.HeaderText = "点击率";
			gridViewTextBoxColumn7.ReadOnly = true;
			gridViewTextBoxColumn7.UniqueName = "mfDjl";
			gridViewTextBoxColumn7.Width = 70;
			gridViewTextBoxColumn8.FieldName = "Mf_Cjs";
			gridViewTextBoxColumn8.HeaderText = "成交笔数";
			gridViewTextBoxColumn8.ReadOnly = true;
			gridViewTextBoxColumn8.UniqueName = "mfCjbs";
			gridViewTextBoxColumn8.Width = 80;
			gridViewTextBoxColumn9.FieldName = "Mf_ZHL";
			gridViewTextBoxColumn9.FormatString = "{0}%";
			gridViewTextBoxColumn9.HeaderText = "转化率";
			gridViewTextBoxColumn9.ReadOnly = true;
			gridViewTextBoxColumn9.UniqueName = "mfZhl";
			gridViewTextBoxColumn9.Width = 70;
			gridViewTextBoxColumn10.FieldName = "Mf_ZTC";
			gridViewTextBoxColumn10.HeaderText = "直通车价格";
			gridViewTextBoxColumn10.ReadOnly = true;
			gridViewTextBoxColumn10.UniqueName = "mfZtc";
			gridViewTextBoxColumn10.Width = 70;
			radGridView.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn);
			radGridView.MasterGridViewTemplate.Columns.Add(gridViewCheckBoxColumn);
			radGridView.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn2);
			radGridView.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn3);
			radGridView.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn4);
			radGridView.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn5);
			radGridView.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn6);
			radGridView.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn7);
			radGridView.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn8);
			radGridView.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn9);
			radGridView.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn10);
			return radGridView;
		}
		/// <summary>
		/// Runs only while the button shows its idle caption, so clicks during a fetch are ignored.
		/// getArgs1 must return an array whose [0] is non-empty, because it is the fetch key; [1]
		/// and [2] are joined with "-" to make the tab title.
		/// </summary>
		private void radButton1_Click(object sender, EventArgs e)
		{
			if (this.radButton1.Text == "获取类目关键词")
			{
				CategoryFilterPanel filterPanel = this.categoryGroupBox.Controls[0] as CategoryFilterPanel;
				string[] args = filterPanel.getArgs1();
				if (args == null || args[0] == null || args[0] == "")
				{
					MessageBox.Show("请选择类目", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				else
				{
					this.MfzhuGjc = args[1];
					int i;
					// Tab titles act as the duplicate key, so a category already fetched into any
					// tab is refused and its one-based tab position is reported.
					for (i = 0; i < this.radTabStrip2.Items.Count; i++)
					{
						if (this.radTabStrip2.Items[i].Text == args[1] + "-" + args[2])
						{
							MessageBox.Show("此类目在第 " + (i + 1) + " 项已经提取过", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
							return;
						}
					}
					// Keeps at most six tabs. With six open, the oldest (index 0) is dropped
					// before the new one is appended as the sixth.
					if (this.radTabStrip2.Items.Count == 6)
					{
						this.radTabStrip2.Items.RemoveAt(0);
					}
					// A lone tab whose grid has no rows is reused by renaming it, instead of
					// adding a second tab next to an empty one. The cast assumes the first control
					// in the tab's content panel is the grid.
					if (this.radTabStrip2.Items.Count == 1 && ((RadGridView)((TabItem)this.radTabStrip2.Items[0]).ContentPanel.Controls[0]).RowCount == 0)
					{
						this.radTabStrip2.Items[0].Text = args[1] + "-" + args[2];
					}
					else
					{
						// All tabs are disabled so the selection cannot move during the fetch.
						// BindGridData binds into whichever tab is selected when the data arrives,
						// and this keeps the result in the tab just created.
						for (i = 0; i < this.radTabStrip2.Items.Count; i++)
						{
							this.radTabStrip2.Items[i].Enabled = false;
						}
						RadGridView radGridView = this.CreateKeywordGrid();
						this.ConfigureGrid(radGridView);
						radGridView.EnableSorting = true;
						radGridView.CellFormatting += new CellFormattingEventHandler(this.F3_sgData_CellFormatting);
						TabItem tabItem = new TabItem(args[1] + "-" + args[2]);
						tabItem.ForeColor = Color.Red;
						tabItem.ContentPanel.Controls.Add(radGridView);
						radGridView.Dock = DockStyle.Fill;
						radGridView.MasterGridViewTemplate.SortExpressions.Clear();
						this.radTabStrip2.Items.Add(tabItem);
						this.radTabStrip2.SelectedTab = tabItem;
					}
					this.radButton1.Text = "正在获取...";
					// The whole args array goes to the background thread, and FetchKeywords reads
					// [0] and [2] from it.
					Thread thread = new Thread(new ParameterizedThreadStart(this.FetchKeywords));
					thread.IsBackground = true;
					thread.Start(args);
				}
			}
		}
		/// <summary>
		/// Runs on the background thread started by radButton1_Click. getMFData.getData is given
		/// args[0] and args[2], and the table it returns is bound through Invoke. Any exception is
		/// swallowed, but the button reset after the try still runs, so tabs are re-enabled and the
		/// caption restored even when the fetch fails.
		/// </summary>
		private void FetchKeywords(object state)
		{
			try
			{
				string[] array = (string[])state;
				DataTable dataTable = getMFData.getData(array[0], array[2]);
				UMFControl.DataTableHandler @delegate = new UMFControl.DataTableHandler(this.BindGridData);
				base.Invoke(@delegate, new object[]
				{
					dataTable
				});
			}
			catch
			{
			}
			UMFControl.SetButtonStateHandler @delegate2 = new UMFControl.SetButtonStateHandler(this.SetButtonState);
			this.Invoke(@delegate2, new object[]
			{
				this.radButton1,
				"获取类目关键词"
			});
		}
		/// <summary>
		/// Binds the fetched table to the selected tab's grid. It does nothing if the tabs were all
		/// closed in the meantime.
		/// </summary>
		private void BindGridData(DataTable table)
		{
			if (this.radTabStrip2.Items.Count != 0)
			{
				RadGridView radGridView = (RadGridView)((TabItem)this.radTabStrip2.SelectedTab).ContentPanel.Controls[0];
				radGridView.DataSource = table;
			}
		}
		/// <summary>
		/// Re-enables every tab that radButton1_Click disabled, and sets radButton1's caption to
		/// text.
		/// </summary>
		private void SetButtonState(Control control, string text)
		{
			for (int i = 0; i < this.radTabStrip2.Items.Count; i++)
			{
				this.radTabStrip2.Items[i].Enabled = true;
			}
			this.radButton1.Text = text;
		}
		/// <summary>
		/// Exports the ticked rows of the selected tab. The checkGS dialog chooses the format:
		/// Cancel aborts, OK offers a .csv filter, and any other result offers a .txt filter. The
		/// writer used afterwards depends on the chosen file name, as decided by IsTxtFile, not on
		/// the dialog result. Any exception is shown with its stack trace.
		/// </summary>
		private void radMenuItem1_Click(object sender, EventArgs e)
		{
			if (this.radTabStrip2.Items.Count != 0)
			{
				RadGridView radGridView = (RadGridView)((TabItem)this.radTabStrip2.SelectedTab).ContentPanel.Controls[0];
				if (radGridView.Rows.Count == 0)
				{
					MessageBox.Show("筛选结果为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				else
				{
					// CheckSelection counts only visible ticked rows, while the write loops below
					// take every ticked row.
					if (this.CheckSelection(radGridView, "mfQx", "请选择要导出的行！") != 0)
					{
						try
						{
							checkGS checkGS = new checkGS();
							DialogResult dialogResult = checkGS.ShowDialog();
							bool flag = dialogResult == DialogResult.Cancel;
							if (!flag)
							{
								SaveFileDialog saveFileDialog = new SaveFileDialog();
								bool flag2 = dialogResult == DialogResult.OK;
								if (flag2)
								{
									saveFileDialog.Filter = "(*.csv)|*.csv";
								}
								else
								{
									saveFileDialog.Filter = "(*.txt)|*.txt";
								}
								saveFileDialog.Title = "导出文件保存路径";
								bool flag3 = saveFileDialog.ShowDialog() == DialogResult.OK;
								if (flag3)
								{
									string fileName = saveFileDialog.FileName;
									bool flag4 = this.IsTxtFile(fileName);
									if (flag4)
									{
										// Append is false, so an existing file is overwritten. The
										// text is written in the system default encoding, with one
										// keyword per ticked row.
										StreamWriter streamWriter = new StreamWriter(fileName, false, Encoding.Default);
										streamWriter.BaseStream.Seek(0L, SeekOrigin.End);
										int i;
										for (i = 0; i < radGridView.Rows.Count; i++)
										{
											if (ConvertHelper.GetString(radGridView.Rows[i].Cells["mfQx"].Value) == "True")
											{
												streamWriter.WriteLine(ConvertHelper.GetString(radGridView.Rows[i].Cells["mfXgc"].Value));
											}
										}
										streamWriter.Flush();
										streamWriter.Close();
										MessageBox.Show("数据已经成功导出!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
									}
									else
									{
										// FileMode.Create truncates an existing file. The CSV text
										// is built in memory as a header line plus one line per
										// ticked row with a keyword, then written in one go.
										FileStream fileStream = File.Open(fileName, FileMode.Create);
										StreamWriter streamWriter2 = new StreamWriter(fileStream, Encoding.Default);
										string text = "序列,关键词,搜索人数,搜索次数,点击次数,商城点击比,点击率,成交笔数,转化率,直通车\r\n";
										// Exported rows are numbered from 1 in output order. If
										// rows 2 and 5 are ticked, they get serials 1 and 2,
										// whatever their Mf_ID values are.
										int num = 0;
										int i;
										for (i = 0; i < radGridView.Rows.Count; i++)
										{
											bool flag5 = ConvertHelper.GetString(radGridView.Rows[i].Cells["mfQx"].Value) == "True" && radGridView.Rows[i].Cells[2].Value != null;
											if (flag5)
											{
												num++;
												// Every value, including the serial, goes through
												// UserSession.KillTb before it is joined with
												// commas.
												text = text + UserSession.KillTb(num) + ",";
												text = text + UserSession.KillTb(radGridView.Rows[i].Cells["mfXgc"].Value) + ",";
												text = text + UserSession.KillTb(radGridView.Rows[i].Cells["mfSsrs"].Value) + ",";
												text = text + UserSession.KillTb(radGridView.Rows[i].Cells["mfSscs"].Value) + ",";
												text = text + UserSession.KillTb(radGridView.Rows[i].Cells["mfDjcs"].Value) + ",";
												text = text + UserSession.KillTb(radGridView.Rows[i].Cells["mfScdjb"].Value) + ",";
												text = text + UserSession.KillTb(radGridView.Rows[i].Cells["mfDjl"].Value) + ",";
												text = text + UserSession.KillTb(radGridView.Rows[i].Cells["mfCjbs"].Value) + ",";
												text = text + UserSession.KillTb(radGridView.Rows[i].Cells["mfZhl"].Value) + ",";
												text = text + UserSession.KillTb(radGridView.Rows[i].Cells["mfZtc"].Value) + ",";
												text += "\n";
											}
										}
										streamWriter2.Write(text);
										streamWriter2.Close();
										streamWriter2.Dispose();
										fileStream.Close();
										fileStream.Dispose();
										MessageBox.Show("数据已经成功导出!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
									}
								}
							}
						}
						catch (Exception ex)
						{
							MessageBox.Show(ex.StackTrace, "错误提示");
						}
						return;
					}
				}
			}
			else
			{
				MessageBox.Show("请先提取数据", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}
		/// <summary>
		/// Takes the text from the last dot onward and checks whether it contains "txt".
		/// "words.txt" gives ".txt", so the result is true; "a.csv" gives ".csv", so it is false.
		/// With no dot, LastIndexOf returns -1 and Substring throws, which the caller's catch
		/// reports.
		/// </summary>
		private bool IsTxtFile(string fileName)
		{
			int length = fileName.LastIndexOf('.');
			return fileName.Substring(length).IndexOf("txt") > -1;
		}
		/// <summary>
		/// Copies the keyword of each ticked row in the selected tab to the clipboard, one per
		/// line. The comparison is case-insensitive, so both "True" and "true" count as ticked.
		/// </summary>
		private void radButton2_Click(object sender, EventArgs e)
		{
			if (this.radTabStrip2.Items.Count != 0)
			{
				RadGridView radGridView = (RadGridView)((TabItem)this.radTabStrip2.SelectedTab).ContentPanel.Controls[0];
				if (this.CheckSelection(radGridView, "mfQx", "至少选择一项！") != 0)
				{
					StringBuilder stringBuilder = new StringBuilder();
					for (int i = 0; i < radGridView.RowCount; i++)
					{
						// A row whose mfQx cell was never set (null) reads as unticked.
						bool flag = Convert.ToString(radGridView.Rows[i].Cells["mfQx"].Value).ToLower() == "true";
						if (flag)
						{
							stringBuilder.AppendLine(radGridView.Rows[i].Cells["mfXgc"].Value.ToString());
						}
					}
					// Clearing first means the clipboard ends up holding only this text.
					Clipboard.Clear();
					Clipboard.SetText(stringBuilder.ToString());
					MessageBox.Show("剪贴板保存成功，您可以\"右键-粘贴\"了！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return;
				}
			}
			else
			{
				MessageBox.Show("请先获取数据！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}
		/// <summary>
		/// Counts rows that are both visible and whose column value converts to exactly "True". If
		/// none are found it shows message and returns 0; otherwise it returns 1, not the count.
		/// For example, three visible ticked rows give 1, and ticked rows that are all hidden give
		/// 0 plus the message.
		/// </summary>
		private int CheckSelection(RadGridView grid, string columnName, string message)
		{
			int num = 0;
			for (int i = 0; i < grid.Rows.Count; i++)
			{
				bool flag = ConvertHelper.GetString(grid.Rows[i].Cells[columnName].Value) == "True" && grid.Rows[i].IsVisible;
				if (flag)
				{
					num++;
				}
			}
			bool flag2 = num == 0;
			int result;
			if (flag2)
			{
				MessageBox.Show(message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				result = 0;
			}
			else
			{
				result = 1;
			}
			return result;
		}
		/// <summary>
		/// The import caption doubles as a busy flag, so a click while an import is running is
		/// ignored. The selected grid is handed to the worker thread as its argument.
		/// </summary>
		private void radButton3_Click(object sender, EventArgs e)
		{
			bool flag = this.radButton3.Text != "导入中...";
			if (flag)
			{
				if (this.radTabStrip2.Items.Count != 0)
				{
					RadComboBoxItem radComboBoxItem = this.comboBox1.SelectedItem as RadComboBoxItem;
					if (radComboBoxItem == null || radComboBoxItem.Text.ToString() == "")
					{
						MessageBox.Show("请选择要导入的词库！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					}
					else
					{
						this.radButton3.Text = "导入中...";
						RadGridView radGridView = (RadGridView)((TabItem)this.radTabStrip2.SelectedTab).ContentPanel.Controls[0];
						Thread thread = new Thread(new ParameterizedThreadStart(this.ImportSelectedWords));
						thread.IsBackground = true;
						thread.Start(radGridView);
					}
				}
				else
				{
					MessageBox.Show("请先获取数据！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
			}
		}
		/// <summary>
		/// Inserts the ticked keywords of the given grid into the word library chosen in comboBox1,
		/// whose Tag holds the library id. The library's existing words are loaded once before the
		/// loop, and each ticked keyword is looked up in that in-memory table. Only keywords that
		/// are absent are inserted, together with their "mfSsrs" value.
		/// </summary>
		private void ImportSelectedWords(object state)
		{
			try
			{
				RadGridView radGridView = (RadGridView)state;
				RadComboBoxItem radComboBoxItem = this.comboBox1.SelectedItem as RadComboBoxItem;
				bool flag = radComboBoxItem == null || radComboBoxItem.Text.ToString() == "";
				if (flag)
				{
					MessageBox.Show("请选择要导入的词库！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				else
				{
					string sQLStr = "select word from words where bbkuid=@bbkuid";
					SQLiteParameter[] selectPara = new SQLiteParameter[]
					{
						new SQLiteParameter("@bbkuid", radComboBoxItem.Tag.ToString())
					};
					DataTable dataTable = this.dbHelper.ExecuteDataTable(sQLStr, selectPara);
					string sQLStr2 = "";
					int num = 0;
					int num2 = 0;
					// A row counts as ticked unless its value is empty or exactly "False", so both
					// the string "True" and a boolean true qualify. num counts ticked rows and
					// num2 counts rows actually inserted. For example, with five ticked rows of
					// which two are already in the library, num is 5 and num2 is 3.
					for (int i = 0; i < radGridView.RowCount; i++)
					{
						bool flag2 = Convert.ToString(radGridView.Rows[i].Cells["mfQx"].Value) != "" && Convert.ToString(radGridView.Rows[i].Cells["mfQx"].Value) != "False";
						if (flag2)
						{
							// Single quotes are doubled for DataTable.Select expression syntax, so
							// "it's" becomes the filter word='it''s'. The table is not updated
							// after an insert, so two identical ticked keywords in the same grid
							// both pass this check.
							DataRow[] array = dataTable.Select("word='" + radGridView.Rows[i].Cells["mfXgc"].Value.ToString().Replace("'", "''") + "'");
							bool flag3 = array == null || array.Length == 0;
							if (flag3)
							{
								sQLStr2 = "INSERT INTO words (word,ssrs,bbkuid) values (@word,@ssrs,@bbkuid);";
								SQLiteParameter[] insertPara = new SQLiteParameter[]
								{
									new SQLiteParameter("@word", radGridView.Rows[i].Cells["mfXgc"].Value.ToString()),
									new SQLiteParameter("@ssrs", radGridView.Rows[i].Cells["mfSsrs"].Value.ToString()),
									new SQLiteParameter("@bbkuid", radComboBoxItem.Tag.ToString())
								};
								int num3 = this.dbHelper.ExecuteNonQuery(sQLStr2, insertPara);
								bool flag4 = num3 > 0;
								if (flag4)
								{
									num2++;
								}
							}
							num++;
						}
					}
					// No ticked rows asks the user to select some. Ticked rows with nothing
					// inserted are reported as all already present.
					bool flag5 = num == 0;
					if (flag5)
					{
						MessageBox.Show("请选择要导入词库的行！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					}
					else
					{
						bool flag6 = num2 > 0;
						if (flag6)
						{
							MessageBox.Show("成功导入" + num2.ToString() + "条关键词！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						}
						else
						{
							MessageBox.Show("词库中已经存在相同的关键词！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						}
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			// Runs after both success and failure, so the caption always returns to its idle text
			// once the thread finishes.
			bool invokeRequired = this.InvokeRequired;
			if (invokeRequired)
			{
				this.Invoke(new UMFControl.ResetImportButtonHandler(this.ResetImportButton));
			}
		}
		private void ResetImportButton()
		{
			this.radButton3.Text = "将选中词导入到选定词库";
		}
		private void comboBox1_Click(object sender, EventArgs e)
		{
		}
		/// <summary>
		/// Closes the selected tab together with its grid and data.
		/// </summary>
		private void toolStripMenuItem4_Click(object sender, EventArgs e)
		{
			this.radTabStrip2.Items.Remove((RadItem)this.radTabStrip2.SelectedTab);
		}
		/// <summary>
		/// Writes the strings "True" and "False" rather than booleans, matching the "True"
		/// comparisons used by the selection checks. Both branches apply to every row of the
		/// selected tab, visible or not.
		/// </summary>
		private void checkBox1_CheckedChanged(object sender, EventArgs e)
		{
			bool flag = this.radTabStrip2.Items.Count != 0;
			if (flag)
			{
				RadGridView radGridView = (RadGridView)((TabItem)this.radTabStrip2.SelectedTab).ContentPanel.Controls[0];
				bool @checked = this.checkBox1.Checked;
				int i;
				if (@checked)
				{
					for (i = 0; i < radGridView.Rows.Count; i++)
					{
						radGridView.Rows[i].Cells["mfQx"].Value = "True";
					}
				}
				bool flag2 = !this.checkBox1.Checked;
				if (flag2)
				{
					for (i = 0; i < radGridView.Rows.Count; i++)
					{
						radGridView.Rows[i].Cells["mfQx"].Value = "False";
					}
				}
			}
		}
		/// <summary>
		/// Inverts each row's tick: exactly "True" becomes "False", and anything else, including an
		/// empty cell, becomes "True".
		/// </summary>
		private void checkBox2_CheckedChanged(object sender, EventArgs e)
		{
			bool flag = this.radTabStrip2.Items.Count != 0;
			if (flag)
			{
				RadGridView radGridView = (RadGridView)((TabItem)this.radTabStrip2.SelectedTab).ContentPanel.Controls[0];
				for (int i = 0; i < radGridView.RowCount; i++)
				{
					radGridView.Rows[i].Cells["mfQx"].Value = ((Convert.ToString(radGridView.Rows[i].Cells["mfQx"].Value) != "True") ? "True" : "False");
				}
			}
		}
		private void radSplitButton1_Click(object sender, EventArgs e)
		{
		}
		/// <summary>
		/// Saves the ticked keywords of the selected tab into the library whose id is the clicked
		/// menu item's Tag, so one handler can serve several menu items each tagged with a library
		/// id. The library's existing words are read first, and rows already present are left out.
		/// The remaining [word, ssrs] pairs are handed to InsertMore in a single call.
		/// </summary>
		private void ImportToLibraryMenuItem_Click(object sender, EventArgs e)
		{
			if (this.radTabStrip2.Items.Count != 0)
			{
				RadGridView radGridView = (RadGridView)((TabItem)this.radTabStrip2.SelectedTab).ContentPanel.Controls[0];
				if (radGridView.Rows.Count == 0)
				{
					MessageBox.Show("筛选结果为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				else
				{
					if (this.CheckSelection(radGridView, "mfQx", "至少选择一项！") != 0)
					{
						RadMenuItem radMenuItem = (RadMenuItem)sender;
						string text = radMenuItem.Tag.ToString();
						List<List<string>> list = new List<List<string>>();
						List<string> list2 = null;
						SQLiteParameter[] selectPara = new SQLiteParameter[]
						{
							new SQLiteParameter("@bbkuid", text)
						};
						DataTable dataTable = this.dbHelper.ExecuteDataTable("select word from words where bbkuid=@bbkuid", selectPara);
						for (int i = 0; i < radGridView.RowCount; i++)
						{
							// A row is queued only if it is ticked and its keyword, with quotes
							// doubled for the filter, is not already in the library.
							bool flag = Convert.ToString(radGridView.Rows[i].Cells["mfQx"].Value).ToLower() == "true" && dataTable.Select("word='" + radGridView.Rows[i].Cells["mfXgc"].Value.ToString().Replace("'", "''") + "'").Length == 0;
							if (flag)
							{
								list2 = new List<string>();
								list2.Add(radGridView.Rows[i].Cells["mfXgc"].Value.ToString());
								list2.Add(radGridView.Rows[i].Cells["mfSsrs"].Value.ToString());
								list.Add(list2);
							}
						}
						bool flag2 = list.Count != 0;
						if (flag2)
						{
							// These names line up with the two entries of each inner list, in the
							// same order: the word first, then the search count.
							string[] array = new string[]
							{
								"word",
								"ssrs"
							};
							// The library id is put into the SQL as a quoted literal with its
							// single quotes doubled. The word and ssrs values are bound through
							// the parameter names.
							string sQLStr = "insert into words (word,ssrs,bbkuid) values(@word,@ssrs,'" + text.Replace("'", "''") + "')";
							this.dbHelper.InsertMore(sQLStr, list, array);
						}
						// The count shown is the number of queued rows, which excludes keywords
						// the library already held.
						MessageBox.Show("导入成功，排除词库中已有的，一共导入 " + list.Count + "个 \r\n查看数据请先刷新该宝贝表格", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					}
					return;
				}
			}
			else
			{
				MessageBox.Show("请先获取数据！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}
		/// <summary>
		/// Gathers ticked rows from every tab, not just the selected one, into a new table. With
		/// two ticked rows in the first tab and three in the second, the table gets five rows. The
		/// rows are then handed to a UTyhGetWords view laid over this control in the parent.
		/// </summary>
		private void radMenuItem3_Click(object sender, EventArgs e)
		{
			if (this.radTabStrip2.Items.Count != 0)
			{
				DataTable dataTable = new DataTable();
				dataTable.Columns.Add("wl_GJC", typeof(string));
				dataTable.Columns.Add("wl_SSPeoples", typeof(string));
				dataTable.Columns.Add("wl_SsTimes", typeof(string));
				dataTable.Columns.Add("wl_DjTimes", typeof(string));
				dataTable.Columns.Add("wl_SCDJTimes", typeof(string));
				dataTable.Columns.Add("wl_DJL", typeof(string));
				dataTable.Columns.Add("wl_BBCounts", typeof(string));
				dataTable.Columns.Add("wl_ZHL", typeof(string));
				dataTable.Columns.Add("wl_ZTC", typeof(string));
				for (int i = 0; i < this.radTabStrip2.Items.Count; i++)
				{
					RadGridView radGridView = (RadGridView)((TabItem)this.radTabStrip2.Items[i]).ContentPanel.Controls[0];
					bool flag = radGridView.Rows.Count > 0;
					if (flag)
					{
						for (int j = 0; j < radGridView.RowCount; j++)
						{
							bool flag2 = Convert.ToString(radGridView.Rows[j].Cells["mfQx"].Value).ToLower() == "true";
							if (flag2)
							{
								DataRow dataRow = dataTable.NewRow();
								dataRow["wl_GJC"] = radGridView.Rows[j].Cells["mfXgc"].Value.ToString();
								dataRow["wl_SSPeoples"] = radGridView.Rows[j].Cells["mfSsrs"].Value.ToString();
								dataRow["wl_SsTimes"] = radGridView.Rows[j].Cells["mfSscs"].Value.ToString();
								dataRow["wl_DjTimes"] = radGridView.Rows[j].Cells["mfDjcs"].Value.ToString();
								dataRow["wl_SCDJTimes"] = radGridView.Rows[j].Cells["mfScdjb"].Value.ToString();
								dataRow["wl_DJL"] = radGridView.Rows[j].Cells["mfDjl"].Value.ToString();
								dataRow["wl_BBCounts"] = radGridView.Rows[j].Cells["mfCjbs"].Value.ToString();
								dataRow["wl_ZHL"] = radGridView.Rows[j].Cells["mfZhl"].Value.ToString();
								dataRow["wl_ZTC"] = radGridView.Rows[j].Cells["mfZtc"].Value.ToString();
								dataTable.Rows.Add(dataRow);
							}
						}
					}
				}
				// dataTable is created above and is never null here, so only the row count decides
				// this branch.
				bool flag3 = dataTable == null || dataTable.Rows.Count == 0;
				if (flag3)
				{
					MessageBox.Show("筛选结果为空，至少选择一项！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				else
				{
					// Uses the first bbCK row owned by 'admin' and creates that row if none
					// exists, then reads it back to obtain its id.
					int num = 0;
					DataTable dataTable2 = this.dbHelper.ExecuteDataTable("select id from bbCK where userName = 'admin'", null);
					bool flag4 = dataTable2 != null && dataTable2.Rows.Count > 0;
					if (flag4)
					{
						num = ConvertHelper.GetInteger(dataTable2.Rows[0]["id"]);
					}
					else
					{
						string sQLStr = "INSERT INTO bbCK (ckName,userName) values (@ckName,@userName)";
						SQLiteParameter[] para = new SQLiteParameter[]
						{
							new SQLiteParameter("@ckName", "黄金关键词分析"),
							new SQLiteParameter("@userName", "admin")
						};
						this.dbHelper.ExecuteNonQuery(sQLStr, para);
						DataTable dataTable3 = this.dbHelper.ExecuteDataTable("select id from bbCK where userName = 'admin'", null);
						num = ConvertHelper.GetInteger(dataTable3.Rows[0]["id"]);
					}
					UTyhGetWords uTyhGetWords = new UTyhGetWords(dataTable, num, "mofang", this.MfzhuGjc);
					// The view is added to this control's own parent and brought to the front with
					// Fill docking, so it covers this control until one of its close events
					// removes it.
					Control parent = base.Parent;
					parent.Controls.Add(uTyhGetWords);
					uTyhGetWords.CloseActionUT += new UTyhGetWords.BtnClickHandle_UT(this.WordsView_Close);
					uTyhGetWords.CloseAndUpdateActionUT += new UTyhGetWords.BtnClickHandle_UT(this.WordsView_CloseAndUpdate);
					uTyhGetWords.Dock = DockStyle.Fill;
					uTyhGetWords.BringToFront();
				}
			}
			else
			{
				MessageBox.Show("请先获取数据！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}
		/// <summary>
		/// Removes the parent's child named "ut" only when the parent holds exactly two controls,
		/// this one and the overlay. The removal is the same as in WordsView_Close, and nothing is
		/// refreshed here.
		/// </summary>
		private void WordsView_CloseAndUpdate(object sender, MeEventArgs e)
		{
			Control parent = base.Parent;
			bool flag = parent.Controls.Count == 2;
			if (flag)
			{
				parent.Controls.Remove(parent.Controls["ut"]);
			}
		}
		/// <summary>
		/// Removes the child named "ut" under the same two-controls condition as
		/// WordsView_CloseAndUpdate.
		/// </summary>
		private void WordsView_Close(object sender, MeEventArgs e)
		{
			Control parent = base.Parent;
			bool flag = parent.Controls.Count == 2;
			if (flag)
			{
				parent.Controls.Remove(parent.Controls["ut"]);
			}
		}
	}
}
