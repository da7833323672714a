/*
 * A WinForms panel that prunes one keyword library's rows in the SQLite words table, where the
 * library is the bbkuid passed to the constructor. On construction it lists that library's
 * distinct yxlm categories in a checked list. The execute button then deletes rows in four steps:
 * a value range on the chosen column, noise terms, required terms and unticked categories. Side
 * buttons fill the two term boxes from picker dialogs or save their contents to the NoSXC and
 * baohan tables. The ColseUFC event tells the host whether the list changed, and a mouse press on
 * the panel's own surface drags its window.
 */
using System;
using System.Data;
using System.Windows.Forms;
using userLib;
using ZalroLio.Common;
using System.Collections.Generic;
using System.ComponentModel;
using TaobaoSEO.FilterWord;
using System.Runtime.InteropServices;
using System.Data.SQLite;
using System.Data.Common;
using System.Drawing;
using System.Linq;
using Telerik.WinControls.UI;

namespace TaobaoSEO.FilterWord
{
	/// <summary>
	/// Hosted as a child control; it never closes itself and leaves that to whoever handles
	/// ColseUFC.
	/// </summary>
	public class UFilterControl : UserControl
	{
		/// <summary>
		/// Win32 message number (0x112) for a system command, sent to start a window move.
		/// </summary>
		public const int WM_SYSCOMMAND = 274;

		/// <summary>
		/// Win32 system-command code for moving a window (0xF010).
		/// </summary>
		public const int SC_MOVE = 61456;

		/// <summary>
		/// Hit-test value for a window's title bar; adding it to SC_MOVE makes the move behave like
		/// a caption drag.
		/// </summary>
		public const int HTCAPTION = 2;

		private GroupBox groupBox1;
		private PictureBox pictureBox1;
		private GroupBox groupBox2;
		private RadioButton radioButton1;
		private RadioButton radioButton8;
		private RadioButton radioButton4;
		private RadioButton radioButton7;
		private RadioButton radioButton3;
		private RadioButton radioButton6;
		private RadioButton radioButton2;
		private RadioButton radioButton5;
		/// <summary>
		/// Execute button; its click runs the whole delete sequence in radButton1_Click.
		/// </summary>
		private RadButton radButton1;
		/// <summary>
		/// Upper bound of the range step; when left blank, no upper limit applies.
		/// </summary>
		private TextBox textBox3;
		private Label label9;
		/// <summary>
		/// Lower bound of the range step.
		/// </summary>
		private TextBox textBox4;
		private Label label10;
		private ToolTip toolTip;
		private GroupBox groupBox3;
		/// <summary>
		/// Noise terms, one per line; any word containing one of them is deleted.
		/// </summary>
		private RadTextBox radTextBox3;
		private RadButton btnAddNoiseWords;
		private RadButton btnPickNoiseWords;
		private GroupBox groupBox4;
		/// <summary>
		/// Required terms, one per line; any word containing none of them is deleted.
		/// </summary>
		private RadTextBox radTextBox4;
		private RadButton btnAddRequiredWords;
		private RadButton btnPickRequiredWords;
		private GroupBox groupBox5;
		/// <summary>
		/// One item per category. Ticked items are kept and unticked ones are deleted when the
		/// operation runs.
		/// </summary>
		private CheckedListBox checklist;
		private Label label1;

		/// <summary>
		/// Raised with a MeEventArgs holding one string: "更新" after the execute button finishes, or
		/// "不更新" when the close image is clicked.
		/// </summary>
		public event UFilterControl.BtnClickHandle ColseUFC;

		/// <summary>
		/// Frees the mouse capture the control takes on a button press, so the window manager can
		/// run its own move loop.
		/// </summary>
		[DllImport("user32.dll")]
		public static extern bool ReleaseCapture();

		/// <summary>
		/// Sends the message synchronously, so the call returns only when the drag ends.
		/// </summary>
		[DllImport("user32.dll")]
		public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

		/// <summary>
		/// Only the components container is disposed here, which covers the tooltip; the child
		/// controls are released by the base class.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
            if (disposing && this.components != null) this.components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// All eight radio buttons share groupBox2, so at most one is checked, and radButton1_Click
		/// finds it by scanning that group's Controls. The drag handler is wired only to the
		/// control itself, so presses on child controls do not move the window.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(UFilterControl));
			this.groupBox1 = new GroupBox();
			this.groupBox5 = new GroupBox();
			this.checklist = new CheckedListBox();
			this.groupBox4 = new GroupBox();
			this.radTextBox4 = new RadTextBox();
			this.btnAddRequiredWords = new RadButton();
			this.btnPickRequiredWords = new RadButton();
			this.groupBox3 = new GroupBox();
			this.radTextBox3 = new RadTextBox();
			this.btnAddNoiseWords = new RadButton();
			this.btnPickNoiseWords = new RadButton();
			this.textBox3 = new TextBox();
			this.radButton1 = new RadButton();
			this.groupBox2 = new GroupBox();
			this.radioButton8 = new RadioButton();
			this.radioButton4 = new RadioButton();
			this.radioButton7 = new RadioButton();
			this.radioButton3 = new RadioButton();
			this.radioButton6 = new RadioButton();
			this.radioButton2 = new RadioButton();
			this.radioButton5 = new RadioButton();
			this.radioButton1 = new RadioButton();
			this.label9 = new Label();
			this.label10 = new Label();
			this.textBox4 = new TextBox();
			this.pictureBox1 = new PictureBox();
			this.toolTip = new ToolTip(this.components);
			this.label1 = new Label();
			this.groupBox1.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.groupBox4.SuspendLayout();
			((ISupportInitialize)(this.radTextBox4)).BeginInit();
			((ISupportInitialize)(this.btnAddRequiredWords)).BeginInit();
			((ISupportInitialize)(this.btnPickRequiredWords)).BeginInit();
			this.groupBox3.SuspendLayout();
			((ISupportInitialize)(this.radTextBox3)).BeginInit();
			((ISupportInitialize)(this.btnAddNoiseWords)).BeginInit();
			((ISupportInitialize)(this.btnPickNoiseWords)).BeginInit();
			((ISupportInitialize)(this.radButton1)).BeginInit();
			this.groupBox2.SuspendLayout();
			((ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			this.groupBox1.Controls.Add(this.groupBox5);
			this.groupBox1.Controls.Add(this.groupBox4);
			this.groupBox1.Controls.Add(this.groupBox3);
			this.groupBox1.Controls.Add(this.textBox3);
			this.groupBox1.Controls.Add(this.radButton1);
			this.groupBox1.Controls.Add(this.groupBox2);
			this.groupBox1.Controls.Add(this.label9);
			this.groupBox1.Controls.Add(this.label10);
			this.groupBox1.Controls.Add(this.textBox4);
			this.groupBox1.Cursor = Cursors.SizeAll;
			this.groupBox1.Location = new Point(2, 37);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new Size(740, 402);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "xx";
			this.groupBox5.Controls.Add(this.label1);
			this.groupBox5.Controls.Add(this.checklist);
			this.groupBox5.Location = new Point(324, 129);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new Size(393, 224);
			this.groupBox5.TabIndex = 16;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "类目筛选";
			this.checklist.Cursor = Cursors.Default;
			this.checklist.FormattingEnabled = true;
			this.checklist.Location = new Point(6, 32);
			this.checklist.Name = "checklist";
			this.checklist.Size = new Size(381, 184);
			this.checklist.TabIndex = 0;
			this.checklist.ItemCheck += new ItemCheckEventHandler(this.checklist_ItemCheck);
			this.checklist.SelectedIndexChanged += new EventHandler(this.checklist_SelectedIndexChanged);
			this.groupBox4.Controls.Add(this.radTextBox4);
			this.groupBox4.Controls.Add(this.btnAddRequiredWords);
			this.groupBox4.Controls.Add(this.btnPickRequiredWords);
			this.groupBox4.Cursor = Cursors.Arrow;
			this.groupBox4.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.groupBox4.Location = new Point(6, 244);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new Size(303, 109);
			this.groupBox4.TabIndex = 15;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "包含词过滤";
			this.radTextBox4.AcceptsReturn = true;
			this.radTextBox4.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.radTextBox4.Location = new Point(144, 20);
			this.radTextBox4.Multiline = true;
			this.radTextBox4.Name = "radTextBox4";
			this.radTextBox4.NullText = "一行一个，可手动输入";
			this.radTextBox4.RootElement.StretchVertically = true;
			this.radTextBox4.ScrollBars = ScrollBars.Vertical;
			this.radTextBox4.Size = new Size(146, 70);
			this.radTextBox4.TabIndex = 8;
			this.radTextBox4.TabStop = false;
			this.btnAddRequiredWords.Font = new Font("微软雅黑", 10f);
			this.btnAddRequiredWords.Location = new Point(5, 66);
			this.btnAddRequiredWords.Name = "radButton39";
			this.btnAddRequiredWords.Size = new Size(130, 24);
			this.btnAddRequiredWords.TabIndex = 7;
			this.btnAddRequiredWords.Text = "加入包含词库";
			this.btnAddRequiredWords.Click += new EventHandler(this.btnAddRequiredWords_Click);
			this.btnPickRequiredWords.Font = new Font("微软雅黑", 10f);
			this.btnPickRequiredWords.Location = new Point(5, 38);
			this.btnPickRequiredWords.Name = "radButton40";
			this.btnPickRequiredWords.Size = new Size(130, 24);
			this.btnPickRequiredWords.TabIndex = 6;
			this.btnPickRequiredWords.Text = "在包含词库中选择";
			this.btnPickRequiredWords.Click += new EventHandler(this.btnPickRequiredWords_Click);
			this.groupBox3.Controls.Add(this.radTextBox3);
			this.groupBox3.Controls.Add(this.btnAddNoiseWords);
			this.groupBox3.Controls.Add(this.btnPickNoiseWords);
			this.groupBox3.Cursor = Cursors.Arrow;
			this.groupBox3.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.groupBox3.Location = new Point(6, 129);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new Size(310, 109);
			this.groupBox3.TabIndex = 14;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "噪词过滤";
			this.radTextBox3.AcceptsReturn = true;
			this.radTextBox3.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.radTextBox3.Location = new Point(148, 25);
			this.radTextBox3.Multiline = true;
			this.radTextBox3.Name = "radTextBox3";
			this.radTextBox3.NullText = "一行一个，可手动输入";
			this.radTextBox3.RootElement.StretchVertically = true;
			this.radTextBox3.ScrollBars = ScrollBars.Vertical;
			this.radTextBox3.Size = new Size(155, 70);
			this.radTextBox3.TabIndex = 5;
			this.radTextBox3.TabStop = false;
			this.btnAddNoiseWords.Font = new Font("微软雅黑", 10f);
			this.btnAddNoiseWords.Location = new Point(10, 70);
			this.btnAddNoiseWords.Name = "radButton38";
			this.btnAddNoiseWords.Size = new Size(130, 24);
			this.btnAddNoiseWords.TabIndex = 4;
			this.btnAddNoiseWords.Text = "加入噪词库";
			this.btnAddNoiseWords.Click += new EventHandler(this.btnAddNoiseWords_Click);
			this.btnPickNoiseWords.Font = new Font("微软雅黑", 10f);
			this.btnPickNoiseWords.Location = new Point(10, 42);
			this.btnPickNoiseWords.Name = "radButton37";
			this.btnPickNoiseWords.Size = new Size(130, 24);
			this.btnPickNoiseWords.TabIndex = 3;
			this.btnPickNoiseWords.Text = "在噪词库中选择";
			this.btnPickNoiseWords.Click += new EventHandler(this.btnPickNoiseWords_Click);
			this.textBox3.Font = new Font("微软雅黑", 10f);
			this.textBox3.Location = new Point(251, 98);
			this.textBox3.Name = "textBox3";
			this.textBox3.Size = new Size(81, 25);
			this.textBox3.TabIndex = 13;
			this.radButton1.Cursor = Cursors.Arrow;
			this.radButton1.Font = new Font("微软雅黑", 10f);
			this.radButton1.Location = new Point(403, 359);
			this.radButton1.Name = "radButton1";
			this.radButton1.Size = new Size(108, 34);
			this.radButton1.TabIndex = 3;
			this.radButton1.Text = "执行操作";
			this.radButton1.Click += new EventHandler(this.radButton1_Click);
			this.groupBox2.Controls.Add(this.radioButton8);
			this.groupBox2.Controls.Add(this.radioButton4);
			this.groupBox2.Controls.Add(this.radioButton7);
			this.groupBox2.Controls.Add(this.radioButton3);
			this.groupBox2.Controls.Add(this.radioButton6);
			this.groupBox2.Controls.Add(this.radioButton2);
			this.groupBox2.Controls.Add(this.radioButton5);
			this.groupBox2.Controls.Add(this.radioButton1);
			this.groupBox2.Cursor = Cursors.Arrow;
			this.groupBox2.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.groupBox2.Location = new Point(9, 16);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new Size(708, 81);
			this.groupBox2.TabIndex = 2;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "筛选条件";
			this.radioButton8.AutoSize = true;
			this.radioButton8.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.radioButton8.Location = new Point(409, 52);
			this.radioButton8.Name = "radioButton8";
			this.radioButton8.Size = new Size(62, 21);
			this.radioButton8.TabIndex = 0;
			this.radioButton8.TabStop = true;
			this.radioButton8.Text = "低估率";
			this.radioButton8.UseVisualStyleBackColor = true;
			this.radioButton4.AutoSize = true;
			this.radioButton4.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.radioButton4.Location = new Point(409, 25);
			this.radioButton4.Name = "radioButton4";
			this.radioButton4.Size = new Size(74, 21);
			this.radioButton4.TabIndex = 0;
			this.radioButton4.TabStop = true;
			this.radioButton4.Text = "平均成交";
			this.radioButton4.UseVisualStyleBackColor = true;
			this.radioButton7.AutoSize = true;
			this.radioButton7.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.radioButton7.Location = new Point(280, 52);
			this.radioButton7.Name = "radioButton7";
			this.radioButton7.Size = new Size(62, 21);
			this.radioButton7.TabIndex = 0;
			this.radioButton7.TabStop = true;
			this.radioButton7.Text = "竞争度";
			this.radioButton7.UseVisualStyleBackColor = true;
			this.radioButton3.AutoSize = true;
			this.radioButton3.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.radioButton3.Location = new Point(280, 25);
			this.radioButton3.Name = "radioButton3";
			this.radioButton3.Size = new Size(74, 21);
			this.radioButton3.TabIndex = 0;
			this.radioButton3.TabStop = true;
			this.radioButton3.Text = "宝贝数量";
			this.radioButton3.UseVisualStyleBackColor = true;
			this.radioButton6.AutoSize = true;
			this.radioButton6.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.radioButton6.Location = new Point(151, 52);
			this.radioButton6.Name = "radioButton6";
			this.radioButton6.Size = new Size(74, 21);
			this.radioButton6.TabIndex = 0;
			this.radioButton6.TabStop = true;
			this.radioButton6.Text = "最低成交";
			this.radioButton6.UseVisualStyleBackColor = true;
			this.radioButton2.AutoSize = true;
			this.radioButton2.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.radioButton2.Location = new Point(151, 25);
			this.radioButton2.Name = "radioButton2";
			this.radioButton2.Size = new Size(62, 21);
			this.radioButton2.TabIndex = 0;
			this.radioButton2.TabStop = true;
			this.radioButton2.Text = "搜索量";
			this.radioButton2.UseVisualStyleBackColor = true;
			this.radioButton5.AutoSize = true;
			this.radioButton5.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.radioButton5.Location = new Point(22, 53);
			this.radioButton5.Name = "radioButton5";
			this.radioButton5.Size = new Size(74, 21);
			this.radioButton5.TabIndex = 0;
			this.radioButton5.TabStop = true;
			this.radioButton5.Text = "最高成交";
			this.radioButton5.UseVisualStyleBackColor = true;
			this.radioButton1.AutoSize = true;
			this.radioButton1.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.radioButton1.Location = new Point(22, 26);
			this.radioButton1.Name = "radioButton1";
			this.radioButton1.Size = new Size(86, 21);
			this.radioButton1.TabIndex = 0;
			this.radioButton1.TabStop = true;
			this.radioButton1.Text = "关键词长度";
			this.radioButton1.UseVisualStyleBackColor = true;
			this.label9.AutoSize = true;
			this.label9.Font = new Font("微软雅黑", 10f);
			this.label9.ForeColor = SystemColors.ActiveCaption;
			this.label9.Location = new Point(204, 100);
			this.label9.Name = "label9";
			this.label9.Size = new Size(51, 20);
			this.label9.TabIndex = 12;
			this.label9.Text = "小于：";
			this.label10.AutoSize = true;
			this.label10.Font = new Font("微软雅黑", 10f);
			this.label10.ForeColor = SystemColors.ActiveCaption;
			this.label10.Location = new Point(53, 100);
			this.label10.Name = "label10";
			this.label10.Size = new Size(51, 20);
			this.label10.TabIndex = 10;
			this.label10.Text = "大于：";
			this.textBox4.Font = new Font("微软雅黑", 10f);
			this.textBox4.Location = new Point(103, 98);
			this.textBox4.Name = "textBox4";
			this.textBox4.Size = new Size(81, 25);
			this.textBox4.TabIndex = 11;
			this.textBox4.Text = "0";
			this.pictureBox1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.pictureBox1.Cursor = Cursors.Hand;
			this.pictureBox1.Image = (Image)resources.GetObject("pictureBox1.Image");
			this.pictureBox1.Location = new Point(680, 3);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new Size(48, 28);
			this.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
			this.pictureBox1.TabIndex = 1;
			this.pictureBox1.TabStop = false;
			this.toolTip.SetToolTip(this.pictureBox1, "关闭");
			this.pictureBox1.Click += new EventHandler(this.pictureBox1_Click);
			this.label1.AutoSize = true;
			this.label1.ForeColor = Color.Red;
			this.label1.Location = new Point(66, 13);
			this.label1.Name = "label1";
			this.label1.Size = new Size(252, 14);
			this.label1.TabIndex = 1;
			this.label1.Text = "温馨提示：该项不选中将会被过滤掉!!!";
			this.AutoScaleDimensions = new SizeF(7f, 14f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.FromArgb(231, 239, 249);
			this.BorderStyle = BorderStyle.FixedSingle;
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.pictureBox1);
			this.Cursor = Cursors.SizeAll;
			this.Font = new Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.Name = "UFilterControl";
			this.Size = new Size(753, 456);
			this.MouseDown += new MouseEventHandler(this.UFilterControl_MouseDown);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			((ISupportInitialize)(this.radTextBox4)).EndInit();
			((ISupportInitialize)(this.btnAddRequiredWords)).EndInit();
			((ISupportInitialize)(this.btnPickRequiredWords)).EndInit();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			((ISupportInitialize)(this.radTextBox3)).EndInit();
			((ISupportInitialize)(this.btnAddNoiseWords)).EndInit();
			((ISupportInitialize)(this.btnPickNoiseWords)).EndInit();
			((ISupportInitialize)(this.radButton1)).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			((ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Holds the tooltip, so that Dispose releases it.
		/// </summary>
		private IContainer components = null;

        /// <summary>
        /// Handles every read and delete on the words table, plus the baohan and NoSXC writes. Only
        /// QueryKeywords uses a connection of its own.
        /// </summary>
        private SQLiteDBHelper dbHelper = new SQLiteDBHelper(Application.StartupPath + "\\DB\\pagedata130722.db;Pooling=true;FailIfMissing=false");

        /// <summary>
        /// Used only by QueryKeywords, which opens a separate SQLiteConnection for each call.
        /// </summary>
        private string connectionString = "Data Source=" + Application.StartupPath + "\\DB\\pagedata130722.db;Pooling=true;FailIfMissing=false";

		/// <summary>
		/// Library key kept as text; every SQL statement passes it through ConvertHelper.GetInteger
		/// before concatenating it.
		/// </summary>
		private string libraryId = "";

		/// <summary>
		/// InitializeComponent must run first, because LoadCategories adds items to the checklist
		/// it creates.
		/// </summary>
		public UFilterControl(string str)
		{
			this.InitializeComponent();
			this.libraryId = str;
			this.LoadCategories(str);
		}

		/// <summary>
		/// Fills the category list with each distinct yxlm value for this bbkuid. Blank and "暂无数据"
		/// entries start ticked so they are not deleted by default; all others start unticked.
		/// </summary>
		private void LoadCategories(string libraryId)
		{
            // Grouping returns one row per distinct yxlm, including a single row for NULL.
            // DBNull.ToString() yields "", so NULL categories appear blank and start ticked.
            DataTable yxlmDT = this.dbHelper.ExecuteDataTable("select  yxlm from words where bbkuid= " + ConvertHelper.GetInteger(libraryId) + " group by yxlm", null);
			if (yxlmDT != null && yxlmDT.Rows.Count > 0)
			{
				for (int i = 0; i < yxlmDT.Rows.Count; i++)
				{
					this.checklist.Items.Add(yxlmDT.Rows[i][0].ToString());
					if (yxlmDT.Rows[i][0].ToString().Equals("") || yxlmDT.Rows[i][0].ToString().Equals("暂无数据"))
					{
						// Item index i matches row i because every row is added before this check.
						this.checklist.SetItemChecked(i, true);
					}
				}
			}
		}

		/// <summary>
		/// A press on a child control goes to that control, so only the panel's bare surface starts
		/// a drag.
		/// </summary>
		private void UFilterControl_MouseDown(object sender, MouseEventArgs e)
		{
			UFilterControl.ReleaseCapture();
			// 61458 is SC_MOVE (61456) plus HTCAPTION (2): after releasing mouse capture, the
			// system runs its caption-drag loop, so pressing anywhere on the panel drags its
			// window.
			UFilterControl.SendMessage(this.Handle, WM_SYSCOMMAND, 61458, 0);
		}

		/// <summary>
		/// Runs four delete steps against the words rows of libraryId, then reports success and
		/// raises ColseUFC with "更新" so the host can reload.
		/// </summary>
		private void radButton1_Click(object sender, EventArgs e)
		{
			double min_v = ConvertHelper.GetDouble(this.textBox4.Text.Trim());
			// A blank upper bound becomes 9999999999 so the range is open above; a blank or
			// unparsable lower bound goes through ConvertHelper.GetDouble, and the designer seeds
			// it with "0".
			double max_v = (this.textBox3.Text.Trim() == "") ? 9999999999.0 : ConvertHelper.GetDouble(this.textBox3.Text.Trim());
			// Stays "" when no radio button is checked, which makes the range step skip.
			string str = "";
			foreach (object obj in this.groupBox2.Controls)
			{
				RadioButton tempRadio = obj as RadioButton;
				if (tempRadio != null && tempRadio.Checked)
				{
					str = tempRadio.Text;
					break;
				}
			}
			// Errors in the range, noise and required steps are swallowed, so the success box
			// appears even if a step failed partway.
			try
			{
				// With no radio button ticked, the range step is skipped and only the term and
				// category steps run.
				if (str != "")
				{
					// The false flag asks GetColumnName for the words-table name "word" rather than
					// "keyWord".
					string temp = this.GetColumnName(str, false);
					// When GetColumnName returns "", neither branch forms valid SQL; the catch
					// below swallows the error and the later steps still run.
					string sql = "";
					// Only the keyword-length choice maps to a column containing "word", so
					// length() compares character counts; every other choice is cast to decimal
					// and compared by value.
					if (temp.IndexOf("word") > -1)
					{
						// Both bounds are inclusive: with 0 and 5, every word of length 0 to 5 is
						// deleted, so this range lists what is removed, not what is kept.
						sql = "delete from words where bbkuid=" + ConvertHelper.GetInteger(this.libraryId) + " and length(" + temp + ")>=" + min_v + " and length(" + temp + ")<=" + max_v;
					}
					else
					{
						// SQLite casts non-numeric text to 0, so such rows count as 0. For
						// example, with bounds 100 and blank, every row whose value is 100 or more
						// is deleted.
						sql = "delete from words where bbkuid=" + ConvertHelper.GetInteger(this.libraryId) + " and cast( " + temp + " as decimal )>=" + min_v+ " and cast(" + temp+ " as decimal )<=" + max_v;
					}
					this.dbHelper.ExecuteNonQuery(sql, null);
				}
			}
			catch
			{
			}
			if (this.radTextBox3.Text.Trim() != "")
			{
				try
				{
					// Text is trimmed as a whole, but individual lines are not, so a line " a"
					// keeps its leading space and matches only words containing " a".
					string text = this.radTextBox3.Text.Trim();
					char[] separator = new char[]
					{
						'\r',
						'\n'
					};
					// Splitting on both CR and LF with empty entries removed turns "a\r\n\r\nb"
					// into ["a","b"], so blank lines never become terms. An empty term would
					// otherwise match every word.
					string[] noSxcArray = text.Split(separator, StringSplitOptions.RemoveEmptyEntries);
					// The list is re-read here because the range step above may already have
					// removed rows.
					string text2 = "select id,word from words where bbkuid = " + ConvertHelper.GetInteger(this.libraryId);
                    DataTable dataTable = this.dbHelper.ExecuteDataTable(text2, null);
					if (dataTable != null && dataTable.Rows.Count > 0)
					{
						for (int j = 0; j < dataTable.Rows.Count; j++)
						{
							// A NULL word becomes the string from ConvertHelper.GetString and is
							// matched like any other text.
							string rWord = ConvertHelper.GetString(dataTable.Rows[j]["word"]);
							int id = ConvertHelper.GetInteger(dataTable.Rows[j]["id"]);
							for (int k = 0; k < noSxcArray.Length; k++)
							{
								// A word is matched by plain substring, so a short noise term
								// deletes every word that contains it; one id may get several
								// deletes if several terms match, which is harmless.
								if (rWord.IndexOf(noSxcArray[k]) > -1)
								{
									// Deletes by id rather than by library, so only the matched
									// row goes.
									string text3 = "delete from words where id=" + id;
									this.dbHelper.ExecuteNonQuery(text3, null);
								}
							}
						}
					}
				}
				catch
				{
				}
			}
			if (this.radTextBox4.Text.Trim() != "")
			{
				try
				{
					string text4 = this.radTextBox4.Text.Trim();
					char[] separator = new char[]
					{
						'\r',
						'\n'
					};
					// Same line splitting as the noise step. Here the array holds the required
					// terms, despite its name.
					string[] noSxcArray = text4.Split(separator, StringSplitOptions.RemoveEmptyEntries);
					string text2 = "select id,word from words where bbkuid = " + ConvertHelper.GetInteger(this.libraryId);
                    // Re-read after the noise step, so words already deleted there are not deleted
                    // again.
                    DataTable dataTable = this.dbHelper.ExecuteDataTable(text2, null);
					// del_tag marks a word as kept: it becomes true when the word holds any
					// required term, and it is reset after each row so one match cannot carry over
					// to the next word.
					bool del_tag = false;
					if (dataTable != null && dataTable.Rows.Count > 0)
					{
						for (int j = 0; j < dataTable.Rows.Count; j++)
						{
							// For example, with required terms "鞋" and "包", the word "男鞋" is kept
							// and "帽子" is deleted.
							string rWord = ConvertHelper.GetString(dataTable.Rows[j]["word"]);
							int id = ConvertHelper.GetInteger(dataTable.Rows[j]["id"]);
							for (int k = 0; k < noSxcArray.Length; k++)
							{
								if (rWord.IndexOf(noSxcArray[k]) != -1)
								{
									del_tag = true;
								}
							}
							// A word holding none of the required terms is deleted, so the
							// required terms act as an OR whitelist.
							if (!del_tag)
							{
								string text3 = "delete from words where id=" + id;
								this.dbHelper.ExecuteNonQuery(text3, null);
							}
							del_tag = false;
						}
					}
				}
				catch
				{
				}
			}
			// Steps run in a fixed order: range, noise terms, required terms, categories. Each
			// step sees the rows left by the one before.
			if (this.checklist.Items.Count > 0)
			{
				// All category deletes are collected first and handed to deleMore together.
				List<string> list = new List<string>();
				for (int i = 0; i < this.checklist.Items.Count; i++)
				{
					// GetItemChecked reads the final state, so ticks mirrored by
					// checklist_ItemCheck are counted here.
					if (!this.checklist.GetItemChecked(i))
					{
						// Only unticked categories are deleted, and only rows whose bbsl is
						// non-empty, so rows without an item count survive even in an unticked
						// category.
						list.Add("delete from words where bbkuid=" + ConvertHelper.GetInteger(this.libraryId) + " and yxlm='" + this.checklist.Items[i].ToString().Replace("'", "''") + "' and bbsl is not null and bbsl <>'' ");
					}
				}
				// Called even when every item is ticked and the list is empty.
				this.dbHelper.deleMore(list);
			}
			// Shown whatever the earlier steps did, since their failures were swallowed.
			MessageBox.Show("操作成功", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            if (this.ColseUFC != null)
            {
				// "更新" tells the listener that the list changed; closing via the picture box sends
				// "不更新" instead.
				this.ColseUFC(sender, new MeEventArgs(new string[]
				{
					"更新"
				}));
			}
		}

		/// <summary>
		/// Maps a radio-button caption to its column name; any unknown caption yields "". useKeyWordColumn
		/// only affects the keyword-length case, choosing "keyWord" when true and "word" when
		/// false.
		/// </summary>
		private string GetColumnName(string caption, bool useKeyWordColumn)
		{
			string result = "";
			string text = caption;
			// A null caption skips every comparison and returns "". For example, "宝贝数量" yields
			// "bbsl", and "竞争度" yields "zhulujzd".
			if (text != null)
			{
				if (!(text == "关键词长度"))
				{
					if (!(text == "搜索量"))
					{
						if (!(text == "宝贝数量"))
						{
							if (!(text == "平均成交"))
							{
								if (!(text == "最高成交"))
								{
									if (!(text == "最低成交"))
									{
										if (!(text == "低估率"))
										{
											if (text == "竞争度")
											{
												result = "zhulujzd";
											}
										}
										else
										{
											result = "dgl";
										}
									}
									else
									{
										result = "zdcj";
									}
								}
								else
								{
									result = "zgcj";
								}
							}
							else
							{
								result = "pjcj";
							}
						}
						else
						{
							result = "bbsl";
						}
					}
					else
					{
						result = "ssrs";
					}
				}
				else if (useKeyWordColumn)
				{
					result = "keyWord";
				}
				else
				{
					result = "word";
				}
			}
			return result;
		}

        /// <summary>
        /// Only raises the event; hiding or removing the panel is left to the listener.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            if (this.ColseUFC != null)
            {
                this.ColseUFC(sender, new MeEventArgs(new string[]
                {
                    "不更新"
                }));
            }
        }
        /// <summary>
        /// Opens the noise-term picker for this library. On OK its Arg list holds the picked terms,
        /// and that list is also extended in place below.
        /// </summary>
        private void btnPickNoiseWords_Click(object sender, EventArgs e)
        {
            frmZCiAndSX frmZCiAndSX_ = new frmZCiAndSX(this.libraryId);
            if (frmZCiAndSX_.ShowDialog() == DialogResult.OK)
            {
                // The comparison uses the untrimmed text, so a box holding only whitespace takes
                // the merge branch.
                if (this.radTextBox3.Text == "")
                {
                    for (int num2 = 0; num2 < frmZCiAndSX_.Arg.Count; num2++)
                    {
                        // Every term, including the last, is followed by CRLF; the split in the
                        // execute step drops the trailing empty line.
                        this.radTextBox3.Text = this.radTextBox3.Text + frmZCiAndSX_.Arg[num2] + "\r\n";
                    }
                }
                else
                {
                    // Existing lines are appended after the picked terms without duplicates, and
                    // the whole list is then rewritten in reverse order.
                    string str3 = this.radTextBox3.Text;
                    char[] separator = new char[2];
                    separator[0] = '\r';
                    separator[1] = '\n';
                    string[] array2 = str3.Split(separator, StringSplitOptions.RemoveEmptyEntries);
                    for (int num3 = 0; num3 < array2.Length; num3++)
                    {
                        if (!frmZCiAndSX_.Arg.Contains(array2[num3]))
                        {
                            frmZCiAndSX_.Arg.Add(array2[num3]);
                        }
                    }
                    this.radTextBox3.Text = "";
                    // Example: picks [a,b] with box "c" make Arg [a,b,c], and the box becomes
                    // "c\r\nb\r\na\r\n".
                    for (int num2 = frmZCiAndSX_.Arg.Count - 1; num2 >= 0; num2--)
                    {
                        this.radTextBox3.Text = this.radTextBox3.Text + frmZCiAndSX_.Arg[num2] + "\r\n";
                    }
                }
            }
        }

        
        /// <summary>
        /// Noise terms are stored as one "@+@"-joined string per bbkuid in the NoSXC row with tag
        /// '2'. A new row is inserted if none exists; otherwise only unseen terms are appended.
        /// </summary>
        private void btnAddNoiseWords_Click(object sender, EventArgs e)
        {
            if (this.radTextBox3.Text.Trim() != "")
            {
                // Only the first matching row is used, so a library is expected to have at most
                // one tag '2' row.
                DataSet dataSet = this.QueryKeywords(0, "NoSXC", " where bbkuid=" + ConvertHelper.GetInteger(this.libraryId) + " and tag='2' ");
                if (dataSet != null && dataSet.Tables.Count > 0 && dataSet.Tables[0].Rows.Count > 0)
                {
                    int noSxcId = ConvertHelper.GetInteger(dataSet.Tables[0].Rows[0]["id"]);
                    string s_keys = ConvertHelper.GetString(dataSet.Tables[0].Rows[0]["keyWord"]);
                    if (s_keys != "")
                    {
                        // A stored value without the separator is a single term, so it seeds the
                        // duplicate check directly instead of being split.
                        if (s_keys.IndexOf("@+@") > -1)
                        {
                            // Splitting on the string "@+@" with empty entries removed turns
                            // "a@+@b" into ["a","b"]; the dictionary then serves only as a
                            // seen-set.
                            string[] oldKeywordArray = s_keys.Split(new string[] { "@+@" }, StringSplitOptions.RemoveEmptyEntries);
                            Dictionary<string, int> keyWordDict = new Dictionary<string, int>();
                            for (int i = 0; i < oldKeywordArray.Length; i++)
                            {
                                if (!keyWordDict.ContainsKey(oldKeywordArray[i]))
                                {
                                    keyWordDict.Add(oldKeywordArray[i], 1);
                                }
                            }
                            string[] newKeywordArray = this.radTextBox3.Text.Trim().Split(new string[] { "\r", "\n" }, StringSplitOptions.RemoveEmptyEntries);
                            for (int j = 0; j < newKeywordArray.Length; j++)
                            {
                                if (!keyWordDict.ContainsKey(newKeywordArray[j]))
                                {
                                    // Example: stored "a@+@b" with box "b\r\nc" gives "a@+@b@+@c".
                                    s_keys = s_keys + "@+@" + newKeywordArray[j];
                                    keyWordDict.Add(newKeywordArray[j], 1);
                                }
                            }
                            string text2 = "update NoSXC set keyWord = '" + s_keys.Replace("'", "''") + "' where id = " + noSxcId + " ";
                            this.dbHelper.ExecuteNonQuery(text2, null);
                        }
                        else
                        {
                            Dictionary<string, int> dictionary3 = new Dictionary<string, int>();
                            dictionary3.Add(s_keys, 1);
                            string[] array2 = this.radTextBox3.Text.Trim().Split(new string[] { "\r", "\n" }, StringSplitOptions.RemoveEmptyEntries);
                            for (int num3 = 0; num3 < array2.Length; num3++)
                            {
                                if (!dictionary3.ContainsKey(array2[num3]))
                                {
                                    // Example: stored "a" with box "a\nd" gives "a@+@d".
                                    s_keys = s_keys + "@+@" + array2[num3];
                                    dictionary3.Add(array2[num3], 1);
                                }
                            }
                            this.dbHelper.ExecuteNonQuery("update NoSXC set keyWord = '" + s_keys.Replace("'", "''") + "' where id = " + noSxcId + " ", null);
                        }
                    }
                    else
                    {
                        // The row exists but its value is empty. No seen-set is consulted here, so
                        // a term repeated in the box is stored twice.
                        foreach (string str4 in this.radTextBox3.Text.Trim().Split(new string[] { "\r", "\n" }, StringSplitOptions.RemoveEmptyEntries))
                        {
                            s_keys = s_keys + str4 + "@+@";
                        }
                        // Strips the trailing separator: "a@+@b@+@" becomes "a@+@b".
                        if (s_keys.IndexOf("@+@") > -1)
                        {
                            s_keys = s_keys.Substring(0, s_keys.LastIndexOf("@+@"));
                        }                        
                        string text3 = "update NoSXC set keyWord = '" + s_keys.Replace("'", "''") + "' where id = " + noSxcId + " ";
                        this.dbHelper.ExecuteNonQuery(text3, null);
                    }
                }
                else
                {
                    string str5 = "";
                    foreach (string str6 in this.radTextBox3.Text.Trim().Split(new string[] { "\r", "\n" }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        str5 = str5 + str6 + "@+@";
                    }
                    if (str5.IndexOf("@+@") > -1)
                    {
                        str5 = str5.Substring(0, str5.LastIndexOf("@+@"));
                    }
                    // Single quotes are doubled so a term such as "it's" stays inside the SQL
                    // literal.
                    string text4 = "insert into NoSXC (keyWord,tag,bbkuid) values ('" + str5.Replace("'", "''") + "','2'," + ConvertHelper.GetInteger(this.libraryId) + ")";
                    this.dbHelper.ExecuteNonQuery(text4, null);
                }
                // Shown after any of the three write paths; none of them checks the affected row
                // count.
                MessageBox.Show("噪词插入成功", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show("请输入要插入噪词库的关键词", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Reads id and keyWord from table tableName with clause whereClause on its own connection. On
        /// failure it shows the error and returns an empty DataSet, so callers must check the table
        /// count.
        /// </summary>
        private DataSet QueryKeywords(int unused, string tableName, string whereClause)
        {
            // On success the command and connection are closed before returning; a failure shows
            // its message and still returns the DataSet, which is empty when the query failed.
            SQLiteConnection connection = new SQLiteConnection();
            connection.ConnectionString = this.connectionString;
            DataSet dataSet = new DataSet();
            try
            {
                connection.Open();
                SQLiteCommand command = new SQLiteCommand();
                command.Connection = connection;
                // Both arguments are concatenated verbatim, so whereClause must begin with a
                // space, as " where ..." does at the caller.
                command.CommandText = "Select id,keyWord From " + tableName + whereClause;
                SQLiteDataAdapter adapter = new SQLiteDataAdapter();
                adapter.SelectCommand = command;
                adapter.Fill(dataSet);
                command.Dispose();
                connection.Close();
            }
            catch (Exception exception)
            {
                MessageBox.Show("错误原因：" + exception.Message, "错误提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            return dataSet;
        }

		private void btnPickRequiredWords_Click(object sender, EventArgs e)
		{
            // Unlike the noise picker, this replaces the box's contents with the dialog's Arg
            // string instead of merging.
            frmZCi frmZCi = new frmZCi();
            if (frmZCi.ShowDialog() == DialogResult.OK)
            {
                this.radTextBox4.Text = frmZCi.Arg.Trim();
            }
		}

        private void btnAddRequiredWords_Click(object sender, EventArgs e)
        {
            if (this.radTextBox4.Text.Trim() != "")
            {
                // Saved required terms are read per user: rows whose userName equals
                // UserSession.DataFolder, with null treated as "".
                DataTable dataTable = this.dbHelper.ExecuteDataTable("select keyWord from baohan where userName='" + (UserSession.DataFolder ?? "").Replace("'", "''") + "'", null);
                string[] cWordArray = this.radTextBox4.Text.Trim().Split(new string[] { "\r", "\n" }, StringSplitOptions.RemoveEmptyEntries);
                if (dataTable != null)
                {
                    // Drops terms already saved for this user; i-- keeps the index on the element
                    // that slid into the removed slot.
                    List<string> x = cWordArray.ToList();
                    for (int i = 0; i < x.Count; i++)
                    {
                        // DataTable.Select uses its own expression syntax, where a single quote
                        // inside a literal is also doubled.
                        DataRow[] dataRowArray2 = dataTable.Select("keyWord='" + x[i].Replace("'", "''") + "'");
                        if ((dataRowArray2 != null) && (dataRowArray2.Length > 0))
                        {
                            x.RemoveAt(i);
                            i--;
                        }
                    }
                    cWordArray = x.ToArray();
                }
                // The success box appears only when saveBrand returns a positive count; otherwise
                // no message is shown.
                if (this.dbHelper.saveBrand(cWordArray, "baohan", UserSession.DataFolder) > 0)
                {
                    MessageBox.Show("包含词插入成功", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                MessageBox.Show("请输入要插入包含词库的关键词", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void checklist_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// ItemCheck fires before the item's state changes, which is why e.NewValue is read instead
        /// of GetItemChecked.
        /// </summary>
        private void checklist_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            int num1 = e.Index;
            string newValue = this.checklist.Items[num1].ToString();
            // For an item shaped "parent-child", ticking it mirrors the new state onto the item
            // equal to "parent". Blank and "暂无数据" items are never touched. Since SetItemChecked
            // raises ItemCheck again, that parent item reacts only if it holds "-" itself.
            if (newValue.IndexOf("-") != -1)
            {
                for (int num2 = 0; num2 < this.checklist.Items.Count; num2++)
                {
                    if (!this.checklist.Items[num2].ToString().Equals("") && !this.checklist.Items[num2].ToString().Equals("暂无数据"))
                    {
                        // Only the text before the first "-" is compared: ticking "服装-女装" ticks
                        // "服装", and "a-b-c" looks for "a".
                        if (this.checklist.Items[num2].ToString().Equals(newValue.Split('-')[0].ToString()))
                        {
                            // The enum is compared by name, so Indeterminate is treated the same
                            // as Unchecked and unticks the parent.
                            if (e.NewValue.ToString().Equals("Checked"))
                            {
                                this.checklist.SetItemChecked(num2, true);
                            }
                            else
                            {
                                this.checklist.SetItemChecked(num2, false);
                            }
                        }
                    }
                }
            }
        }

		/// <summary>
		/// Signature of ColseUFC; the string array inside MeEventArgs carries "更新" or "不更新".
		/// </summary>
		public delegate void BtnClickHandle(object sender, MeEventArgs e);
	}
}
