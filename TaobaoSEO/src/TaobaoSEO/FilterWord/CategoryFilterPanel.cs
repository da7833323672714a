/*
 * A Telerik WinForms panel with up to three linked category drop-downs and a query-period choice.
 * On load it selects the first period and fills the first level from UserSession.RootCategories.
 * Choosing a first-level item rebuilds the second list, and choosing a second-level item rebuilds
 * the third; both rebuilds re-read LM.txt from Application.StartupPath plus
 * UserSession.DataFolder. getArgs and getArgs1 read back the deepest chosen category and the
 * period text.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using YingLuo.Common;

namespace TaobaoSEO.FilterWord
{
	public class CategoryFilterPanel : UserControl
	{
		private IContainer components = null;

		/// <summary>
		/// Tlm is the third level, sLm the second, fLm the first, and F3_cbDay holds the period
		/// items "昨天" (yesterday) and "最近7天" (last 7 days).
		/// </summary>
		private RadComboBox Tlm;

		private Label label54;

		private RadComboBox sLm;

		private RadLabel radLabel29;

		private RadComboBox fLm;

		private RadLabel radLabel28;

		private Label label1;

		private RadComboBox F3_cbDay;

		private RadComboBoxItem radComboBoxItem1;

		private RadComboBoxItem radComboBoxItem2;

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.Tlm = new RadComboBox();
			this.label54 = new Label();
			this.sLm = new RadComboBox();
			this.radLabel29 = new RadLabel();
			this.fLm = new RadComboBox();
			this.radLabel28 = new RadLabel();
			this.label1 = new Label();
			this.F3_cbDay = new RadComboBox();
			this.radComboBoxItem1 = new RadComboBoxItem();
			this.radComboBoxItem2 = new RadComboBoxItem();
			((ISupportInitialize)this.Tlm).BeginInit();
			((ISupportInitialize)this.sLm).BeginInit();
			((ISupportInitialize)this.radLabel29).BeginInit();
			((ISupportInitialize)this.fLm).BeginInit();
			((ISupportInitialize)this.radLabel28).BeginInit();
			((ISupportInitialize)this.F3_cbDay).BeginInit();
			base.SuspendLayout();
			this.Tlm.DropDownStyle = RadDropDownStyle.DropDownList;
			this.Tlm.Font = new Font("微软雅黑", 10f);
			this.Tlm.Location = new Point(412, 13);
			this.Tlm.Margin = new Padding(3, 4, 3, 4);
			this.Tlm.Name = "Tlm";
			this.Tlm.RootElement.AutoSizeMode = RadAutoSizeMode.WrapAroundChildren;
			this.Tlm.Size = new Size(134, 25);
			this.Tlm.TabIndex = 6;
			this.Tlm.TabStop = false;
			this.label54.AutoSize = true;
			this.label54.Font = new Font("微软雅黑", 10f);
			this.label54.ForeColor = SystemColors.ActiveCaption;
			this.label54.Location = new Point(365, 15);
			this.label54.Name = "label54";
			this.label54.Size = new Size(51, 20);
			this.label54.TabIndex = 10;
			this.label54.Text = "三级：";
			this.sLm.DropDownStyle = RadDropDownStyle.DropDownList;
			this.sLm.Font = new Font("微软雅黑", 10f);
			this.sLm.Location = new Point(225, 13);
			this.sLm.Margin = new Padding(3, 4, 3, 4);
			this.sLm.Name = "sLm";
			this.sLm.RootElement.AutoSizeMode = RadAutoSizeMode.WrapAroundChildren;
			this.sLm.Size = new Size(134, 25);
			this.sLm.TabIndex = 9;
			this.sLm.TabStop = false;
			this.sLm.SelectedIndexChanged += new EventHandler(this.sLm_SelectedIndexChanged);
			this.radLabel29.Font = new Font("微软雅黑", 10f);
			this.radLabel29.ForeColor = SystemColors.ActiveCaption;
			this.radLabel29.Location = new Point(184, 15);
			this.radLabel29.Margin = new Padding(3, 4, 3, 4);
			this.radLabel29.Name = "radLabel29";
			this.radLabel29.RootElement.ForeColor = SystemColors.ActiveCaption;
			this.radLabel29.Size = new Size(38, 21);
			this.radLabel29.TabIndex = 8;
			this.radLabel29.Text = "二级:";
			this.fLm.DropDownStyle = RadDropDownStyle.DropDownList;
			this.fLm.Font = new Font("微软雅黑", 10f);
			this.fLm.Location = new Point(48, 13);
			this.fLm.Margin = new Padding(3, 4, 3, 4);
			this.fLm.Name = "fLm";
			this.fLm.RootElement.AutoSizeMode = RadAutoSizeMode.WrapAroundChildren;
			this.fLm.Size = new Size(134, 25);
			this.fLm.TabIndex = 7;
			this.fLm.TabStop = false;
			this.fLm.SelectedIndexChanged += new EventHandler(this.fLm_SelectedIndexChanged);
			this.radLabel28.Font = new Font("微软雅黑", 10f);
			this.radLabel28.ForeColor = SystemColors.ActiveCaption;
			this.radLabel28.Location = new Point(8, 15);
			this.radLabel28.Margin = new Padding(3, 4, 3, 4);
			this.radLabel28.Name = "radLabel28";
			this.radLabel28.RootElement.ForeColor = SystemColors.ActiveCaption;
			this.radLabel28.Size = new Size(38, 21);
			this.radLabel28.TabIndex = 5;
			this.radLabel28.Text = "一级:";
			this.label1.AutoSize = true;
			this.label1.Font = new Font("微软雅黑", 10f);
			this.label1.ForeColor = SystemColors.ActiveCaption;
			this.label1.Location = new Point(555, 15);
			this.label1.Name = "label1";
			this.label1.Size = new Size(79, 20);
			this.label1.TabIndex = 11;
			this.label1.Text = "查询时间：";
			this.F3_cbDay.DropDownStyle = RadDropDownStyle.DropDownList;
			this.F3_cbDay.Font = new Font("微软雅黑", 10f);
			this.F3_cbDay.Items.AddRange(new RadItem[]
			{
				this.radComboBoxItem1,
				this.radComboBoxItem2
			});
			this.F3_cbDay.Location = new Point(625, 13);
			this.F3_cbDay.Margin = new Padding(3, 4, 3, 4);
			this.F3_cbDay.Name = "F3_cbDay";
			this.F3_cbDay.RootElement.AutoSizeMode = RadAutoSizeMode.WrapAroundChildren;
			this.F3_cbDay.Size = new Size(124, 25);
			this.F3_cbDay.TabIndex = 12;
			this.F3_cbDay.TabStop = false;
			this.radComboBoxItem1.Name = "radComboBoxItem1";
			this.radComboBoxItem1.Text = "昨天";
			this.radComboBoxItem2.Name = "radComboBoxItem2";
			this.radComboBoxItem2.Text = "最近7天";
			base.AutoScaleDimensions = new SizeF(7f, 17f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.BackColor = Color.FromArgb(231, 239, 249);
			base.Controls.Add(this.Tlm);
			base.Controls.Add(this.sLm);
			base.Controls.Add(this.fLm);
			base.Controls.Add(this.F3_cbDay);
			base.Controls.Add(this.label1);
			base.Controls.Add(this.label54);
			base.Controls.Add(this.radLabel29);
			base.Controls.Add(this.radLabel28);
			base.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			base.Margin = new Padding(3, 4, 3, 4);
			base.Name = "umf";
			base.Size = new Size(758, 51);
			base.Load += new EventHandler(this.CategoryFilterPanel_Load);
			((ISupportInitialize)this.Tlm).EndInit();
			((ISupportInitialize)this.sLm).EndInit();
			((ISupportInitialize)this.radLabel29).EndInit();
			((ISupportInitialize)this.fLm).EndInit();
			((ISupportInitialize)this.radLabel28).EndInit();
			((ISupportInitialize)this.F3_cbDay).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		/// <summary>
		/// An i of 1 shows only the first level and an i of 2 shows two; in both cases the period
		/// label and box move left to follow the last visible list. Any other value keeps all three
		/// at their designer positions.
		/// </summary>
		public CategoryFilterPanel(int i)
		{
			this.InitializeComponent();
			if (i == 1)
			{
				this.label1.Left = this.fLm.Right + 2;
				this.F3_cbDay.Left = this.label1.Right + 1;
				this.sLm.Visible = false;
				this.Tlm.Visible = false;
				this.radLabel29.Visible = false;
				this.label54.Visible = false;
				return;
			}
			else
			{
				if (i == 2)
				{
					this.label1.Left = this.sLm.Right + 2;
					this.F3_cbDay.Left = this.label1.Right + 1;
					this.Tlm.Visible = false;
					this.label54.Visible = false;
				}
				return;
			}
		}

		private void CategoryFilterPanel_Load(object sender, EventArgs e)
		{
			this.F3_cbDay.SelectedIndex = 0;
			// With an empty session key or no root categories, the first list stays unbound, so
			// every level stays empty.
			if (UserSession.SessionKey != "" && UserSession.RootCategories.Count != 0)
			{
				this.fLmBind(UserSession.RootCategories);
			}
		}

		/// <summary>
		/// Checks third, then second, then first level and takes the first non-empty selected id,
		/// or "" if none. Each rebuilt list starts with a blank row, so a level left on that row
		/// falls back to the one above.
		/// </summary>
		public string[] getArgs()
		{
			string[] result = new string[2];
			if (ConvertHelper.GetString(this.Tlm.SelectedValue) != "")
			{
				result[0] = ConvertHelper.GetString(this.Tlm.SelectedValue);
			}
			else
			{
				if (ConvertHelper.GetString(this.sLm.SelectedValue) != "")
				{
					result[0] = ConvertHelper.GetString(this.sLm.SelectedValue);
				}
				else
				{
					if (ConvertHelper.GetString(this.fLm.SelectedValue) != "")
					{
						result[0] = ConvertHelper.GetString(this.fLm.SelectedValue);
					}
					else
					{
						result[0] = "";
					}
				}
			}
			result[1] = this.F3_cbDay.Text;
			return result;
		}

		/// <summary>
		/// Follows the same fallback as getArgs but returns id, display text and period text.
		/// </summary>
		public string[] getArgs1()
		{
			string[] result = new string[3];
			if (ConvertHelper.GetString(this.Tlm.SelectedValue) != "")
			{
				result[0] = ConvertHelper.GetString(this.Tlm.SelectedValue);
				result[1] = ConvertHelper.GetString(this.Tlm.Text);
			}
			else
			{
				if (ConvertHelper.GetString(this.sLm.SelectedValue) != "")
				{
					result[0] = ConvertHelper.GetString(this.sLm.SelectedValue);
					result[1] = ConvertHelper.GetString(this.sLm.Text);
				}
				else
				{
					if (ConvertHelper.GetString(this.fLm.SelectedValue) != "")
					{
						result[0] = ConvertHelper.GetString(this.fLm.SelectedValue);
						result[1] = ConvertHelper.GetString(this.fLm.Text);
					}
					else
					{
						result[0] = "";
						result[1] = "";
					}
				}
			}
			result[2] = this.F3_cbDay.Text;
			return result;
		}

		public void fLmBind(System.Collections.Generic.List<string> list)
		{
			DataTable dataTable = new DataTable();
			dataTable.Columns.Add("lmName", Type.GetType("System.String"));
			dataTable.Columns.Add("lmID", Type.GetType("System.String"));
			for (int i = 0; i < list.Count; i++)
			{
				DataRow dataRow = dataTable.NewRow();
				string text = list[i];
				// Each entry is "id@&@name", so "50010@&@Books" gives id 50010 and name Books. An
				// entry without the separator makes array[1] throw.
				string[] array = text.Split(new string[]
				{
					"@&@"
				}, StringSplitOptions.None);
				dataRow["lmName"] = array[1];
				dataRow["lmID"] = array[0];
				dataTable.Rows.Add(dataRow);
			}
			this.fLm.DataSource = dataTable;
			this.fLm.DisplayMember = "lmName";
			this.fLm.ValueMember = "lmID";
			string cid = this.fLm.SelectedValue.ToString();
			this.sLmBind(cid);
		}

		public void sLmBind(string cid)
		{
			// A value holding "DataRow" is a row object's type name rather than an id, which can
			// happen when the index changes before ValueMember is set.
			if (cid.IndexOf("DataRow") > -1)
			{
				return;
			}
			string text = "";
			try
			{
				text = File.ReadAllText(Application.StartupPath + "\\" + UserSession.DataFolder + "LM.txt", Encoding.Default);
			}
			catch
			{
			}
			// A failed or empty read leaves the list as it was.
			if (!(text != ""))
			{
				return;
			}
			// Any parse exception, such as a record with too few fields, is swallowed and leaves
			// sLm unchanged.
			try
			{
				DataTable dataTable = new DataTable();
				dataTable.Columns.Add("lmName", Type.GetType("System.String"));
				dataTable.Columns.Add("lmID", Type.GetType("System.String"));
				// This blank row lets the user pick no second level, which makes getArgs fall back
				// to the first level.
				DataRow dataRow = dataTable.NewRow();
				dataRow["lmName"] = "";
				dataRow["lmID"] = "";
				dataTable.Rows.Add(dataRow);
				// Records are split on "],[" and then on commas, with quotes stripped. For
				// x,"Novels","2","50010","5001001", field 2 is level 2 and field 3 equals cid
				// 50010, so the row gets name Novels and id 5001001.
				string[] array = text.Split(new string[]
				{
					"],["
				}, StringSplitOptions.None);
				for (int i = 0; i < array.Length; i++)
				{
					string[] array2 = array[i].Split(new char[]
					{
						','
					});
					if (array2[2].Replace("\"", "") == "2" && array2[3].Replace("\"", "") == cid)
					{
						DataRow dataRow2 = dataTable.NewRow();
						dataRow2["lmName"] = array2[1].Replace("\"", "");
						dataRow2["lmID"] = array2[4].Replace("\"", "");
						dataTable.Rows.Add(dataRow2);
					}
				}
				this.sLm.DataSource = dataTable;
				this.sLm.DisplayMember = "lmName";
				this.sLm.ValueMember = "lmID";
			}
			catch
			{
			}
		}

		private void fLm_SelectedIndexChanged(object sender, EventArgs e)
		{
			string cid = this.fLm.SelectedValue.ToString();
			this.sLmBind(cid);
		}

		private void sLm_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The null check skips rebuilding while sLm has no selected value.
			if (this.sLm.SelectedValue != null)
			{
				string cid = this.sLm.SelectedValue.ToString();
				this.TlmBind(cid);
			}
		}

		private void TlmBind(string cid)
		{
			if (cid.IndexOf("DataRow") > -1)
			{
				return;
			}
			string text = "";
			try
			{
				text = File.ReadAllText(Application.StartupPath + "\\" + UserSession.DataFolder + "LM.txt", Encoding.Default);
			}
			catch
			{
			}
			if (text == "")
			{
				return;
			}
			DataTable dataTable = new DataTable();
			dataTable.Columns.Add("lmName", Type.GetType("System.String"));
			dataTable.Columns.Add("lmID", Type.GetType("System.String"));
			DataRow dataRow = dataTable.NewRow();
			dataRow["lmName"] = "";
			dataRow["lmID"] = "";
			dataTable.Rows.Add(dataRow);
			string[] array = text.Split(new string[]
			{
				"],["
			}, StringSplitOptions.None);
			for (int i = 0; i < array.Length; i++)
			{
				string[] array2 = array[i].Split(new char[]
				{
					','
				});
				// Third-level records match cid against field 4 and take their id from field 5.
				// With no try here, a short record throws out of the calling handler.
				if (array2[2].Replace("\"", "") == "3" && array2[4].Replace("\"", "") == cid)
				{
					DataRow dataRow2 = dataTable.NewRow();
					dataRow2["lmName"] = array2[1].Replace("\"", "");
					dataRow2["lmID"] = array2[5].Replace("\"", "");
					dataTable.Rows.Add(dataRow2);
				}
			}
			this.Tlm.DataSource = dataTable;
			this.Tlm.DisplayMember = "lmName";
			this.Tlm.ValueMember = "lmID";
		}
	}
}
