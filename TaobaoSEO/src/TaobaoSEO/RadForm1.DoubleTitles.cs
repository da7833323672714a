/*
 * Backs the title-management and CSV-export parts of RadForm1. radbtnload_Click fills dgvDouble in
 * one of three modes picked in radComboBox2: editing big titles kept in DoubleTitle.xml, listing
 * low-selling items whose SYdate day part is zero and that have no upDouTitle.xml entry, and
 * listing upDouTitle.xml entries at least seven days old whose new title is still live. The field
 * savedTitle carries a title from the start of a column-2 edit to the command-cell click that
 * saves it, or to a row change that reverts it. It is emptied on a mode change and after a save.
 * Other handlers export tc_dgv_content to CSV and start the external AlterData.exe updater.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using Telerik.WinControls.UI;
using ZalroLio.Common;
using userLib;

namespace TaobaoSEO
{
	public partial class RadForm1 : RadForm
	{
		/// <summary>
		/// Writes each grid row that has a title in cell 1 to a user-chosen CSV file, cells 1 to 15
		/// in header order; an empty grid returns before any dialog opens.
		/// </summary>
		private void radButton4_Click(object sender, EventArgs e)//导出用的事件
		{
			if (tc_dgv_content.RowCount == 0)
			{
				return;
			}
			SaveFileDialog saveFileDialog = new SaveFileDialog();
			saveFileDialog.Filter = "(*.csv)|*.csv";
			if (saveFileDialog.ShowDialog() == DialogResult.OK)
			{
				// FileMode.Create replaces an existing file, and Encoding.Default writes in the
				// system's ANSI code page rather than UTF-8.
				FileStream fileStream = File.Open(saveFileDialog.FileName, FileMode.Create);
				StreamWriter streamWriter = new StreamWriter(fileStream, Encoding.Default);
				// The whole file is built in memory as one string and written once after the loop.
				string text = "标题,月销量,下架时间,旺旺名称,浏览量,搜藏量,转化率,价格,信誉,好评率,动态评分,店铺类型,类目,邮费,所在地\r\n";
				for (int i = 0; i < tc_dgv_content.Rows.Count; i++)
				{
					if (tc_dgv_content.Rows[i].Cells[1].Value == null)
					{
						continue;
					}
					// An exception in a row is swallowed so the loop goes on with the next row.
					try
					{
						// Commas, quotes and line breaks are removed (KillTb) so each grid row stays one CSV line
						// and each value stays in its own column.
						text = text + UserSession.KillTb(tc_dgv_content.Rows[i].Cells[1].Value) + ",";
						text = text + UserSession.KillTb(tc_dgv_content.Rows[i].Cells[2].Value) + ",";
						text = text + UserSession.KillTb(tc_dgv_content.Rows[i].Cells[3].Value) + ",";
						text = text + UserSession.KillTb(tc_dgv_content.Rows[i].Cells[4].Value) + ",";
						text = text + UserSession.KillTb(tc_dgv_content.Rows[i].Cells[5].Value) + ",";
						text = text + UserSession.KillTb(tc_dgv_content.Rows[i].Cells[6].Value) + ",";
						text = text + UserSession.KillTb(tc_dgv_content.Rows[i].Cells[7].Value) + ",";
						// Cell 8 is the price: the ￥ sign and outer spaces are dropped, so "￥
						// 12.50" becomes "12.50".
						text = text + UserSession.KillTb(tc_dgv_content.Rows[i].Cells[8].Value).Replace("￥", "").Trim() + ",";
						text = text + UserSession.KillTb(tc_dgv_content.Rows[i].Cells[9].Value) + ",";
						text = text + UserSession.KillTb(tc_dgv_content.Rows[i].Cells[10].Value) + ",";
						text = text + UserSession.KillTb(tc_dgv_content.Rows[i].Cells[11].Value) + ",";
						text = text + UserSession.KillTb(tc_dgv_content.Rows[i].Cells[12].Value) + ",";
						text = text + UserSession.KillTb(tc_dgv_content.Rows[i].Cells[13].Value) + ",";
						text = text + UserSession.KillTb(tc_dgv_content.Rows[i].Cells[14].Value) + ",";
						// The last column ends the line with a line break instead of a comma.
						text = (text + UserSession.KillTb(tc_dgv_content.Rows[i].Cells[15].Value));
						text += "\r\n";
					}
					catch
					{
					}
				}
				streamWriter.Write(text);
				streamWriter.Close();
				streamWriter.Dispose();
				fileStream.Close();
				fileStream.Dispose();
				MessageBox.Show("数据已经成功导出!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); 
			}
		}

		 /// <summary>
		 /// Starts the keyword-database updater only when no process named AlterData is running;
		 /// otherwise it only shows a notice.
		 /// </summary>
		 private void LaunchKeywordUpdater(object sender, EventArgs e)
		{
			Process[] processesByName = Process.GetProcessesByName("AlterData");
			if (processesByName.Length == 0)
			{
				// The session cookie goes to cookie.db, relative to the current directory, before
				// the updater starts; the updater gets the launch flag and the data folder name as
				// two space-separated arguments.
				File.WriteAllText("cookie.db", UserSession.CookieText, Encoding.Default);
                Process.Start(AppDomain.CurrentDomain.BaseDirectory + "AlterData.exe", UserSession.LaunchFlag.ToString() + " " + UserSession.DataFolder);
            }
			else
			{
				MessageBox.Show("关键词库更新程序已经运行！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); 
			}
		}

		/// <summary>
		/// Reconfigures dgvDouble for the chosen mode and clears it; savedTitle is emptied because
		/// the rows it belonged to are gone. Common defaults are set first, then each mode changes
		/// what it needs.
		/// </summary>
		private void radComboBox2_SelectedIndexChanged(object sender, EventArgs e)//单击标题管理菜单的时候一系列事件触发
		{
			savedTitle = "";

            dgvDouble.Columns[1].HeaderText = "当前标题(小标题)";
			dgvDouble.Columns[2].HeaderText = "库存标题(大标题)";

			this.radBtnUpCheck.Visible = true;
			this.dgvDouble.Columns[3].IsVisible = true;
			this.dgvDouble.Columns[2].ReadOnly = false;
			this.radbtnload.Left = this.radComboBox2.Left + this.radComboBox2.Width + 5;
			this.lblmegs.Visible = false;
			this.radtxtSale.Text = "";
			this.radtxtSale.Visible = false;
			this.dgvDouble.Columns[4].IsVisible = true;
			this.dgvDouble.Columns[5].IsVisible = true;
			this.dgvDouble.Rows.Clear();
			// Mode 0 adds big titles and has no use for columns 4 and 5 or the up-check button.
			if (this.radComboBox2.SelectedIndex == 0)
			{
				this.dgvDouble.Columns[4].IsVisible = false;
				this.dgvDouble.Columns[5].IsVisible = false;
				this.radBtnUpCheck.Visible = false;
				label45.Text = "此处是为所有宝贝添加大标题，添加大标题后，大标题将保存在您的本地计算机上，您也可以对大标题作出修改，如果您想改当前标题，请在“标题/属性优化” 中修改";
			}
			else if (this.radComboBox2.SelectedIndex == 1)
			{
				// Mode 1 shows the sales threshold box and moves the load button to its right.
				this.lblmegs.Visible = true;
				this.radtxtSale.Visible = true;
				this.radbtnload.Left = this.radtxtSale.Left + this.radtxtSale.Width + 5;
				label45.Text = "此处是将当前标题（小标题）修改为您设置好的库存标题（大标题），修改前请仔细阅读双标题规则。";
			}
			else 
			{
				// Any other index hides the command column and makes the stock title read-only;
				// the headers swap because the current title is now the big one.
				this.dgvDouble.Columns[3].IsVisible = false;
				this.dgvDouble.Columns[2].ReadOnly = true;
                dgvDouble.Columns[1].HeaderText = "当前标题(大标题)";
				dgvDouble.Columns[2].HeaderText = "库存标题(小标题)";
                label45.Text = "此处是将当前标题（大标题）修改为您设置好的库存标题（小标题），此处无法修改标题！修改前请仔细阅读双标题规则。";

			}


		}

        /// <summary>
        /// Keeps column 2's value from before the edit in savedTitle; the command-cell click
        /// compares against it to tell whether the title changed, and a row change puts it back.
        /// </summary>
        private void dgvDouble_CellBeginEdit(object sender, GridViewCellCancelEventArgs e)
        {
            if (e.ColumnIndex == 2)
            {
                savedTitle = dgvDouble.Rows[e.RowIndex].Cells[2].Value.ToString(); 
            }
        }

        /// <summary>
        /// Refills dgvDouble for the mode in radComboBox2. Cells used: 0 picture, 1 current title,
        /// 2 stock title, 3 command text, 4 SYdate, 6 item id, 7 SJdate.
        /// </summary>
        private void radbtnload_Click(object sender, EventArgs e)//设置条件同步宝贝点击事件
		{
			// The grid is cleared before the checks, so a blocked load leaves it empty.
			this.dgvDouble.Rows.Clear();
			if (this.SyncButton.Text == "正在同步")
			{
				MessageBox.Show("正在同步数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); 
			}
			else if (this.BbxGrid.RowCount == 0)
			{
				MessageBox.Show("请先同步数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); 
			}
			else if (this.radComboBox2.SelectedIndex == -1)
			{
				MessageBox.Show("请选择类型！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); 
			}
			else if (this.radComboBox2.SelectedIndex == 0)
			{
				// In mode 0 every item in ItemList gets a row; DoubleTitle.xml is optional.
				XmlDocument xmlDocument = null;
				if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + UserSession.DataFolder + "\\DoubleTitle.xml"))
				{
					xmlDocument = new XmlDocument();
					xmlDocument.XmlResolver = null;
					xmlDocument.Load(AppDomain.CurrentDomain.BaseDirectory + UserSession.DataFolder + "\\DoubleTitle.xml");
				}
				for (int i = 0; i < ItemList.Count; i++)
				{
					int rowIndex = this.dgvDouble.RowCount;
					this.dgvDouble.RowCount++;
					this.dgvDouble.Rows[rowIndex].Cells[1].Value = this.ItemList[i].BBName;
					this.dgvDouble.Rows[rowIndex].Cells[6].Value = this.ItemList[i].BBId;
					if (File.Exists(this.ImageFolder + this.ItemList[i].BBId + ".jpg"))
					{
						this.dgvDouble.Rows[rowIndex].Cells[0].Value = PictureFromFile(this.ImageFolder + this.ItemList[i].BBId + ".jpg");
					}
					this.dgvDouble.Rows[rowIndex].Cells[4].Value = this.ItemList[i].SYdate;
					// ChildNodes[1] is the NewTile element in the layout the save path builds,
					// with CurTitle first and NewTile second.
					var xmlNode = xmlDocument == null ? null : xmlDocument.SelectSingleNode("//BBDouTitle[@BBid='" + this.ItemList[i].BBId + "']");
					// Without the title file, or without a node for the item, it has no big title yet and shows the
					// placeholder that SyncDoubleTitles writes.
					this.dgvDouble.Rows[rowIndex].Cells[2].Value = xmlNode == null ? "点击此处，添加宝贝大标题！" : xmlNode.ChildNodes[1].InnerText;
					// The command text reads 保存 for rows still showing the placeholder and 修改 for
					// rows with a stored big title.
					if (this.dgvDouble.Rows[rowIndex].Cells[2].Value.ToString().IndexOf("点击此处") > -1)
					{
						this.dgvDouble.Rows[rowIndex].Cells[3].Value = "保存";
					}
					else
					{
						this.dgvDouble.Rows[rowIndex].Cells[3].Value = "修改";
					}
				}
			}
			else if (this.radComboBox2.SelectedIndex == 1) 
			{
				if (this.SyncButton.Text == "正在同步")
				{
					MessageBox.Show("正在同步数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); 
				}
				else if (this.BbxGrid.RowCount == 0)
				{
					MessageBox.Show("请先同步数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); 
				}
				else
				{
					// Mode 1 threshold; text that int.Parse rejects shows a message and loads
					// nothing.
					int num = 0;
					try
					{
						num = int.Parse(this.radtxtSale.Text.Trim());
					}
					catch
					{
						MessageBox.Show("请填写正确的销量值！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); 
						return;
					}
					XmlDocument xmlDocument = null;
					if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + UserSession.DataFolder + "\\DoubleTitle.xml"))
					{
						xmlDocument = new XmlDocument();
						xmlDocument.XmlResolver = null;
						xmlDocument.Load(AppDomain.CurrentDomain.BaseDirectory + UserSession.DataFolder + "\\DoubleTitle.xml");
					}
					XmlDocument xmlDocument2 = null;
					if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + UserSession.DataFolder + "\\upDouTitle.xml"))
					{
						xmlDocument2 = new XmlDocument();
						xmlDocument2.XmlResolver = null;
						xmlDocument2.Load(AppDomain.CurrentDomain.BaseDirectory + UserSession.DataFolder + "\\upDouTitle.xml");
					}
					for (int i = 0; i < this.ItemList.Count; i++)
					{
						// SYdate is split at 天, 小时 and 分, so "0天5小时3分" gives "0", "5", "3", "" and
						// the day count is the first part.
						string[] array = this.ItemList[i].SYdate.Split(new string[]
						{
							"天",
							"小时",
							"分"
						}, StringSplitOptions.None);
						// A row is added only when sales are below the threshold, the day count is
						// 0 and upDouTitle.xml has no entry for the item; with threshold 10, sales
						// of 3 and "0天5小时3分" qualify, while sales of 12 or "1天2小时" do not.
						if (ConvertHelper.GetInteger(this.ItemList[i].SaleNum) < num && array[0].Trim() == "0" && (xmlDocument2 == null || xmlDocument2.SelectSingleNode("//upDouTitle[@BBid='" + this.ItemList[i].BBId + "']") == null))
						{
							int rowIndex = this.dgvDouble.RowCount;
							this.dgvDouble.RowCount++;
							this.dgvDouble.Rows[rowIndex].Cells[1].Value = this.ItemList[i].BBName;
							this.dgvDouble.Rows[rowIndex].Cells[6].Value = this.ItemList[i].BBId;
							if (File.Exists(this.ImageFolder + this.ItemList[i].BBId + ".jpg"))
							{
								this.dgvDouble.Rows[rowIndex].Cells[0].Value = PictureFromFile(this.ImageFolder + this.ItemList[i].BBId + ".jpg");
							}
							this.dgvDouble.Rows[rowIndex].Cells[4].Value = this.ItemList[i].SYdate;
							this.dgvDouble.Rows[rowIndex].Cells[7].Value = this.ItemList[i].SJdate;
							var xmlNode = xmlDocument == null ? null : xmlDocument.SelectSingleNode("//BBDouTitle[@BBid='" + this.ItemList[i].BBId + "']");
							// Without the title file, or without a node for the item, it has no big title yet and shows the
							// placeholder that SyncDoubleTitles writes.
							this.dgvDouble.Rows[rowIndex].Cells[2].Value = xmlNode == null ? "点击此处，添加宝贝大标题！" : xmlNode.ChildNodes[1].InnerText;
							if (this.dgvDouble.Rows[rowIndex].Cells[2].Value.ToString().IndexOf("点击此处") > -1)
							{
								this.dgvDouble.Rows[rowIndex].Cells[3].Value = "保存";
							}
							else
							{
								this.dgvDouble.Rows[rowIndex].Cells[3].Value = "修改";
							}
						}
					}
				}
			}
			else if (this.SyncButton.Text == "正在同步")
			{
				MessageBox.Show("正在同步数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); 
			}
			else if (this.BbxGrid.RowCount == 0)
			{
				MessageBox.Show("请先同步数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); 
			}
			else if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + UserSession.DataFolder + "\\upDouTitle.xml"))
			{
				// The remaining mode lists recorded title changes from upDouTitle.xml and prunes
				// that file.
				List<upDouTitle> list = new List<userLib.upDouTitle>();
				XmlSerializer xmlSerializer = new XmlSerializer(typeof(List<userLib.upDouTitle>));
				FileStream textReader = File.Open(AppDomain.CurrentDomain.BaseDirectory + UserSession.DataFolder + "\\upDouTitle.xml", FileMode.Open);
				list = (List<userLib.upDouTitle>)xmlSerializer.Deserialize(textReader);
				textReader.Close();
				for (int i = 0; i < list.Count; i++)
				{
					DateTime dateTime = ConvertHelper.GetDateTime(list[i].SJDates);
					// Entries whose SJDates is less than seven days ago stay in the file but get
					// no row; a date three days back plus seven days is still in the future.
					if (dateTime.AddDays(7.0) > DateTime.Now)
					{
						continue;
					}
					for (int j = 0; j < this.ItemList.Count; j++)
					{
						if (!(this.ItemList[j].BBId == list[i].BBid))
						{
							continue;
						}
						// When the live name no longer equals the recorded NewTile, the entry is
						// dropped; i-- makes the loop read the entry that shifted into index i,
						// and break ends the inner search.
						if (!(this.ItemList[j].BBName == list[i].NewTile))
						{
							list.RemoveAt(i);
							i--;
							break;
						}
						int rowIndex = this.dgvDouble.RowCount;
						this.dgvDouble.RowCount++;
						if (File.Exists(this.ImageFolder + this.ItemList[j].BBId + ".jpg"))
						{
							this.dgvDouble.Rows[rowIndex].Cells[0].Value = PictureFromFile(this.ImageFolder + this.ItemList[j].BBId + ".jpg");
						}
						// The recorded new title is shown as current and the recorded CurTitle as
						// stock; entries with no matching item add no row but stay in the list.
						this.dgvDouble.Rows[rowIndex].Cells[1].Value = list[i].NewTile;
						this.dgvDouble.Rows[rowIndex].Cells[2].Value = list[i].CurTitle;
						this.dgvDouble.Rows[rowIndex].Cells[4].Value = this.ItemList[j].SYdate;
						this.dgvDouble.Rows[rowIndex].Cells[6].Value = this.ItemList[j].BBId;
						this.dgvDouble.Rows[rowIndex].Cells[7].Value = this.ItemList[j].SJdate;
					}
				}
				// The pruned list, including entries skipped above, overwrites upDouTitle.xml.
				XmlSerializer xmlSerializer2 = new XmlSerializer(typeof(List<userLib.upDouTitle>));
				StreamWriter streamWriter = new StreamWriter(AppDomain.CurrentDomain.BaseDirectory + UserSession.DataFolder + "\\upDouTitle.xml");
				xmlSerializer2.Serialize(streamWriter, list);
				streamWriter.Close();
				if (this.dgvDouble.RowCount == 0)
				{
					MessageBox.Show("您没有宝贝需要更换标题", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); 
				}
			}
			else
			{
				MessageBox.Show("您没有宝贝需要更换标题", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); 
			}
		}

		/// <summary>
		/// A title that is too long, still the placeholder, or unchanged since the edit began only
		/// reopens editing; a changed title is written to DoubleTitle.xml.
		/// </summary>
		private void dgvDouble_CommandCellClick(object sender, EventArgs e)
		{
			int num = this.dgvDouble.CurrentRow.Index;
			if (num == -1)
			{
				return;
			}
			// The limit counts GB2312 bytes, not characters: 30 Han characters already reach 60.
			if (Encoding.GetEncoding("gb2312").GetBytes(this.dgvDouble.Rows[num].Cells[2].Value.ToString()).Length > 60)
			{
				MessageBox.Show("宝贝标题长度不能大于60个字符(具体说明请看“宝贝标题/属性优化”中的备注说明)，\r\n请重新填写", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); 
				this.dgvDouble.Rows[num].Cells[2].BeginEdit();
				return;
			}
			// A row still showing the placeholder gets back the pre-edit value, if one is held,
			// and the editor reopens.
			if (this.dgvDouble.Rows[num].Cells[2].Value.ToString().IndexOf("点击此处") > -1)
			{
				if (savedTitle != "")
				{
					this.dgvDouble.Rows[num].Cells[2].Value = savedTitle;
				}
				this.dgvDouble.Rows[num].Cells[2].BeginEdit();
				return;
			}
			// A title equal to savedTitle means the edit changed nothing.
			if (savedTitle == this.dgvDouble.Rows[num].Cells[2].Value.ToString())
			{
				this.dgvDouble.Rows[num].Cells[2].BeginEdit();
				return;
			}
			// An empty savedTitle means no column-2 edit has started since the last save or mode
			// change.
			if (savedTitle == "")
			{
				this.dgvDouble.Rows[num].Cells[2].BeginEdit();
				return; 
			}
			string value = this.dgvDouble.Rows[num].Cells[6].Value.ToString();
			// When DoubleTitle.xml does not exist, nothing is written and savedTitle stays set.
			if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + UserSession.DataFolder + "\\DoubleTitle.xml"))
			{
				XmlDocument xmlDocument = new XmlDocument();
				xmlDocument.XmlResolver = null;
				xmlDocument.Load(AppDomain.CurrentDomain.BaseDirectory + UserSession.DataFolder + "\\DoubleTitle.xml");
				var xmlNode = xmlDocument.SelectSingleNode("//BBDouTitle[@BBid='" + value + "']");
				if (xmlNode == null)
				{
					// An item listed without a node gets one here, laid out as SyncDoubleTitles adds it.
					xmlNode = xmlDocument.SelectSingleNode("//ArrayOfBBDouTitle").AppendChild(xmlDocument.CreateElement("BBDouTitle"));
					((XmlElement)xmlNode).SetAttribute("BBid", value);
					xmlNode.AppendChild(xmlDocument.CreateElement("CurTitle")).InnerText = Convert.ToString(this.dgvDouble.Rows[num].Cells[1].Value);
					xmlNode.AppendChild(xmlDocument.CreateElement("NewTile"));
				}
				// The new big title goes into the node's second child, NewTile, and the whole file
				// is saved.
				xmlNode.ChildNodes[1].InnerText = this.dgvDouble.Rows[num].Cells[2].Value.ToString();
				xmlDocument.Save(AppDomain.CurrentDomain.BaseDirectory + UserSession.DataFolder + "\\DoubleTitle.xml");
				// Clearing savedTitle keeps the next row change from reverting the title just
				// saved.
				savedTitle = "";
				this.dgvDouble.Rows[num].Cells[3].Value = "修改成功";
				// A background thread lets 修改成功 show for about half a second, then MarkRowSaved
				// resets the text to 保存; the row index travels as the thread's state object.
				Thread thread = new Thread(RefreshRowAfterDelay);
				thread.IsBackground = true;
				thread.Start(num);
			}
		}

		/// <summary>
		/// Runs on the worker thread; ConvertHelper.GetInteger turns the boxed index back into an
		/// int.
		/// </summary>
		private void RefreshRowAfterDelay(object state)
		{
			Thread.Sleep(500);
			MarkRowSaved(ConvertHelper.GetInteger(state));
		}

		/// <summary>
		/// Grid cells are changed only on the UI thread, so a call from another thread is re-sent
		/// through Invoke, which waits until the UI thread has run it.
		/// </summary>
		private void MarkRowSaved(int rowIndex)
		{
			if (InvokeRequired)
			{
				Invoke(new MethodInvoker(delegate { MarkRowSaved(rowIndex); })); 
				return;
			}
			dgvDouble.Rows[rowIndex].Cells[3].Value = "保存";
		}

		/// <summary>
		/// Leaving a row while savedTitle holds a value writes that pre-edit title back into the
		/// row's column 2, so a big title typed but not saved reverts to the placeholder.
		/// </summary>
		private void dgvDouble_CurrentRowChanging(object sender, CurrentRowChangingEventArgs e)
		{
			if (e.CurrentRow != null)
			{
				if (savedTitle != "")
				{
					e.CurrentRow.Cells[2].Value = savedTitle;
					savedTitle = "";
				}
			}
		}


	}
}
