namespace TaobaoSEO.AnalyzeFx
{
    partial class ItemLlfx
    {
        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.radTabStrip10 = new Telerik.WinControls.UI.RadTabStrip();
            this.tabItemItemLl = new Telerik.WinControls.UI.TabItem();
            this.tabItemXfLl = new Telerik.WinControls.UI.TabItem();
            this.label1 = new System.Windows.Forms.Label();
            this.itemlx_StartTime = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.itemlx_EndTime = new System.Windows.Forms.DateTimePicker();
            this.rbtn_CxItemLl = new Telerik.WinControls.UI.RadButton();
            this.label3 = new System.Windows.Forms.Label();
            this.lkbtn_CxItemLl7 = new System.Windows.Forms.LinkLabel();
            this.lkbtn_CxItemLl30 = new System.Windows.Forms.LinkLabel();
            this.rbtn_CxItemTu = new Telerik.WinControls.UI.RadButton();
            this.rpb_ItemLl = new Telerik.WinControls.UI.RadProgressBar();
            this.label8 = new System.Windows.Forms.Label();
            this.grv_ItemLl = new System.Windows.Forms.DataGridView();
            this.llitem_pic = new System.Windows.Forms.DataGridViewImageColumn();
            this.llitem_Xl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.llitem_Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.llitem_dltime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel_ItemTu = new System.Windows.Forms.Panel();
            this.rbtn_CxItemTuClose = new Telerik.WinControls.UI.RadButton();
            this.web_ItemLl = new System.Windows.Forms.WebBrowser();
            this.label7 = new System.Windows.Forms.Label();
            this.radtxt_BbID = new Telerik.WinControls.UI.RadTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.bbxf_StartTime = new System.Windows.Forms.DateTimePicker();
            this.label5 = new System.Windows.Forms.Label();
            this.bbxf_EndTime = new System.Windows.Forms.DateTimePicker();
            this.rbtn_CxXfLl = new Telerik.WinControls.UI.RadButton();
            this.label6 = new System.Windows.Forms.Label();
            this.lkbtn_CxXfLl7 = new System.Windows.Forms.LinkLabel();
            this.lkbtn_CxXfLl30 = new System.Windows.Forms.LinkLabel();
            this.rbtn_CxXfTu = new Telerik.WinControls.UI.RadButton();
            this.rpb_XfLl = new Telerik.WinControls.UI.RadProgressBar();
            this.grv_XfLl = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel_XfTu = new System.Windows.Forms.Panel();
            this.rbtn_CxXfTuClose = new Telerik.WinControls.UI.RadButton();
            this.web_XfLl = new System.Windows.Forms.WebBrowser();
            ((System.ComponentModel.ISupportInitialize)(this.grv_ItemLl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grv_XfLl)).BeginInit();
            this.panel_ItemTu.SuspendLayout();
            this.panel_XfTu.SuspendLayout();
            this.SuspendLayout();
            // 
            // radTabStrip10
            // 
            this.radTabStrip10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radTabStrip10.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.tabItemItemLl,
            this.tabItemXfLl});
            this.radTabStrip10.Location = new System.Drawing.Point(0, 0);
            this.radTabStrip10.Name = "radTabStrip10";
            this.radTabStrip10.Size = new System.Drawing.Size(860, 550);
            this.radTabStrip10.TabIndex = 0;
            // 
            // tabItemItemLl
            // 
            this.tabItemItemLl.Name = "tabItemItemLl";
            this.tabItemItemLl.Text = "宝贝流量TOP10";
            this.tabItemItemLl.ContentPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(239)))), ((int)(((byte)(249)))));
            this.tabItemItemLl.ContentPanel.Controls.Add(this.panel_ItemTu);
            this.tabItemItemLl.ContentPanel.Controls.Add(this.label1);
            this.tabItemItemLl.ContentPanel.Controls.Add(this.itemlx_StartTime);
            this.tabItemItemLl.ContentPanel.Controls.Add(this.label2);
            this.tabItemItemLl.ContentPanel.Controls.Add(this.itemlx_EndTime);
            this.tabItemItemLl.ContentPanel.Controls.Add(this.rbtn_CxItemLl);
            this.tabItemItemLl.ContentPanel.Controls.Add(this.label3);
            this.tabItemItemLl.ContentPanel.Controls.Add(this.lkbtn_CxItemLl7);
            this.tabItemItemLl.ContentPanel.Controls.Add(this.lkbtn_CxItemLl30);
            this.tabItemItemLl.ContentPanel.Controls.Add(this.rbtn_CxItemTu);
            this.tabItemItemLl.ContentPanel.Controls.Add(this.rpb_ItemLl);
            this.tabItemItemLl.ContentPanel.Controls.Add(this.label8);
            this.tabItemItemLl.ContentPanel.Controls.Add(this.grv_ItemLl);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 14);
            this.label1.Name = "label1";
            this.label1.Text = "开始时间：";
            // 
            // itemlx_StartTime
            // 
            this.itemlx_StartTime.Location = new System.Drawing.Point(80, 10);
            this.itemlx_StartTime.Name = "itemlx_StartTime";
            this.itemlx_StartTime.Size = new System.Drawing.Size(130, 21);
            this.itemlx_StartTime.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(220, 14);
            this.label2.Name = "label2";
            this.label2.Text = "结束时间：";
            // 
            // itemlx_EndTime
            // 
            this.itemlx_EndTime.Location = new System.Drawing.Point(290, 10);
            this.itemlx_EndTime.Name = "itemlx_EndTime";
            this.itemlx_EndTime.Size = new System.Drawing.Size(130, 21);
            this.itemlx_EndTime.TabIndex = 2;
            // 
            // rbtn_CxItemLl
            // 
            this.rbtn_CxItemLl.Location = new System.Drawing.Point(435, 7);
            this.rbtn_CxItemLl.Name = "rbtn_CxItemLl";
            this.rbtn_CxItemLl.Size = new System.Drawing.Size(130, 26);
            this.rbtn_CxItemLl.TabIndex = 3;
            this.rbtn_CxItemLl.Text = "查询宝贝流量变化";
            this.rbtn_CxItemLl.Click += new System.EventHandler(this.rbtn_CxItemLl_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(580, 14);
            this.label3.Name = "label3";
            this.label3.Text = "快速查询：";
            // 
            // lkbtn_CxItemLl7
            // 
            this.lkbtn_CxItemLl7.AutoSize = true;
            this.lkbtn_CxItemLl7.Location = new System.Drawing.Point(650, 14);
            this.lkbtn_CxItemLl7.Name = "lkbtn_CxItemLl7";
            this.lkbtn_CxItemLl7.TabIndex = 4;
            this.lkbtn_CxItemLl7.TabStop = true;
            this.lkbtn_CxItemLl7.Text = "最近7天";
            this.lkbtn_CxItemLl7.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkbtn_CxItemLl7_LinkClicked);
            // 
            // lkbtn_CxItemLl30
            // 
            this.lkbtn_CxItemLl30.AutoSize = true;
            this.lkbtn_CxItemLl30.Location = new System.Drawing.Point(720, 14);
            this.lkbtn_CxItemLl30.Name = "lkbtn_CxItemLl30";
            this.lkbtn_CxItemLl30.TabIndex = 5;
            this.lkbtn_CxItemLl30.TabStop = true;
            this.lkbtn_CxItemLl30.Text = "最近30天";
            this.lkbtn_CxItemLl30.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkbtn_CxItemLl30_LinkClicked);
            // 
            // rbtn_CxItemTu
            // 
            this.rbtn_CxItemTu.Location = new System.Drawing.Point(10, 40);
            this.rbtn_CxItemTu.Name = "rbtn_CxItemTu";
            this.rbtn_CxItemTu.Size = new System.Drawing.Size(130, 26);
            this.rbtn_CxItemTu.TabIndex = 6;
            this.rbtn_CxItemTu.Text = "查看宝贝流量趋势图";
            this.rbtn_CxItemTu.Click += new System.EventHandler(this.rbtn_CxItemTu_Click);
            // 
            // rpb_ItemLl
            // 
            this.rpb_ItemLl.Location = new System.Drawing.Point(150, 44);
            this.rpb_ItemLl.Name = "rpb_ItemLl";
            this.rpb_ItemLl.Size = new System.Drawing.Size(300, 18);
            this.rpb_ItemLl.TabIndex = 7;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.Red;
            this.label8.Location = new System.Drawing.Point(465, 47);
            this.label8.Name = "label8";
            this.label8.Text = "提示：双击宝贝可查看该宝贝最近7天的细分流量";
            // 
            // grv_ItemLl
            // 
            this.grv_ItemLl.AllowUserToAddRows = false;
            this.grv_ItemLl.AllowUserToDeleteRows = false;
            this.grv_ItemLl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grv_ItemLl.BackgroundColor = System.Drawing.Color.White;
            this.grv_ItemLl.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.llitem_pic,
            this.llitem_Xl,
            this.llitem_Id,
            this.llitem_dltime});
            this.grv_ItemLl.Location = new System.Drawing.Point(8, 74);
            this.grv_ItemLl.Name = "grv_ItemLl";
            this.grv_ItemLl.ReadOnly = true;
            this.grv_ItemLl.RowHeadersVisible = false;
            this.grv_ItemLl.RowTemplate.Height = 62;
            this.grv_ItemLl.Size = new System.Drawing.Size(840, 436);
            this.grv_ItemLl.TabIndex = 8;
            this.grv_ItemLl.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.grv_ItemLl_CellMouseDoubleClick);
            // 
            // llitem_pic
            // 
            this.llitem_pic.HeaderText = "图片";
            this.llitem_pic.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.llitem_pic.Name = "llitem_pic";
            this.llitem_pic.ReadOnly = true;
            this.llitem_pic.Width = 64;
            // 
            // llitem_Xl
            // 
            this.llitem_Xl.HeaderText = "宝贝标题";
            this.llitem_Xl.Name = "llitem_Xl";
            this.llitem_Xl.ReadOnly = true;
            this.llitem_Xl.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.llitem_Xl.Width = 200;
            // 
            // llitem_Id
            // 
            this.llitem_Id.HeaderText = "宝贝ID";
            this.llitem_Id.Name = "llitem_Id";
            this.llitem_Id.ReadOnly = true;
            this.llitem_Id.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // llitem_dltime
            // 
            this.llitem_dltime.HeaderText = "下架时间";
            this.llitem_dltime.Name = "llitem_dltime";
            this.llitem_dltime.ReadOnly = true;
            this.llitem_dltime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // panel_ItemTu
            // 
            this.panel_ItemTu.BackColor = System.Drawing.Color.White;
            this.panel_ItemTu.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_ItemTu.Controls.Add(this.rbtn_CxItemTuClose);
            this.panel_ItemTu.Controls.Add(this.web_ItemLl);
            this.panel_ItemTu.Location = new System.Drawing.Point(40, 70);
            this.panel_ItemTu.Name = "panel_ItemTu";
            this.panel_ItemTu.Size = new System.Drawing.Size(780, 420);
            this.panel_ItemTu.TabIndex = 9;
            this.panel_ItemTu.Visible = false;
            this.panel_ItemTu.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_ItemTu_MouseDown);
            // 
            // rbtn_CxItemTuClose
            // 
            this.rbtn_CxItemTuClose.Location = new System.Drawing.Point(700, 4);
            this.rbtn_CxItemTuClose.Name = "rbtn_CxItemTuClose";
            this.rbtn_CxItemTuClose.Size = new System.Drawing.Size(70, 24);
            this.rbtn_CxItemTuClose.TabIndex = 0;
            this.rbtn_CxItemTuClose.Text = "关 闭";
            this.rbtn_CxItemTuClose.Click += new System.EventHandler(this.rbtn_CxItemTuClose_Click);
            // 
            // web_ItemLl
            // 
            this.web_ItemLl.Location = new System.Drawing.Point(4, 32);
            this.web_ItemLl.MinimumSize = new System.Drawing.Size(20, 20);
            this.web_ItemLl.Name = "web_ItemLl";
            this.web_ItemLl.ScrollBarsEnabled = false;
            this.web_ItemLl.Size = new System.Drawing.Size(770, 382);
            this.web_ItemLl.TabIndex = 1;
            // 
            // tabItemXfLl
            // 
            this.tabItemXfLl.Name = "tabItemXfLl";
            this.tabItemXfLl.Text = "单个宝贝细分流量";
            this.tabItemXfLl.ContentPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(239)))), ((int)(((byte)(249)))));
            this.tabItemXfLl.ContentPanel.Controls.Add(this.panel_XfTu);
            this.tabItemXfLl.ContentPanel.Controls.Add(this.label7);
            this.tabItemXfLl.ContentPanel.Controls.Add(this.radtxt_BbID);
            this.tabItemXfLl.ContentPanel.Controls.Add(this.label4);
            this.tabItemXfLl.ContentPanel.Controls.Add(this.bbxf_StartTime);
            this.tabItemXfLl.ContentPanel.Controls.Add(this.label5);
            this.tabItemXfLl.ContentPanel.Controls.Add(this.bbxf_EndTime);
            this.tabItemXfLl.ContentPanel.Controls.Add(this.rbtn_CxXfLl);
            this.tabItemXfLl.ContentPanel.Controls.Add(this.label6);
            this.tabItemXfLl.ContentPanel.Controls.Add(this.lkbtn_CxXfLl7);
            this.tabItemXfLl.ContentPanel.Controls.Add(this.lkbtn_CxXfLl30);
            this.tabItemXfLl.ContentPanel.Controls.Add(this.rbtn_CxXfTu);
            this.tabItemXfLl.ContentPanel.Controls.Add(this.rpb_XfLl);
            this.tabItemXfLl.ContentPanel.Controls.Add(this.grv_XfLl);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(10, 14);
            this.label7.Name = "label7";
            this.label7.Text = "宝贝ID：";
            // 
            // radtxt_BbID
            // 
            this.radtxt_BbID.Location = new System.Drawing.Point(70, 10);
            this.radtxt_BbID.Name = "radtxt_BbID";
            this.radtxt_BbID.Size = new System.Drawing.Size(120, 21);
            this.radtxt_BbID.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(200, 14);
            this.label4.Name = "label4";
            this.label4.Text = "开始时间：";
            // 
            // bbxf_StartTime
            // 
            this.bbxf_StartTime.Location = new System.Drawing.Point(265, 10);
            this.bbxf_StartTime.Name = "bbxf_StartTime";
            this.bbxf_StartTime.Size = new System.Drawing.Size(120, 21);
            this.bbxf_StartTime.TabIndex = 2;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(390, 14);
            this.label5.Name = "label5";
            this.label5.Text = "结束时间：";
            // 
            // bbxf_EndTime
            // 
            this.bbxf_EndTime.Location = new System.Drawing.Point(455, 10);
            this.bbxf_EndTime.Name = "bbxf_EndTime";
            this.bbxf_EndTime.Size = new System.Drawing.Size(120, 21);
            this.bbxf_EndTime.TabIndex = 3;
            // 
            // rbtn_CxXfLl
            // 
            this.rbtn_CxXfLl.Location = new System.Drawing.Point(585, 7);
            this.rbtn_CxXfLl.Name = "rbtn_CxXfLl";
            this.rbtn_CxXfLl.Size = new System.Drawing.Size(160, 26);
            this.rbtn_CxXfLl.TabIndex = 4;
            this.rbtn_CxXfLl.Text = "查询单个宝贝细分流量变化";
            this.rbtn_CxXfLl.Click += new System.EventHandler(this.rbtn_CxXfLl_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(465, 47);
            this.label6.Name = "label6";
            this.label6.Text = "快速查询：";
            // 
            // lkbtn_CxXfLl7
            // 
            this.lkbtn_CxXfLl7.AutoSize = true;
            this.lkbtn_CxXfLl7.Location = new System.Drawing.Point(535, 47);
            this.lkbtn_CxXfLl7.Name = "lkbtn_CxXfLl7";
            this.lkbtn_CxXfLl7.TabIndex = 5;
            this.lkbtn_CxXfLl7.TabStop = true;
            this.lkbtn_CxXfLl7.Text = "最近7天";
            this.lkbtn_CxXfLl7.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkbtn_CxXfLl7_LinkClicked);
            // 
            // lkbtn_CxXfLl30
            // 
            this.lkbtn_CxXfLl30.AutoSize = true;
            this.lkbtn_CxXfLl30.Location = new System.Drawing.Point(605, 47);
            this.lkbtn_CxXfLl30.Name = "lkbtn_CxXfLl30";
            this.lkbtn_CxXfLl30.TabIndex = 6;
            this.lkbtn_CxXfLl30.TabStop = true;
            this.lkbtn_CxXfLl30.Text = "最近30天";
            this.lkbtn_CxXfLl30.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkbtn_CxXfLl30_LinkClicked);
            // 
            // rbtn_CxXfTu
            // 
            this.rbtn_CxXfTu.Location = new System.Drawing.Point(10, 40);
            this.rbtn_CxXfTu.Name = "rbtn_CxXfTu";
            this.rbtn_CxXfTu.Size = new System.Drawing.Size(130, 26);
            this.rbtn_CxXfTu.TabIndex = 7;
            this.rbtn_CxXfTu.Text = "查看细分流量趋势图";
            this.rbtn_CxXfTu.Click += new System.EventHandler(this.rbtn_CxXfTu_Click);
            // 
            // rpb_XfLl
            // 
            this.rpb_XfLl.Location = new System.Drawing.Point(150, 44);
            this.rpb_XfLl.Name = "rpb_XfLl";
            this.rpb_XfLl.Size = new System.Drawing.Size(300, 18);
            this.rpb_XfLl.TabIndex = 8;
            // 
            // grv_XfLl
            // 
            this.grv_XfLl.AllowUserToAddRows = false;
            this.grv_XfLl.AllowUserToDeleteRows = false;
            this.grv_XfLl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grv_XfLl.BackgroundColor = System.Drawing.Color.White;
            this.grv_XfLl.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1});
            this.grv_XfLl.Location = new System.Drawing.Point(8, 74);
            this.grv_XfLl.Name = "grv_XfLl";
            this.grv_XfLl.ReadOnly = true;
            this.grv_XfLl.RowHeadersVisible = false;
            this.grv_XfLl.Size = new System.Drawing.Size(840, 436);
            this.grv_XfLl.TabIndex = 9;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "流量来源";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn1.Width = 150;
            // 
            // panel_XfTu
            // 
            this.panel_XfTu.BackColor = System.Drawing.Color.White;
            this.panel_XfTu.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_XfTu.Controls.Add(this.rbtn_CxXfTuClose);
            this.panel_XfTu.Controls.Add(this.web_XfLl);
            this.panel_XfTu.Location = new System.Drawing.Point(40, 70);
            this.panel_XfTu.Name = "panel_XfTu";
            this.panel_XfTu.Size = new System.Drawing.Size(780, 420);
            this.panel_XfTu.TabIndex = 10;
            this.panel_XfTu.Visible = false;
            // 
            // rbtn_CxXfTuClose
            // 
            this.rbtn_CxXfTuClose.Location = new System.Drawing.Point(700, 4);
            this.rbtn_CxXfTuClose.Name = "rbtn_CxXfTuClose";
            this.rbtn_CxXfTuClose.Size = new System.Drawing.Size(70, 24);
            this.rbtn_CxXfTuClose.TabIndex = 0;
            this.rbtn_CxXfTuClose.Text = "关 闭";
            this.rbtn_CxXfTuClose.Click += new System.EventHandler(this.rbtn_CxXfTuClose_Click);
            // 
            // web_XfLl
            // 
            this.web_XfLl.Location = new System.Drawing.Point(4, 32);
            this.web_XfLl.MinimumSize = new System.Drawing.Size(20, 20);
            this.web_XfLl.Name = "web_XfLl";
            this.web_XfLl.ScrollBarsEnabled = false;
            this.web_XfLl.Size = new System.Drawing.Size(770, 382);
            this.web_XfLl.TabIndex = 1;
            // 
            // ItemLlfx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.radTabStrip10);
            this.Name = "ItemLlfx";
            this.Size = new System.Drawing.Size(860, 550);
            this.Load += new System.EventHandler(this.ItemLlfx_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grv_ItemLl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grv_XfLl)).EndInit();
            this.panel_ItemTu.ResumeLayout(false);
            this.panel_XfTu.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
