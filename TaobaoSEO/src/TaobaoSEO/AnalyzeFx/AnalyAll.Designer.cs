namespace TaobaoSEO.AnalyzeFx
{
    partial class AnalyAll
    {
        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn2 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn3 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn4 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn5 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn8 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn9 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn10 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            this.radTabStrip10 = new Telerik.WinControls.UI.RadTabStrip();
            this.tabItem1 = new Telerik.WinControls.UI.TabItem();
            this.lb_time = new System.Windows.Forms.Label();
            this.panel_XfTu = new System.Windows.Forms.Panel();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.rbtn_ItemGjcClose = new Telerik.WinControls.UI.RadButton();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.grv5 = new Telerik.WinControls.UI.RadGridView();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.rbtn_CxLlbh = new Telerik.WinControls.UI.RadButton();
            this.rdb_6 = new System.Windows.Forms.RadioButton();
            this.rdb_5 = new System.Windows.Forms.RadioButton();
            this.rdb_2 = new System.Windows.Forms.RadioButton();
            this.rdb_3 = new System.Windows.Forms.RadioButton();
            this.rdb_4 = new System.Windows.Forms.RadioButton();
            this.rdb_1 = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.grv1 = new Telerik.WinControls.UI.RadGridView();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.grv2 = new Telerik.WinControls.UI.RadGridView();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.grv3 = new Telerik.WinControls.UI.RadGridView();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.grv4 = new Telerik.WinControls.UI.RadGridView();
            this.txt_ShopLljx = new Telerik.WinControls.UI.RadLabel();
            this.lb_1 = new System.Windows.Forms.Label();
            this.lb_2 = new System.Windows.Forms.Label();
            this.lb_3 = new System.Windows.Forms.Label();
            this.lb_4 = new System.Windows.Forms.Label();
            this.lb_5 = new System.Windows.Forms.Label();
            this.lb_6 = new System.Windows.Forms.Label();
            this.groupBox6.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grv1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grv1.MasterGridViewTemplate)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grv2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grv2.MasterGridViewTemplate)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grv3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grv3.MasterGridViewTemplate)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grv4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grv4.MasterGridViewTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_ShopLljx)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtn_CxLlbh)).BeginInit();
            this.panel_XfTu.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grv5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grv5.MasterGridViewTemplate)).BeginInit();
            this.SuspendLayout();
            // 
            // radTabStrip10
            // 
            this.radTabStrip10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radTabStrip10.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.tabItem1});
            this.radTabStrip10.Location = new System.Drawing.Point(0, 0);
            this.radTabStrip10.Name = "radTabStrip10";
            this.radTabStrip10.Size = new System.Drawing.Size(870, 585);
            this.radTabStrip10.TabIndex = 0;
            // 
            // tabItem1
            // 
            this.tabItem1.Name = "tabItem1";
            this.tabItem1.Text = "分析总表";
            this.tabItem1.ContentPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(239)))), ((int)(((byte)(249)))));
            this.tabItem1.ContentPanel.Controls.Add(this.panel_XfTu);
            this.tabItem1.ContentPanel.Controls.Add(this.lb_time);
            this.tabItem1.ContentPanel.Controls.Add(this.lb_6);
            this.tabItem1.ContentPanel.Controls.Add(this.lb_5);
            this.tabItem1.ContentPanel.Controls.Add(this.lb_4);
            this.tabItem1.ContentPanel.Controls.Add(this.lb_3);
            this.tabItem1.ContentPanel.Controls.Add(this.lb_2);
            this.tabItem1.ContentPanel.Controls.Add(this.lb_1);
            this.tabItem1.ContentPanel.Controls.Add(this.txt_ShopLljx);
            this.tabItem1.ContentPanel.Controls.Add(this.groupBox4);
            this.tabItem1.ContentPanel.Controls.Add(this.groupBox3);
            this.tabItem1.ContentPanel.Controls.Add(this.groupBox2);
            this.tabItem1.ContentPanel.Controls.Add(this.groupBox1);
            this.tabItem1.ContentPanel.Controls.Add(this.groupBox6);
            // 
            // lb_time
            // 
            this.lb_time.AutoSize = true;
            this.lb_time.Location = new System.Drawing.Point(651, 99);
            this.lb_time.Name = "lb_time";
            this.lb_time.Size = new System.Drawing.Size(0, 12);
            this.lb_time.TabIndex = 34;
            this.lb_time.Visible = false;
            // 
            // panel_XfTu
            // 
            this.panel_XfTu.BackColor = System.Drawing.Color.White;
            this.panel_XfTu.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_XfTu.Controls.Add(this.radLabel2);
            this.panel_XfTu.Controls.Add(this.rbtn_ItemGjcClose);
            this.panel_XfTu.Controls.Add(this.groupBox5);
            this.panel_XfTu.Location = new System.Drawing.Point(200, 150);
            this.panel_XfTu.Name = "panel_XfTu";
            this.panel_XfTu.Size = new System.Drawing.Size(460, 260);
            this.panel_XfTu.TabIndex = 35;
            this.panel_XfTu.Visible = false;
            this.panel_XfTu.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_XfTu_MouseDown);
            // 
            // radLabel2
            // 
            this.radLabel2.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.radLabel2.Location = new System.Drawing.Point(8, 8);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new System.Drawing.Size(300, 22);
            this.radLabel2.TabIndex = 0;
            this.radLabel2.Text = "宝贝流量关键词变化TOP5";
            // 
            // rbtn_ItemGjcClose
            // 
            this.rbtn_ItemGjcClose.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.rbtn_ItemGjcClose.Location = new System.Drawing.Point(370, 5);
            this.rbtn_ItemGjcClose.Name = "rbtn_ItemGjcClose";
            this.rbtn_ItemGjcClose.Size = new System.Drawing.Size(80, 26);
            this.rbtn_ItemGjcClose.TabIndex = 1;
            this.rbtn_ItemGjcClose.Text = "关 闭";
            this.rbtn_ItemGjcClose.Click += new System.EventHandler(this.rbtn_ItemGjcClose_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.grv5);
            this.groupBox5.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.groupBox5.Location = new System.Drawing.Point(5, 36);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(448, 216);
            this.groupBox5.TabIndex = 2;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "流量关键词深度分析";
            // 
            // grv5
            // 
            this.grv5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grv5.Location = new System.Drawing.Point(3, 22);
            this.grv5.MasterGridViewTemplate.AutoExpandGroups = true;
            gridViewTextBoxColumn10.HeaderText = "关键词流量变化TOP5";
            gridViewTextBoxColumn10.ReadOnly = true;
            gridViewTextBoxColumn10.UniqueName = "column1";
            gridViewTextBoxColumn10.Width = 400;
            this.grv5.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn10);
            this.grv5.Name = "grv5";
            this.grv5.Size = new System.Drawing.Size(442, 191);
            this.grv5.TabIndex = 0;
            // 
            // groupBox6
            // 
            this.groupBox6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox6.Controls.Add(this.rbtn_CxLlbh);
            this.groupBox6.Controls.Add(this.rdb_6);
            this.groupBox6.Controls.Add(this.rdb_5);
            this.groupBox6.Controls.Add(this.rdb_2);
            this.groupBox6.Controls.Add(this.rdb_3);
            this.groupBox6.Controls.Add(this.rdb_4);
            this.groupBox6.Controls.Add(this.rdb_1);
            this.groupBox6.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.groupBox6.Location = new System.Drawing.Point(3, 3);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(851, 83);
            this.groupBox6.TabIndex = 23;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "选择查询日期";
            // 
            // rbtn_CxLlbh
            // 
            this.rbtn_CxLlbh.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbtn_CxLlbh.Location = new System.Drawing.Point(512, 45);
            this.rbtn_CxLlbh.Name = "rbtn_CxLlbh";
            this.rbtn_CxLlbh.Size = new System.Drawing.Size(130, 30);
            this.rbtn_CxLlbh.TabIndex = 63;
            this.rbtn_CxLlbh.Text = "分析流量变化";
            this.rbtn_CxLlbh.Click += new System.EventHandler(this.rbtn_CxLlbh_Click);
            // 
            // rdb_6
            // 
            this.rdb_6.AutoSize = true;
            this.rdb_6.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.rdb_6.Location = new System.Drawing.Point(334, 51);
            this.rdb_6.Name = "rdb_6";
            this.rdb_6.Size = new System.Drawing.Size(156, 24);
            this.rdb_6.TabIndex = 61;
            this.rdb_6.TabStop = true;
            this.rdb_6.Text = "11月1号VS10月31号";
            this.rdb_6.UseVisualStyleBackColor = true;
            // 
            // rdb_5
            // 
            this.rdb_5.AutoSize = true;
            this.rdb_5.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.rdb_5.Location = new System.Drawing.Point(334, 23);
            this.rdb_5.Name = "rdb_5";
            this.rdb_5.Size = new System.Drawing.Size(156, 24);
            this.rdb_5.TabIndex = 60;
            this.rdb_5.TabStop = true;
            this.rdb_5.Text = "11月1号VS10月31号";
            this.rdb_5.UseVisualStyleBackColor = true;
            // 
            // rdb_2
            // 
            this.rdb_2.AutoSize = true;
            this.rdb_2.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.rdb_2.Location = new System.Drawing.Point(14, 51);
            this.rdb_2.Name = "rdb_2";
            this.rdb_2.Size = new System.Drawing.Size(148, 24);
            this.rdb_2.TabIndex = 59;
            this.rdb_2.TabStop = true;
            this.rdb_2.Text = "11月4号VS11月3号";
            this.rdb_2.UseVisualStyleBackColor = true;
            // 
            // rdb_3
            // 
            this.rdb_3.AutoSize = true;
            this.rdb_3.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.rdb_3.Location = new System.Drawing.Point(174, 23);
            this.rdb_3.Name = "rdb_3";
            this.rdb_3.Size = new System.Drawing.Size(148, 24);
            this.rdb_3.TabIndex = 58;
            this.rdb_3.TabStop = true;
            this.rdb_3.Text = "11月3号VS11月2号";
            this.rdb_3.UseVisualStyleBackColor = true;
            // 
            // rdb_4
            // 
            this.rdb_4.AutoSize = true;
            this.rdb_4.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.rdb_4.Location = new System.Drawing.Point(174, 51);
            this.rdb_4.Name = "rdb_4";
            this.rdb_4.Size = new System.Drawing.Size(148, 24);
            this.rdb_4.TabIndex = 57;
            this.rdb_4.TabStop = true;
            this.rdb_4.Text = "11月2号VS11月1号";
            this.rdb_4.UseVisualStyleBackColor = true;
            // 
            // rdb_1
            // 
            this.rdb_1.AutoSize = true;
            this.rdb_1.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.rdb_1.Location = new System.Drawing.Point(14, 23);
            this.rdb_1.Name = "rdb_1";
            this.rdb_1.Size = new System.Drawing.Size(148, 24);
            this.rdb_1.TabIndex = 56;
            this.rdb_1.TabStop = true;
            this.rdb_1.Tag = "";
            this.rdb_1.Text = "11月5号VS11月4号";
            this.rdb_1.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox1.Controls.Add(this.grv1);
            this.groupBox1.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.groupBox1.Location = new System.Drawing.Point(3, 115);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(317, 262);
            this.groupBox1.TabIndex = 24;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "一、店铺流量源增加TOP3";
            // 
            // grv1
            // 
            this.grv1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grv1.Location = new System.Drawing.Point(3, 22);
            // 
            // 
            // 
            this.grv1.MasterGridViewTemplate.AutoExpandGroups = true;
            gridViewTextBoxColumn1.CustomDataOperation = Telerik.WinControls.UI.CustomDataOperation.Sorting;
            gridViewTextBoxColumn1.HeaderText = "流量来源变化";
            gridViewTextBoxColumn1.ReadOnly = true;
            gridViewTextBoxColumn1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn1.UniqueName = "column1";
            gridViewTextBoxColumn1.Width = 250;
            this.grv1.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn1);
            this.grv1.Name = "grv1";
            this.grv1.Size = new System.Drawing.Size(311, 237);
            this.grv1.TabIndex = 14;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.grv2);
            this.groupBox2.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.groupBox2.Location = new System.Drawing.Point(326, 115);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(531, 262);
            this.groupBox2.TabIndex = 25;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "二、宝贝流量增加TOP3";
            // 
            // grv2
            // 
            this.grv2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grv2.Location = new System.Drawing.Point(3, 22);
            // 
            // 
            // 
            this.grv2.MasterGridViewTemplate.AutoExpandGroups = true;
            gridViewTextBoxColumn2.HeaderText = "宝贝信息";
            gridViewTextBoxColumn2.ReadOnly = true;
            gridViewTextBoxColumn2.UniqueName = "column3";
            gridViewTextBoxColumn2.Width = 200;
            gridViewTextBoxColumn3.HeaderText = "宝贝ID";
            gridViewTextBoxColumn3.ReadOnly = true;
            gridViewTextBoxColumn3.UniqueName = "column2";
            gridViewTextBoxColumn3.Width = 90;
            gridViewTextBoxColumn4.HeaderText = "流量来源变化TOP3";
            gridViewTextBoxColumn4.ReadOnly = true;
            gridViewTextBoxColumn4.UniqueName = "column1";
            gridViewTextBoxColumn4.Width = 250;
            gridViewTextBoxColumn5.HeaderText = "深度分析";
            gridViewTextBoxColumn5.ReadOnly = true;
            gridViewTextBoxColumn5.UniqueName = "column4";
            gridViewTextBoxColumn5.Width = 120;
            this.grv2.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn2);
            this.grv2.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn3);
            this.grv2.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn4);
            this.grv2.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn5);
            this.grv2.Name = "grv2";
            this.grv2.Size = new System.Drawing.Size(525, 237);
            this.grv2.TabIndex = 13;
            this.grv2.CellClick += new Telerik.WinControls.UI.GridViewCellEventHandler(this.grv2_CellClick);
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.grv3);
            this.groupBox3.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.groupBox3.Location = new System.Drawing.Point(3, 383);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(373, 162);
            this.groupBox3.TabIndex = 26;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "三、关键词流量增加TOP10";
            // 
            // grv3
            // 
            this.grv3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grv3.Location = new System.Drawing.Point(3, 22);
            // 
            // 
            // 
            this.grv3.MasterGridViewTemplate.AutoExpandGroups = true;
            gridViewTextBoxColumn8.CustomDataOperation = Telerik.WinControls.UI.CustomDataOperation.Sorting;
            gridViewTextBoxColumn8.HeaderText = "关键词流量变化TOP10";
            gridViewTextBoxColumn8.ReadOnly = true;
            gridViewTextBoxColumn8.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn8.UniqueName = "column1";
            gridViewTextBoxColumn8.Width = 300;
            this.grv3.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn8);
            this.grv3.Name = "grv3";
            this.grv3.Size = new System.Drawing.Size(367, 137);
            this.grv3.TabIndex = 14;
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox4.Controls.Add(this.grv4);
            this.groupBox4.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.groupBox4.Location = new System.Drawing.Point(382, 383);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(475, 162);
            this.groupBox4.TabIndex = 26;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "四、地区流量增加TOP5";
            // 
            // grv4
            // 
            this.grv4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grv4.Location = new System.Drawing.Point(3, 22);
            // 
            // 
            // 
            this.grv4.MasterGridViewTemplate.AutoExpandGroups = true;
            gridViewTextBoxColumn9.CustomDataOperation = Telerik.WinControls.UI.CustomDataOperation.Sorting;
            gridViewTextBoxColumn9.HeaderText = "地区流量变化TOP5";
            gridViewTextBoxColumn9.ReadOnly = true;
            gridViewTextBoxColumn9.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn9.UniqueName = "column1";
            gridViewTextBoxColumn9.Width = 350;
            this.grv4.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn9);
            this.grv4.Name = "grv4";
            this.grv4.Size = new System.Drawing.Size(469, 137);
            this.grv4.TabIndex = 14;
            // 
            // txt_ShopLljx
            // 
            this.txt_ShopLljx.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_ShopLljx.ForeColor = System.Drawing.Color.Red;
            this.txt_ShopLljx.Location = new System.Drawing.Point(9, 92);
            this.txt_ShopLljx.Name = "txt_ShopLljx";
            // 
            // 
            // 
            this.txt_ShopLljx.RootElement.ForeColor = System.Drawing.Color.Red;
            this.txt_ShopLljx.Size = new System.Drawing.Size(367, 22);
            this.txt_ShopLljx.TabIndex = 27;
            this.txt_ShopLljx.Text = "";
            // 
            // lb_1
            // 
            this.lb_1.AutoSize = true;
            this.lb_1.Location = new System.Drawing.Point(369, 99);
            this.lb_1.Name = "lb_1";
            this.lb_1.Size = new System.Drawing.Size(41, 12);
            this.lb_1.TabIndex = 28;
            this.lb_1.Text = "label1";
            this.lb_1.Visible = false;
            // 
            // lb_2
            // 
            this.lb_2.AutoSize = true;
            this.lb_2.Location = new System.Drawing.Point(416, 99);
            this.lb_2.Name = "lb_2";
            this.lb_2.Size = new System.Drawing.Size(41, 12);
            this.lb_2.TabIndex = 29;
            this.lb_2.Text = "label2";
            this.lb_2.Visible = false;
            // 
            // lb_3
            // 
            this.lb_3.AutoSize = true;
            this.lb_3.Location = new System.Drawing.Point(463, 99);
            this.lb_3.Name = "lb_3";
            this.lb_3.Size = new System.Drawing.Size(41, 12);
            this.lb_3.TabIndex = 30;
            this.lb_3.Text = "label3";
            this.lb_3.Visible = false;
            // 
            // lb_4
            // 
            this.lb_4.AutoSize = true;
            this.lb_4.Location = new System.Drawing.Point(510, 99);
            this.lb_4.Name = "lb_4";
            this.lb_4.Size = new System.Drawing.Size(41, 12);
            this.lb_4.TabIndex = 31;
            this.lb_4.Text = "label4";
            this.lb_4.Visible = false;
            // 
            // lb_5
            // 
            this.lb_5.AutoSize = true;
            this.lb_5.Location = new System.Drawing.Point(557, 99);
            this.lb_5.Name = "lb_5";
            this.lb_5.Size = new System.Drawing.Size(41, 12);
            this.lb_5.TabIndex = 32;
            this.lb_5.Text = "label5";
            this.lb_5.Visible = false;
            // 
            // lb_6
            // 
            this.lb_6.AutoSize = true;
            this.lb_6.Location = new System.Drawing.Point(604, 99);
            this.lb_6.Name = "lb_6";
            this.lb_6.Size = new System.Drawing.Size(41, 12);
            this.lb_6.TabIndex = 33;
            this.lb_6.Text = "label6";
            this.lb_6.Visible = false;
            // 
            // AnalyAll
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.radTabStrip10);
            this.Name = "AnalyAll";
            this.Size = new System.Drawing.Size(870, 585);
            this.Load += new System.EventHandler(this.AnalyAll_Load);
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grv1.MasterGridViewTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grv1)).EndInit();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grv2.MasterGridViewTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grv2)).EndInit();
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grv3.MasterGridViewTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grv3)).EndInit();
            this.groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grv4.MasterGridViewTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grv4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_ShopLljx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtn_CxLlbh)).EndInit();
            this.groupBox5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grv5.MasterGridViewTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grv5)).EndInit();
            this.panel_XfTu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
