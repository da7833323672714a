namespace TaobaoSEO.AnalyzeFx
{
    partial class ShopLlfx
    {
        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.radTabStrip10 = new Telerik.WinControls.UI.RadTabStrip();
            this.tabItem_ShopLl = new Telerik.WinControls.UI.TabItem();
            this.tabItem_ShopXfLl = new Telerik.WinControls.UI.TabItem();
            this.label1 = new System.Windows.Forms.Label();
            this.shoplx_StartTime = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.shoplx_EndTime = new System.Windows.Forms.DateTimePicker();
            this.rbtn_CxShopLl = new Telerik.WinControls.UI.RadButton();
            this.label3 = new System.Windows.Forms.Label();
            this.lkbtn_CxShopLl7 = new System.Windows.Forms.LinkLabel();
            this.lkbtn_CxShopLl30 = new System.Windows.Forms.LinkLabel();
            this.grv_ShopLl = new System.Windows.Forms.DataGridView();
            this.llshop_Xl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.web_ShopLl = new System.Windows.Forms.WebBrowser();
            this.label4 = new System.Windows.Forms.Label();
            this.Shopxf_StartTime = new System.Windows.Forms.DateTimePicker();
            this.label5 = new System.Windows.Forms.Label();
            this.Shopxf_EndTime = new System.Windows.Forms.DateTimePicker();
            this.rbtn_CxShopXfLl = new Telerik.WinControls.UI.RadButton();
            this.label6 = new System.Windows.Forms.Label();
            this.lkbtn_CxShopXfLl7 = new System.Windows.Forms.LinkLabel();
            this.lkbtn_CxShopXfLl30 = new System.Windows.Forms.LinkLabel();
            this.rbtn_CxShopXfParTu = new Telerik.WinControls.UI.RadButton();
            this.rbtn_CxShopXfChTu = new Telerik.WinControls.UI.RadButton();
            this.rpb_ShopXfLl = new Telerik.WinControls.UI.RadProgressBar();
            this.grv_ShopXfLl = new System.Windows.Forms.DataGridView();
            this.llitem_Xl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel_ShopXfTu = new System.Windows.Forms.Panel();
            this.rbtn_CxShopXfTuClose = new Telerik.WinControls.UI.RadButton();
            this.web_ShopXfParLl = new System.Windows.Forms.WebBrowser();
            this.web_ShopXfChLl = new System.Windows.Forms.WebBrowser();
            ((System.ComponentModel.ISupportInitialize)(this.grv_ShopLl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grv_ShopXfLl)).BeginInit();
            this.panel_ShopXfTu.SuspendLayout();
            this.SuspendLayout();
            // 
            // radTabStrip10
            // 
            this.radTabStrip10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radTabStrip10.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.tabItem_ShopLl,
            this.tabItem_ShopXfLl});
            this.radTabStrip10.Location = new System.Drawing.Point(0, 0);
            this.radTabStrip10.Name = "radTabStrip10";
            this.radTabStrip10.Size = new System.Drawing.Size(860, 550);
            this.radTabStrip10.TabIndex = 0;
            // 
            // tabItem_ShopLl
            // 
            this.tabItem_ShopLl.Name = "tabItem_ShopLl";
            this.tabItem_ShopLl.Text = "店铺流量变化";
            this.tabItem_ShopLl.ContentPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(239)))), ((int)(((byte)(249)))));
            this.tabItem_ShopLl.ContentPanel.Controls.Add(this.label1);
            this.tabItem_ShopLl.ContentPanel.Controls.Add(this.shoplx_StartTime);
            this.tabItem_ShopLl.ContentPanel.Controls.Add(this.label2);
            this.tabItem_ShopLl.ContentPanel.Controls.Add(this.shoplx_EndTime);
            this.tabItem_ShopLl.ContentPanel.Controls.Add(this.rbtn_CxShopLl);
            this.tabItem_ShopLl.ContentPanel.Controls.Add(this.label3);
            this.tabItem_ShopLl.ContentPanel.Controls.Add(this.lkbtn_CxShopLl7);
            this.tabItem_ShopLl.ContentPanel.Controls.Add(this.lkbtn_CxShopLl30);
            this.tabItem_ShopLl.ContentPanel.Controls.Add(this.grv_ShopLl);
            this.tabItem_ShopLl.ContentPanel.Controls.Add(this.web_ShopLl);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label1.Location = new System.Drawing.Point(10, 14);
            this.label1.Name = "label1";
            this.label1.Text = "开始时间：";
            // 
            // shoplx_StartTime
            // 
            this.shoplx_StartTime.Location = new System.Drawing.Point(80, 10);
            this.shoplx_StartTime.Name = "shoplx_StartTime";
            this.shoplx_StartTime.Size = new System.Drawing.Size(130, 21);
            this.shoplx_StartTime.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label2.Location = new System.Drawing.Point(220, 14);
            this.label2.Name = "label2";
            this.label2.Text = "结束时间：";
            // 
            // shoplx_EndTime
            // 
            this.shoplx_EndTime.Location = new System.Drawing.Point(290, 10);
            this.shoplx_EndTime.Name = "shoplx_EndTime";
            this.shoplx_EndTime.Size = new System.Drawing.Size(130, 21);
            this.shoplx_EndTime.TabIndex = 2;
            // 
            // rbtn_CxShopLl
            // 
            this.rbtn_CxShopLl.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.rbtn_CxShopLl.Location = new System.Drawing.Point(435, 7);
            this.rbtn_CxShopLl.Name = "rbtn_CxShopLl";
            this.rbtn_CxShopLl.Size = new System.Drawing.Size(130, 26);
            this.rbtn_CxShopLl.TabIndex = 3;
            this.rbtn_CxShopLl.Text = "查询店铺流量变化";
            this.rbtn_CxShopLl.Click += new System.EventHandler(this.rbtn_CxShopLl_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label3.Location = new System.Drawing.Point(580, 14);
            this.label3.Name = "label3";
            this.label3.Text = "快速查询：";
            // 
            // lkbtn_CxShopLl7
            // 
            this.lkbtn_CxShopLl7.AutoSize = true;
            this.lkbtn_CxShopLl7.Location = new System.Drawing.Point(650, 14);
            this.lkbtn_CxShopLl7.Name = "lkbtn_CxShopLl7";
            this.lkbtn_CxShopLl7.TabIndex = 4;
            this.lkbtn_CxShopLl7.TabStop = true;
            this.lkbtn_CxShopLl7.Text = "最近7天";
            this.lkbtn_CxShopLl7.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkbtn_CxShopLl7_LinkClicked);
            // 
            // lkbtn_CxShopLl30
            // 
            this.lkbtn_CxShopLl30.AutoSize = true;
            this.lkbtn_CxShopLl30.Location = new System.Drawing.Point(720, 14);
            this.lkbtn_CxShopLl30.Name = "lkbtn_CxShopLl30";
            this.lkbtn_CxShopLl30.TabIndex = 5;
            this.lkbtn_CxShopLl30.TabStop = true;
            this.lkbtn_CxShopLl30.Text = "最近30天";
            this.lkbtn_CxShopLl30.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkbtn_CxShopLl30_LinkClicked);
            // 
            // grv_ShopLl
            // 
            this.grv_ShopLl.AllowUserToAddRows = false;
            this.grv_ShopLl.AllowUserToDeleteRows = false;
            this.grv_ShopLl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grv_ShopLl.BackgroundColor = System.Drawing.Color.White;
            this.grv_ShopLl.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.llshop_Xl});
            this.grv_ShopLl.Location = new System.Drawing.Point(8, 42);
            this.grv_ShopLl.Name = "grv_ShopLl";
            this.grv_ShopLl.ReadOnly = true;
            this.grv_ShopLl.RowHeadersVisible = false;
            this.grv_ShopLl.Size = new System.Drawing.Size(840, 110);
            this.grv_ShopLl.TabIndex = 6;
            // 
            // llshop_Xl
            // 
            this.llshop_Xl.HeaderText = "流量\\时间";
            this.llshop_Xl.Name = "llshop_Xl";
            this.llshop_Xl.ReadOnly = true;
            this.llshop_Xl.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // web_ShopLl
            // 
            this.web_ShopLl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.web_ShopLl.Location = new System.Drawing.Point(8, 160);
            this.web_ShopLl.MinimumSize = new System.Drawing.Size(20, 20);
            this.web_ShopLl.Name = "web_ShopLl";
            this.web_ShopLl.ScrollBarsEnabled = false;
            this.web_ShopLl.Size = new System.Drawing.Size(840, 350);
            this.web_ShopLl.TabIndex = 7;
            // 
            // tabItem_ShopXfLl
            // 
            this.tabItem_ShopXfLl.Name = "tabItem_ShopXfLl";
            this.tabItem_ShopXfLl.Text = "来源细分流量变化";
            this.tabItem_ShopXfLl.ContentPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(239)))), ((int)(((byte)(249)))));
            this.tabItem_ShopXfLl.ContentPanel.Controls.Add(this.panel_ShopXfTu);
            this.tabItem_ShopXfLl.ContentPanel.Controls.Add(this.label4);
            this.tabItem_ShopXfLl.ContentPanel.Controls.Add(this.Shopxf_StartTime);
            this.tabItem_ShopXfLl.ContentPanel.Controls.Add(this.label5);
            this.tabItem_ShopXfLl.ContentPanel.Controls.Add(this.Shopxf_EndTime);
            this.tabItem_ShopXfLl.ContentPanel.Controls.Add(this.rbtn_CxShopXfLl);
            this.tabItem_ShopXfLl.ContentPanel.Controls.Add(this.label6);
            this.tabItem_ShopXfLl.ContentPanel.Controls.Add(this.lkbtn_CxShopXfLl7);
            this.tabItem_ShopXfLl.ContentPanel.Controls.Add(this.lkbtn_CxShopXfLl30);
            this.tabItem_ShopXfLl.ContentPanel.Controls.Add(this.rbtn_CxShopXfParTu);
            this.tabItem_ShopXfLl.ContentPanel.Controls.Add(this.rbtn_CxShopXfChTu);
            this.tabItem_ShopXfLl.ContentPanel.Controls.Add(this.rpb_ShopXfLl);
            this.tabItem_ShopXfLl.ContentPanel.Controls.Add(this.grv_ShopXfLl);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label4.Location = new System.Drawing.Point(10, 14);
            this.label4.Name = "label4";
            this.label4.Text = "开始时间：";
            // 
            // Shopxf_StartTime
            // 
            this.Shopxf_StartTime.Location = new System.Drawing.Point(80, 10);
            this.Shopxf_StartTime.Name = "Shopxf_StartTime";
            this.Shopxf_StartTime.Size = new System.Drawing.Size(130, 21);
            this.Shopxf_StartTime.TabIndex = 1;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label5.Location = new System.Drawing.Point(220, 14);
            this.label5.Name = "label5";
            this.label5.Text = "结束时间：";
            // 
            // Shopxf_EndTime
            // 
            this.Shopxf_EndTime.Location = new System.Drawing.Point(290, 10);
            this.Shopxf_EndTime.Name = "Shopxf_EndTime";
            this.Shopxf_EndTime.Size = new System.Drawing.Size(130, 21);
            this.Shopxf_EndTime.TabIndex = 2;
            // 
            // rbtn_CxShopXfLl
            // 
            this.rbtn_CxShopXfLl.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.rbtn_CxShopXfLl.Location = new System.Drawing.Point(435, 7);
            this.rbtn_CxShopXfLl.Name = "rbtn_CxShopXfLl";
            this.rbtn_CxShopXfLl.Size = new System.Drawing.Size(150, 26);
            this.rbtn_CxShopXfLl.TabIndex = 3;
            this.rbtn_CxShopXfLl.Text = "查询来源细分流量变化";
            this.rbtn_CxShopXfLl.Click += new System.EventHandler(this.rbtn_CxShopXfLl_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label6.Location = new System.Drawing.Point(595, 14);
            this.label6.Name = "label6";
            this.label6.Text = "快速查询：";
            // 
            // lkbtn_CxShopXfLl7
            // 
            this.lkbtn_CxShopXfLl7.AutoSize = true;
            this.lkbtn_CxShopXfLl7.Location = new System.Drawing.Point(665, 14);
            this.lkbtn_CxShopXfLl7.Name = "lkbtn_CxShopXfLl7";
            this.lkbtn_CxShopXfLl7.TabIndex = 4;
            this.lkbtn_CxShopXfLl7.TabStop = true;
            this.lkbtn_CxShopXfLl7.Text = "最近7天";
            this.lkbtn_CxShopXfLl7.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkbtn_CxShopXfLl7_LinkClicked);
            // 
            // lkbtn_CxShopXfLl30
            // 
            this.lkbtn_CxShopXfLl30.AutoSize = true;
            this.lkbtn_CxShopXfLl30.Location = new System.Drawing.Point(735, 14);
            this.lkbtn_CxShopXfLl30.Name = "lkbtn_CxShopXfLl30";
            this.lkbtn_CxShopXfLl30.TabIndex = 5;
            this.lkbtn_CxShopXfLl30.TabStop = true;
            this.lkbtn_CxShopXfLl30.Text = "最近30天";
            this.lkbtn_CxShopXfLl30.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkbtn_CxShopXfLl30_LinkClicked);
            // 
            // rbtn_CxShopXfParTu
            // 
            this.rbtn_CxShopXfParTu.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.rbtn_CxShopXfParTu.Location = new System.Drawing.Point(10, 40);
            this.rbtn_CxShopXfParTu.Name = "rbtn_CxShopXfParTu";
            this.rbtn_CxShopXfParTu.Size = new System.Drawing.Size(130, 26);
            this.rbtn_CxShopXfParTu.TabIndex = 6;
            this.rbtn_CxShopXfParTu.Text = "查看综合来源趋势图";
            this.rbtn_CxShopXfParTu.Click += new System.EventHandler(this.rbtn_CxShopXfParTu_Click);
            // 
            // rbtn_CxShopXfChTu
            // 
            this.rbtn_CxShopXfChTu.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.rbtn_CxShopXfChTu.Location = new System.Drawing.Point(150, 40);
            this.rbtn_CxShopXfChTu.Name = "rbtn_CxShopXfChTu";
            this.rbtn_CxShopXfChTu.Size = new System.Drawing.Size(130, 26);
            this.rbtn_CxShopXfChTu.TabIndex = 7;
            this.rbtn_CxShopXfChTu.Text = "查看细分来源趋势图";
            this.rbtn_CxShopXfChTu.Click += new System.EventHandler(this.rbtn_CxShopXfChTu_Click);
            // 
            // rpb_ShopXfLl
            // 
            this.rpb_ShopXfLl.Location = new System.Drawing.Point(300, 44);
            this.rpb_ShopXfLl.Name = "rpb_ShopXfLl";
            this.rpb_ShopXfLl.Size = new System.Drawing.Size(400, 18);
            this.rpb_ShopXfLl.TabIndex = 8;
            // 
            // grv_ShopXfLl
            // 
            this.grv_ShopXfLl.AllowUserToAddRows = false;
            this.grv_ShopXfLl.AllowUserToDeleteRows = false;
            this.grv_ShopXfLl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grv_ShopXfLl.BackgroundColor = System.Drawing.Color.White;
            this.grv_ShopXfLl.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.llitem_Xl,
            this.Column1});
            this.grv_ShopXfLl.Location = new System.Drawing.Point(8, 74);
            this.grv_ShopXfLl.Name = "grv_ShopXfLl";
            this.grv_ShopXfLl.ReadOnly = true;
            this.grv_ShopXfLl.RowHeadersVisible = false;
            this.grv_ShopXfLl.Size = new System.Drawing.Size(840, 436);
            this.grv_ShopXfLl.TabIndex = 9;
            this.grv_ShopXfLl.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.grv_ShopXfLl_CellPainting);
            // 
            // llitem_Xl
            // 
            this.llitem_Xl.HeaderText = "综合来源";
            this.llitem_Xl.Name = "llitem_Xl";
            this.llitem_Xl.ReadOnly = true;
            this.llitem_Xl.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "细分来源";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column1.Width = 150;
            // 
            // panel_ShopXfTu
            // 
            this.panel_ShopXfTu.BackColor = System.Drawing.Color.White;
            this.panel_ShopXfTu.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_ShopXfTu.Controls.Add(this.rbtn_CxShopXfTuClose);
            this.panel_ShopXfTu.Controls.Add(this.web_ShopXfParLl);
            this.panel_ShopXfTu.Controls.Add(this.web_ShopXfChLl);
            this.panel_ShopXfTu.Location = new System.Drawing.Point(40, 70);
            this.panel_ShopXfTu.Name = "panel_ShopXfTu";
            this.panel_ShopXfTu.Size = new System.Drawing.Size(780, 420);
            this.panel_ShopXfTu.TabIndex = 10;
            this.panel_ShopXfTu.Visible = false;
            // 
            // rbtn_CxShopXfTuClose
            // 
            this.rbtn_CxShopXfTuClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rbtn_CxShopXfTuClose.Location = new System.Drawing.Point(700, 4);
            this.rbtn_CxShopXfTuClose.Name = "rbtn_CxShopXfTuClose";
            this.rbtn_CxShopXfTuClose.Size = new System.Drawing.Size(70, 24);
            this.rbtn_CxShopXfTuClose.TabIndex = 0;
            this.rbtn_CxShopXfTuClose.Text = "关 闭";
            this.rbtn_CxShopXfTuClose.Click += new System.EventHandler(this.rbtn_CxShopXfTuClose_Click);
            // 
            // web_ShopXfParLl
            // 
            this.web_ShopXfParLl.Location = new System.Drawing.Point(4, 32);
            this.web_ShopXfParLl.MinimumSize = new System.Drawing.Size(20, 20);
            this.web_ShopXfParLl.Name = "web_ShopXfParLl";
            this.web_ShopXfParLl.ScrollBarsEnabled = false;
            this.web_ShopXfParLl.Size = new System.Drawing.Size(770, 382);
            this.web_ShopXfParLl.TabIndex = 1;
            // 
            // web_ShopXfChLl
            // 
            this.web_ShopXfChLl.Location = new System.Drawing.Point(4, 32);
            this.web_ShopXfChLl.MinimumSize = new System.Drawing.Size(20, 20);
            this.web_ShopXfChLl.Name = "web_ShopXfChLl";
            this.web_ShopXfChLl.ScrollBarsEnabled = false;
            this.web_ShopXfChLl.Size = new System.Drawing.Size(770, 382);
            this.web_ShopXfChLl.TabIndex = 2;
            this.web_ShopXfChLl.Visible = false;
            // 
            // ShopLlfx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.radTabStrip10);
            this.Name = "ShopLlfx";
            this.Size = new System.Drawing.Size(860, 550);
            this.Load += new System.EventHandler(this.ShopLlfx_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grv_ShopLl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grv_ShopXfLl)).EndInit();
            this.panel_ShopXfTu.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
