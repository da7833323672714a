namespace TaobaoSEO.FilterWord
{
    partial class ULMCommonControl
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblUserName = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblNum = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radButton1 = new Telerik.WinControls.UI.RadButton();
            this.radButton2 = new Telerik.WinControls.UI.RadButton();
            this.radButton3 = new Telerik.WinControls.UI.RadButton();
            this.radButton4 = new Telerik.WinControls.UI.RadButton();
            this.radButton5 = new Telerik.WinControls.UI.RadButton();
            this.radButton6 = new Telerik.WinControls.UI.RadButton();
            this.radSplitButton1 = new Telerik.WinControls.UI.RadSplitButton();
            this.radMenuItem1 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem2 = new Telerik.WinControls.UI.RadMenuItem();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.radTabStrip1 = new Telerik.WinControls.UI.RadTabStrip();
            this.tabItem1 = new Telerik.WinControls.UI.TabItem();
            this.tabItem2 = new Telerik.WinControls.UI.TabItem();
            this.dgv = new Telerik.WinControls.UI.RadGridView();
            this.dgv_HjGjc = new Telerik.WinControls.UI.RadGridView();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            Telerik.WinControls.UI.GridViewTextBoxColumn dgvColumn0 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewCheckBoxColumn dgvColumn1 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn dgvColumn2 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn dgvColumn3 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn dgvColumn4 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn dgvColumn5 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn dgvColumn6 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn dgvColumn7 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn dgvColumn8 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn dgvColumn9 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn dgvColumn10 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn dgvColumn11 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn hjColumn0 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewCheckBoxColumn hjColumn1 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn hjColumn2 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn hjColumn3 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn hjColumn4 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn hjColumn5 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn hjColumn6 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn hjColumn7 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn hjColumn8 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn hjColumn9 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn hjColumn10 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn hjColumn11 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn hjColumn12 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn hjColumn13 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn hjColumn14 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.radButton1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSplitButton1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_HjGjc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.lblUserName);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.lblNum);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Location = new System.Drawing.Point(3, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(230, 210);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "类目词库";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label1.Location = new System.Drawing.Point(10, 22);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "用户：";
            // 
            // lblUserName
            // 
            this.lblUserName.AutoSize = true;
            this.lblUserName.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lblUserName.Location = new System.Drawing.Point(60, 22);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.TabIndex = 1;
            this.lblUserName.Text = "";
            this.lblUserName.ForeColor = System.Drawing.Color.Blue;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label2.Location = new System.Drawing.Point(10, 46);
            this.label2.Name = "label2";
            this.label2.TabIndex = 2;
            this.label2.Text = "词库词数：";
            // 
            // lblNum
            // 
            this.lblNum.AutoSize = true;
            this.lblNum.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lblNum.Location = new System.Drawing.Point(80, 46);
            this.lblNum.Name = "lblNum";
            this.lblNum.TabIndex = 3;
            this.lblNum.Text = "0个";
            this.lblNum.ForeColor = System.Drawing.Color.Red;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label3.Location = new System.Drawing.Point(10, 76);
            this.label3.Name = "label3";
            this.label3.TabIndex = 4;
            this.label3.Text = "使用说明：";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label5.Location = new System.Drawing.Point(10, 98);
            this.label5.Name = "label5";
            this.label5.TabIndex = 5;
            this.label5.Text = "1、选择类目和时间，获取关键词；";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label7.Location = new System.Drawing.Point(10, 120);
            this.label7.Name = "label7";
            this.label7.TabIndex = 6;
            this.label7.Text = "2、勾选关键词保存到本地词库；";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label8.Location = new System.Drawing.Point(10, 142);
            this.label8.Name = "label8";
            this.label8.TabIndex = 7;
            this.label8.Text = "3、在本地词库获取黄金参数；";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label9.Location = new System.Drawing.Point(10, 164);
            this.label9.Name = "label9";
            this.label9.TabIndex = 8;
            this.label9.Text = "4、获取优先类目；";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label10.Location = new System.Drawing.Point(10, 186);
            this.label10.Name = "label10";
            this.label10.TabIndex = 9;
            this.label10.Text = "5、导入到宝贝词库。";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Location = new System.Drawing.Point(240, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(810, 75);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "选择类目";
            // 
            // radButton1
            // 
            this.radButton1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.radButton1.Location = new System.Drawing.Point(20, 220);
            this.radButton1.Name = "radButton1";
            this.radButton1.Size = new System.Drawing.Size(95, 25);
            this.radButton1.TabIndex = 2;
            this.radButton1.Text = "获取关键词";
            this.radButton1.Click += new System.EventHandler(this.radButton1_Click);
            // 
            // radButton4
            // 
            this.radButton4.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.radButton4.Location = new System.Drawing.Point(120, 220);
            this.radButton4.Name = "radButton4";
            this.radButton4.Size = new System.Drawing.Size(110, 25);
            this.radButton4.TabIndex = 3;
            this.radButton4.Text = "将选中保存到本地";
            this.radButton4.Click += new System.EventHandler(this.radButton4_Click);
            // 
            // radButton6
            // 
            this.radButton6.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.radButton6.Location = new System.Drawing.Point(20, 220);
            this.radButton6.Name = "radButton6";
            this.radButton6.Size = new System.Drawing.Size(95, 25);
            this.radButton6.TabIndex = 4;
            this.radButton6.Text = "刷新本地词库";
            this.radButton6.Visible = false;
            this.radButton6.Click += new System.EventHandler(this.radButton6_Click);
            // 
            // radButton5
            // 
            this.radButton5.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.radButton5.Location = new System.Drawing.Point(120, 220);
            this.radButton5.Name = "radButton5";
            this.radButton5.Size = new System.Drawing.Size(110, 25);
            this.radButton5.TabIndex = 5;
            this.radButton5.Text = "获取黄金参数并保存";
            this.radButton5.Visible = false;
            this.radButton5.Click += new System.EventHandler(this.radButton5_Click);
            // 
            // radButton2
            // 
            this.radButton2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.radButton2.Location = new System.Drawing.Point(20, 250);
            this.radButton2.Name = "radButton2";
            this.radButton2.Size = new System.Drawing.Size(95, 25);
            this.radButton2.TabIndex = 6;
            this.radButton2.Text = "获取优先类目";
            this.radButton2.Visible = false;
            this.radButton2.Click += new System.EventHandler(this.radButton2_Click);
            // 
            // radButton3
            // 
            this.radButton3.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.radButton3.Location = new System.Drawing.Point(120, 250);
            this.radButton3.Name = "radButton3";
            this.radButton3.Size = new System.Drawing.Size(110, 25);
            this.radButton3.TabIndex = 7;
            this.radButton3.Text = "删除选中项";
            this.radButton3.Visible = false;
            this.radButton3.Click += new System.EventHandler(this.radButton3_Click);
            // 
            // radSplitButton1
            // 
            this.radSplitButton1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.radSplitButton1.Items.Add(this.radMenuItem1);
            this.radSplitButton1.Items.Add(this.radMenuItem2);
            this.radSplitButton1.Location = new System.Drawing.Point(20, 280);
            this.radSplitButton1.Name = "radSplitButton1";
            this.radSplitButton1.Size = new System.Drawing.Size(210, 25);
            this.radSplitButton1.TabIndex = 8;
            this.radSplitButton1.Text = "导出/导入到宝贝词库";
            this.radSplitButton1.Visible = false;
            this.radSplitButton1.Click += new System.EventHandler(this.radSplitButton1_Click);
            // 
            // radMenuItem1
            // 
            this.radMenuItem1.Name = "radMenuItem1";
            this.radMenuItem1.Text = "导出CSV/TXT数据";
            this.radMenuItem1.Click += new System.EventHandler(this.radMenuItem1_Click);
            // 
            // radMenuItem2
            // 
            this.radMenuItem2.Name = "radMenuItem2";
            this.radMenuItem2.Text = "导入到宝贝词库";
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.checkBox1.Location = new System.Drawing.Point(20, 315);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.TabIndex = 9;
            this.checkBox1.Text = "全选/全不选";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.checkBox2.Location = new System.Drawing.Point(130, 315);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.TabIndex = 10;
            this.checkBox2.Text = "反选";
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
            dgvColumn0.HeaderText = "序号";
            dgvColumn0.ReadOnly = true;
            dgvColumn0.UniqueName = "column1";
            dgvColumn0.Width = 40;
            dgvColumn1.DataType = typeof(bool);
            dgvColumn1.HeaderText = "选择";
            dgvColumn1.UniqueName = "column2";
            dgvColumn1.Width = 40;
            dgvColumn2.HeaderText = "关键词";
            dgvColumn2.UniqueName = "column3";
            dgvColumn2.Width = 130;
            dgvColumn3.HeaderText = "搜索人数";
            dgvColumn3.ReadOnly = true;
            dgvColumn3.UniqueName = "column4";
            dgvColumn3.Width = 70;
            dgvColumn4.HeaderText = "搜索次数";
            dgvColumn4.ReadOnly = true;
            dgvColumn4.UniqueName = "column5";
            dgvColumn4.Width = 70;
            dgvColumn5.HeaderText = "点击次数";
            dgvColumn5.ReadOnly = true;
            dgvColumn5.UniqueName = "column6";
            dgvColumn5.Width = 70;
            dgvColumn6.HeaderText = "商城点击比";
            dgvColumn6.ReadOnly = true;
            dgvColumn6.UniqueName = "column7";
            dgvColumn6.Width = 70;
            dgvColumn7.HeaderText = "点击率";
            dgvColumn7.ReadOnly = true;
            dgvColumn7.UniqueName = "column8";
            dgvColumn7.Width = 60;
            dgvColumn8.HeaderText = "转化率";
            dgvColumn8.ReadOnly = true;
            dgvColumn8.UniqueName = "column9";
            dgvColumn8.Width = 60;
            dgvColumn9.HeaderText = "成交笔数";
            dgvColumn9.ReadOnly = true;
            dgvColumn9.UniqueName = "column10";
            dgvColumn9.Width = 60;
            dgvColumn10.HeaderText = "直通车";
            dgvColumn10.ReadOnly = true;
            dgvColumn10.UniqueName = "column11";
            dgvColumn10.Width = 60;
            dgvColumn11.HeaderText = "id";
            dgvColumn11.ReadOnly = true;
            dgvColumn11.UniqueName = "column12";
            dgvColumn11.IsVisible = false;
            dgvColumn11.Width = 40;
            // 
            // dgv
            // 
            this.dgv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv.EnableSorting = true;
            this.dgv.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dgv.MasterGridViewTemplate.ShowRowHeaderColumn = false;
            this.dgv.Name = "dgv";
            this.dgv.ShowGroupPanel = false;
            this.dgv.TabIndex = 0;
            this.dgv.MasterGridViewTemplate.Columns.Add(dgvColumn0);
            this.dgv.MasterGridViewTemplate.Columns.Add(dgvColumn1);
            this.dgv.MasterGridViewTemplate.Columns.Add(dgvColumn2);
            this.dgv.MasterGridViewTemplate.Columns.Add(dgvColumn3);
            this.dgv.MasterGridViewTemplate.Columns.Add(dgvColumn4);
            this.dgv.MasterGridViewTemplate.Columns.Add(dgvColumn5);
            this.dgv.MasterGridViewTemplate.Columns.Add(dgvColumn6);
            this.dgv.MasterGridViewTemplate.Columns.Add(dgvColumn7);
            this.dgv.MasterGridViewTemplate.Columns.Add(dgvColumn8);
            this.dgv.MasterGridViewTemplate.Columns.Add(dgvColumn9);
            this.dgv.MasterGridViewTemplate.Columns.Add(dgvColumn10);
            this.dgv.MasterGridViewTemplate.Columns.Add(dgvColumn11);
            hjColumn0.HeaderText = "序列";
            hjColumn0.ReadOnly = true;
            hjColumn0.UniqueName = "column1";
            hjColumn0.Width = 40;
            hjColumn1.DataType = typeof(bool);
            hjColumn1.HeaderText = "选择";
            hjColumn1.UniqueName = "column2";
            hjColumn1.Width = 40;
            hjColumn2.HeaderText = "关键词";
            hjColumn2.UniqueName = "column3";
            hjColumn2.Width = 130;
            hjColumn3.HeaderText = "搜索人数";
            hjColumn3.ReadOnly = true;
            hjColumn3.UniqueName = "column4";
            hjColumn3.Width = 70;
            hjColumn4.HeaderText = "宝贝数量";
            hjColumn4.ReadOnly = true;
            hjColumn4.UniqueName = "column5";
            hjColumn4.Width = 70;
            hjColumn5.HeaderText = "平均成交";
            hjColumn5.ReadOnly = true;
            hjColumn5.UniqueName = "column6";
            hjColumn5.Width = 70;
            hjColumn6.HeaderText = "最高成交";
            hjColumn6.ReadOnly = true;
            hjColumn6.UniqueName = "column7";
            hjColumn6.Width = 70;
            hjColumn7.HeaderText = "最低成交";
            hjColumn7.ReadOnly = true;
            hjColumn7.UniqueName = "column8";
            hjColumn7.Width = 70;
            hjColumn8.HeaderText = "低估率";
            hjColumn8.ReadOnly = true;
            hjColumn8.UniqueName = "column9";
            hjColumn8.Width = 60;
            hjColumn9.HeaderText = "竞争度";
            hjColumn9.ReadOnly = true;
            hjColumn9.UniqueName = "column10";
            hjColumn9.Width = 60;
            hjColumn10.HeaderText = "优先类目";
            hjColumn10.ReadOnly = true;
            hjColumn10.UniqueName = "column11";
            hjColumn10.Width = 120;
            hjColumn11.HeaderText = "扩展";
            hjColumn11.ReadOnly = true;
            hjColumn11.UniqueName = "column12";
            hjColumn11.IsVisible = false;
            hjColumn11.Width = 40;
            hjColumn12.HeaderText = "词库来源";
            hjColumn12.ReadOnly = true;
            hjColumn12.UniqueName = "column13";
            hjColumn12.Width = 70;
            hjColumn13.HeaderText = "备注";
            hjColumn13.ReadOnly = true;
            hjColumn13.UniqueName = "column14";
            hjColumn13.IsVisible = false;
            hjColumn13.Width = 40;
            hjColumn14.HeaderText = "id";
            hjColumn14.ReadOnly = true;
            hjColumn14.UniqueName = "column15";
            hjColumn14.IsVisible = false;
            hjColumn14.Width = 40;
            // 
            // dgv_HjGjc
            // 
            this.dgv_HjGjc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_HjGjc.EnableSorting = true;
            this.dgv_HjGjc.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dgv_HjGjc.MasterGridViewTemplate.ShowRowHeaderColumn = false;
            this.dgv_HjGjc.Name = "dgv_HjGjc";
            this.dgv_HjGjc.ShowGroupPanel = false;
            this.dgv_HjGjc.TabIndex = 1;
            this.dgv_HjGjc.MasterGridViewTemplate.Columns.Add(hjColumn0);
            this.dgv_HjGjc.MasterGridViewTemplate.Columns.Add(hjColumn1);
            this.dgv_HjGjc.MasterGridViewTemplate.Columns.Add(hjColumn2);
            this.dgv_HjGjc.MasterGridViewTemplate.Columns.Add(hjColumn3);
            this.dgv_HjGjc.MasterGridViewTemplate.Columns.Add(hjColumn4);
            this.dgv_HjGjc.MasterGridViewTemplate.Columns.Add(hjColumn5);
            this.dgv_HjGjc.MasterGridViewTemplate.Columns.Add(hjColumn6);
            this.dgv_HjGjc.MasterGridViewTemplate.Columns.Add(hjColumn7);
            this.dgv_HjGjc.MasterGridViewTemplate.Columns.Add(hjColumn8);
            this.dgv_HjGjc.MasterGridViewTemplate.Columns.Add(hjColumn9);
            this.dgv_HjGjc.MasterGridViewTemplate.Columns.Add(hjColumn10);
            this.dgv_HjGjc.MasterGridViewTemplate.Columns.Add(hjColumn11);
            this.dgv_HjGjc.MasterGridViewTemplate.Columns.Add(hjColumn12);
            this.dgv_HjGjc.MasterGridViewTemplate.Columns.Add(hjColumn13);
            this.dgv_HjGjc.MasterGridViewTemplate.Columns.Add(hjColumn14);
            this.dgv_HjGjc.CustomSorting += new Telerik.WinControls.UI.GridViewCustomSortingEventHandler(this.dgv_HjGjc_CustomSorting);
            this.dgv_HjGjc.CellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(this.dgv_HjGjc_CellFormatting);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox2.TabIndex = 2;
            this.pictureBox2.TabStop = false;
            // 
            // tabItem1
            // 
            this.tabItem1.ContentPanel.Controls.Add(this.dgv);
            this.tabItem1.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.tabItem1.Name = "tabItem1";
            this.tabItem1.Text = "获取类目关键词";
            // 
            // tabItem2
            // 
            this.tabItem2.ContentPanel.Controls.Add(this.dgv_HjGjc);
            this.tabItem2.ContentPanel.Controls.Add(this.pictureBox2);
            this.tabItem2.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.tabItem2.Name = "tabItem2";
            this.tabItem2.Text = "本地类目词库";
            // 
            // radTabStrip1
            // 
            this.radTabStrip1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.radTabStrip1.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.radTabStrip1.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.tabItem1,
            this.tabItem2});
            this.radTabStrip1.Location = new System.Drawing.Point(240, 82);
            this.radTabStrip1.Name = "radTabStrip1";
            this.radTabStrip1.Size = new System.Drawing.Size(810, 471);
            this.radTabStrip1.TabIndex = 11;
            this.radTabStrip1.TabSelected += new Telerik.WinControls.UI.TabEventHandler(this.radTabStrip1_TabSelected);
            // 
            // webBrowser1
            // 
            this.webBrowser1.Location = new System.Drawing.Point(0, 0);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(0, 0);
            this.webBrowser1.TabIndex = 12;
            this.webBrowser1.Visible = false;
            // 
            // ULMCommonControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(239)))), ((int)(((byte)(249)))));
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.radButton1);
            this.Controls.Add(this.radButton4);
            this.Controls.Add(this.radButton6);
            this.Controls.Add(this.radButton5);
            this.Controls.Add(this.radButton2);
            this.Controls.Add(this.radButton3);
            this.Controls.Add(this.radSplitButton1);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.checkBox2);
            this.Controls.Add(this.radTabStrip1);
            this.Controls.Add(this.webBrowser1);
            this.Name = "ULMCommonControl";
            this.Size = new System.Drawing.Size(1053, 556);
            this.Load += new System.EventHandler(this.ULMCommonControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.radButton1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSplitButton1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_HjGjc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
