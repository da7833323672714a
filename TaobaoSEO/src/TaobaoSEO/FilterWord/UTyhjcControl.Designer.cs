namespace TaobaoSEO.FilterWord
{
    partial class UTyhjcControl
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewColumn0 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewCheckBoxColumn gridViewColumn1 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewColumn2 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewColumn3 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewColumn4 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewColumn5 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewColumn6 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewColumn7 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewColumn8 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewColumn9 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewColumn10 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewColumn11 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewColumn12 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewColumn13 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewColumn14 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            this.radButton1 = new Telerik.WinControls.UI.RadButton();
            this.dgv_HjGjc = new Telerik.WinControls.UI.RadGridView();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.radTabStrip1 = new Telerik.WinControls.UI.RadTabStrip();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.radButton3 = new Telerik.WinControls.UI.RadButton();
            this.radButton4 = new Telerik.WinControls.UI.RadButton();
            this.radButton5 = new Telerik.WinControls.UI.RadButton();
            this.tabItem1 = new Telerik.WinControls.UI.TabItem();
            this.radButton2 = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.radButton1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_HjGjc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radButton3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton2)).BeginInit();
            this.SuspendLayout();
            // 
            // radButton1
            // 
            this.radButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.radButton1.Location = new System.Drawing.Point(91, 27);
            this.radButton1.Name = "radButton1";
            this.radButton1.Size = new System.Drawing.Size(120, 25);
            this.radButton1.TabIndex = 4;
            this.radButton1.Text = "保存到本地词库";
            ((Telerik.WinControls.Primitives.FillPrimitive)(this.radButton1.GetChildAt(0).GetChildAt(0))).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(225)))), ((int)(((byte)(252)))));
            ((Telerik.WinControls.Primitives.FillPrimitive)(this.radButton1.GetChildAt(0).GetChildAt(0))).BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(225)))), ((int)(((byte)(252)))));
            ((Telerik.WinControls.Primitives.FillPrimitive)(this.radButton1.GetChildAt(0).GetChildAt(0))).BackColor3 = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(225)))), ((int)(((byte)(252)))));
            ((Telerik.WinControls.Primitives.FillPrimitive)(this.radButton1.GetChildAt(0).GetChildAt(0))).BackColor4 = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(225)))), ((int)(((byte)(252)))));
            this.radButton1.Click += new System.EventHandler(this.radButton1_Click);
            // 
            // dgv_HjGjc
            // 
            this.dgv_HjGjc.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv_HjGjc.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(155)))), ((int)(((byte)(194)))), ((int)(((byte)(249)))));
            this.dgv_HjGjc.BorderDrawMode = ((Telerik.WinControls.Enumerations.BorderDrawModes)((Telerik.WinControls.Enumerations.BorderDrawModes.LeftBorder | Telerik.WinControls.Enumerations.BorderDrawModes.TopBorder)));
            this.dgv_HjGjc.BorderLeftColor = System.Drawing.Color.FromArgb(((int)(((byte)(155)))), ((int)(((byte)(194)))), ((int)(((byte)(249)))));
            this.dgv_HjGjc.BorderRightColor = System.Drawing.Color.FromArgb(((int)(((byte)(155)))), ((int)(((byte)(194)))), ((int)(((byte)(249)))));
            this.dgv_HjGjc.BorderTopColor = System.Drawing.Color.FromArgb(((int)(((byte)(155)))), ((int)(((byte)(194)))), ((int)(((byte)(249)))));
            this.dgv_HjGjc.EnableSorting = false;
            this.dgv_HjGjc.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.dgv_HjGjc.ForeColor = System.Drawing.Color.Black;
            this.dgv_HjGjc.Location = new System.Drawing.Point(0, 0);
            // 
            // 
            // 
            gridViewColumn0.HeaderText = "序列";
            gridViewColumn0.ReadOnly = true;
            gridViewColumn0.UniqueName = "column1";
            gridViewColumn0.Width = 40;
            gridViewColumn1.DataType = typeof(bool);
            gridViewColumn1.HeaderText = "选择";
            gridViewColumn1.UniqueName = "column2";
            gridViewColumn1.Width = 40;
            gridViewColumn2.HeaderText = "关键词";
            gridViewColumn2.UniqueName = "column3";
            gridViewColumn2.Width = 130;
            gridViewColumn3.HeaderText = "搜索人数";
            gridViewColumn3.ReadOnly = true;
            gridViewColumn3.UniqueName = "column4";
            gridViewColumn3.Width = 70;
            gridViewColumn4.HeaderText = "宝贝数量";
            gridViewColumn4.ReadOnly = true;
            gridViewColumn4.UniqueName = "column5";
            gridViewColumn4.Width = 70;
            gridViewColumn5.HeaderText = "平均成交";
            gridViewColumn5.ReadOnly = true;
            gridViewColumn5.UniqueName = "column6";
            gridViewColumn5.Width = 70;
            gridViewColumn6.HeaderText = "最高成交";
            gridViewColumn6.ReadOnly = true;
            gridViewColumn6.UniqueName = "column7";
            gridViewColumn6.Width = 70;
            gridViewColumn7.HeaderText = "最低成交";
            gridViewColumn7.ReadOnly = true;
            gridViewColumn7.UniqueName = "column8";
            gridViewColumn7.Width = 70;
            gridViewColumn8.HeaderText = "低估率";
            gridViewColumn8.ReadOnly = true;
            gridViewColumn8.UniqueName = "column9";
            gridViewColumn8.Width = 60;
            gridViewColumn9.HeaderText = "竞争度";
            gridViewColumn9.ReadOnly = true;
            gridViewColumn9.UniqueName = "column10";
            gridViewColumn9.Width = 60;
            gridViewColumn10.HeaderText = "豆腐块";
            gridViewColumn10.ReadOnly = true;
            gridViewColumn10.UniqueName = "column11";
            gridViewColumn10.Width = 60;
            gridViewColumn11.HeaderText = "优先类目";
            gridViewColumn11.ReadOnly = true;
            gridViewColumn11.UniqueName = "column12";
            gridViewColumn11.Width = 120;
            gridViewColumn12.HeaderText = "词库来源";
            gridViewColumn12.ReadOnly = true;
            gridViewColumn12.UniqueName = "column13";
            gridViewColumn12.Width = 70;
            gridViewColumn13.HeaderText = "备注";
            gridViewColumn13.ReadOnly = true;
            gridViewColumn13.UniqueName = "column14";
            gridViewColumn13.Width = 60;
            gridViewColumn14.HeaderText = "id";
            gridViewColumn14.ReadOnly = true;
            gridViewColumn14.UniqueName = "column15";
            gridViewColumn14.IsVisible = false;
            gridViewColumn14.Width = 40;
            this.dgv_HjGjc.MasterGridViewTemplate.Columns.Add(gridViewColumn0);
            this.dgv_HjGjc.MasterGridViewTemplate.Columns.Add(gridViewColumn1);
            this.dgv_HjGjc.MasterGridViewTemplate.Columns.Add(gridViewColumn2);
            this.dgv_HjGjc.MasterGridViewTemplate.Columns.Add(gridViewColumn3);
            this.dgv_HjGjc.MasterGridViewTemplate.Columns.Add(gridViewColumn4);
            this.dgv_HjGjc.MasterGridViewTemplate.Columns.Add(gridViewColumn5);
            this.dgv_HjGjc.MasterGridViewTemplate.Columns.Add(gridViewColumn6);
            this.dgv_HjGjc.MasterGridViewTemplate.Columns.Add(gridViewColumn7);
            this.dgv_HjGjc.MasterGridViewTemplate.Columns.Add(gridViewColumn8);
            this.dgv_HjGjc.MasterGridViewTemplate.Columns.Add(gridViewColumn9);
            this.dgv_HjGjc.MasterGridViewTemplate.Columns.Add(gridViewColumn10);
            this.dgv_HjGjc.MasterGridViewTemplate.Columns.Add(gridViewColumn11);
            this.dgv_HjGjc.MasterGridViewTemplate.Columns.Add(gridViewColumn12);
            this.dgv_HjGjc.MasterGridViewTemplate.Columns.Add(gridViewColumn13);
            this.dgv_HjGjc.MasterGridViewTemplate.Columns.Add(gridViewColumn14);
            this.dgv_HjGjc.MasterGridViewTemplate.ShowRowHeaderColumn = false;
            this.dgv_HjGjc.Name = "dgv_HjGjc";
            // 
            // 
            // 
            this.dgv_HjGjc.RootElement.AccessibleRole = System.Windows.Forms.AccessibleRole.Table;
            this.dgv_HjGjc.ShowGroupPanel = false;
            this.dgv_HjGjc.Size = new System.Drawing.Size(1048, 470);
            this.dgv_HjGjc.TabIndex = 10;
            this.dgv_HjGjc.Text = "radGridView1";
            this.dgv_HjGjc.CustomSorting += new Telerik.WinControls.UI.GridViewCustomSortingEventHandler(this.dgv_HjGjc_CustomSorting);
            this.dgv_HjGjc.CellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(this.dgv_HjGjc_CellFormatting);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox2.Image = global::TaobaoSEO.Properties.Resources.bg2;
            this.pictureBox2.Location = new System.Drawing.Point(0, 0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(1048, 470);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox2.TabIndex = 21;
            this.pictureBox2.TabStop = false;
            // 
            // radTabStrip1
            // 
            this.radTabStrip1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.radTabStrip1.CaseSensitive = false;
            this.radTabStrip1.CloseButtonAlignment = Telerik.WinControls.UI.StripViewButtonAlignment.Right;
            this.radTabStrip1.CloseButtonVisibility = Telerik.WinControls.UI.ButtonItemVisibility.Hidden;
            this.radTabStrip1.Font = new System.Drawing.Font("微软雅黑", 15F);
            this.radTabStrip1.GroupButtonOrientation = Telerik.WinControls.UI.GroupButtonOrientation.Splitter;
            this.radTabStrip1.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.tabItem1});
            this.radTabStrip1.Location = new System.Drawing.Point(0, 0);
            this.radTabStrip1.Name = "radTabStrip1";
            this.radTabStrip1.RightToLeft = false;
            this.radTabStrip1.ScrollButtonPosition = Telerik.WinControls.UI.TabScrollButtonPosition.NextToItems;
            this.radTabStrip1.ScrollerStretch = true;
            this.radTabStrip1.ShowOpenButton = false;
            this.radTabStrip1.Size = new System.Drawing.Size(1062, 56);
            this.radTabStrip1.StripAlignment = Telerik.WinControls.UI.TabstripAlignment.Left;
            this.radTabStrip1.StripButtons = Telerik.WinControls.UI.StripViewButtons.Close;
            this.radTabStrip1.TabIndex = 12;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.checkBox3);
            this.groupBox6.Controls.Add(this.checkBox2);
            this.groupBox6.Controls.Add(this.checkBox1);
            this.groupBox6.Controls.Add(this.radButton3);
            this.groupBox6.Controls.Add(this.radButton4);
            this.groupBox6.Controls.Add(this.radButton5);
            this.groupBox6.Controls.Add(this.radButton1);
            this.groupBox6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox6.Location = new System.Drawing.Point(0, 470);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(1048, 65);
            this.groupBox6.TabIndex = 11;
            this.groupBox6.TabStop = false;
            // 
            // checkBox3
            // 
            this.checkBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBox3.AutoSize = true;
            this.checkBox3.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.checkBox3.Location = new System.Drawing.Point(749, 31);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(155, 23);
            this.checkBox3.TabIndex = 16;
            this.checkBox3.Text = "选中未获取竞争参数";
            this.checkBox3.UseVisualStyleBackColor = true;
            this.checkBox3.CheckedChanged += new System.EventHandler(this.checkBox3_CheckedChanged);
            // 
            // checkBox2
            // 
            this.checkBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBox2.AutoSize = true;
            this.checkBox2.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.checkBox2.Location = new System.Drawing.Point(852, 14);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(50, 23);
            this.checkBox2.TabIndex = 12;
            this.checkBox2.Text = "反选";
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
            // 
            // checkBox1
            // 
            this.checkBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBox1.AutoSize = true;
            this.checkBox1.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.checkBox1.Location = new System.Drawing.Point(749, 12);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(70, 23);
            this.checkBox1.TabIndex = 11;
            this.checkBox1.Text = "全选/全不选";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // radButton3
            // 
            this.radButton3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.radButton3.Location = new System.Drawing.Point(612, 27);
            this.radButton3.Name = "radButton3";
            this.radButton3.Size = new System.Drawing.Size(120, 25);
            this.radButton3.TabIndex = 15;
            this.radButton3.Text = "删除选中行";
            ((Telerik.WinControls.Primitives.FillPrimitive)(this.radButton3.GetChildAt(0).GetChildAt(0))).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(162)))), ((int)(((byte)(221)))));
            ((Telerik.WinControls.Primitives.FillPrimitive)(this.radButton3.GetChildAt(0).GetChildAt(0))).BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(162)))), ((int)(((byte)(221)))));
            ((Telerik.WinControls.Primitives.FillPrimitive)(this.radButton3.GetChildAt(0).GetChildAt(0))).BackColor3 = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(162)))), ((int)(((byte)(221)))));
            ((Telerik.WinControls.Primitives.FillPrimitive)(this.radButton3.GetChildAt(0).GetChildAt(0))).BackColor4 = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(162)))), ((int)(((byte)(221)))));
            this.radButton3.Click += new System.EventHandler(this.radButton3_Click);
            // 
            // radButton4
            // 
            this.radButton4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.radButton4.Location = new System.Drawing.Point(4, 27);
            this.radButton4.Name = "radButton4";
            this.radButton4.Size = new System.Drawing.Size(82, 25);
            this.radButton4.TabIndex = 23;
            this.radButton4.Text = "刷新";
            ((Telerik.WinControls.Primitives.FillPrimitive)(this.radButton4.GetChildAt(0).GetChildAt(0))).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(225)))), ((int)(((byte)(252)))));
            ((Telerik.WinControls.Primitives.FillPrimitive)(this.radButton4.GetChildAt(0).GetChildAt(0))).BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(225)))), ((int)(((byte)(252)))));
            ((Telerik.WinControls.Primitives.FillPrimitive)(this.radButton4.GetChildAt(0).GetChildAt(0))).BackColor3 = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(225)))), ((int)(((byte)(252)))));
            ((Telerik.WinControls.Primitives.FillPrimitive)(this.radButton4.GetChildAt(0).GetChildAt(0))).BackColor4 = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(225)))), ((int)(((byte)(252)))));
            this.radButton4.Click += new System.EventHandler(this.radButton4_Click);
            // 
            // radButton5
            // 
            this.radButton5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.radButton5.Location = new System.Drawing.Point(493, 27);
            this.radButton5.Name = "radButton5";
            this.radButton5.Size = new System.Drawing.Size(120, 25);
            this.radButton5.TabIndex = 22;
            this.radButton5.Text = "导出CSV/TXT数据";
            ((Telerik.WinControls.Primitives.FillPrimitive)(this.radButton5.GetChildAt(0).GetChildAt(0))).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(225)))), ((int)(((byte)(252)))));
            ((Telerik.WinControls.Primitives.FillPrimitive)(this.radButton5.GetChildAt(0).GetChildAt(0))).BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(225)))), ((int)(((byte)(252)))));
            ((Telerik.WinControls.Primitives.FillPrimitive)(this.radButton5.GetChildAt(0).GetChildAt(0))).BackColor3 = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(225)))), ((int)(((byte)(252)))));
            ((Telerik.WinControls.Primitives.FillPrimitive)(this.radButton5.GetChildAt(0).GetChildAt(0))).BackColor4 = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(225)))), ((int)(((byte)(252)))));
            this.radButton5.Click += new System.EventHandler(this.radButton5_Click);
            // 
            // tabItem1
            // 
            this.tabItem1.Alignment = System.Drawing.ContentAlignment.MiddleRight;
            this.tabItem1.Font = new System.Drawing.Font("微软雅黑", 15F);
            this.tabItem1.IsSelected = true;
            this.tabItem1.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.tabItem1.Text = "关键词筛选";
            // 
            // radButton2
            // 
            this.radButton2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.radButton2.Location = new System.Drawing.Point(92, 497);
            this.radButton2.Name = "radButton2";
            this.radButton2.Size = new System.Drawing.Size(156, 25);
            this.radButton2.TabIndex = 14;
            this.radButton2.Text = "获取黄金参数";
            ((Telerik.WinControls.Primitives.FillPrimitive)(this.radButton2.GetChildAt(0).GetChildAt(0))).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(162)))), ((int)(((byte)(221)))));
            ((Telerik.WinControls.Primitives.FillPrimitive)(this.radButton2.GetChildAt(0).GetChildAt(0))).BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(162)))), ((int)(((byte)(221)))));
            ((Telerik.WinControls.Primitives.FillPrimitive)(this.radButton2.GetChildAt(0).GetChildAt(0))).BackColor3 = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(162)))), ((int)(((byte)(221)))));
            ((Telerik.WinControls.Primitives.FillPrimitive)(this.radButton2.GetChildAt(0).GetChildAt(0))).BackColor4 = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(162)))), ((int)(((byte)(221)))));
            this.radButton2.Click += new System.EventHandler(this.radButton2_Click);
            // 
            // UTyhjcControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgv_HjGjc);
            this.Controls.Add(this.radButton2);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.radTabStrip1);
            this.Controls.Add(this.groupBox6);
            this.DoubleBuffered = true;
            this.Name = "UTyhjcControl";
            this.Size = new System.Drawing.Size(1062, 560);
            this.Load += new System.EventHandler(this.UTyhjcControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.radButton1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_HjGjc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radButton3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Telerik.WinControls.UI.RadButton radButton1;
        private Telerik.WinControls.UI.RadGridView dgv_HjGjc;
        private Telerik.WinControls.UI.RadTabStrip radTabStrip1;
        private Telerik.WinControls.UI.TabItem tabItem1;
        private Telerik.WinControls.UI.RadButton radButton2;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.CheckBox checkBox1;
        private Telerik.WinControls.UI.RadButton radButton3;
        private Telerik.WinControls.UI.RadButton radButton4;
        private Telerik.WinControls.UI.RadButton radButton5;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.CheckBox checkBox3;

    }
}
