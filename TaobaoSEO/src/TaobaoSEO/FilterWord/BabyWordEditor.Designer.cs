namespace TaobaoSEO.FilterWord
{
    partial class BabyWordEditor
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelTop = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.TitleLabel = new System.Windows.Forms.Label();
            this.ItemIdLabel = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.lblCreate = new System.Windows.Forms.Label();
            this.lblUpdate = new System.Windows.Forms.Label();
            this.radTextBox6 = new Telerik.WinControls.UI.RadTextBox();
            this.CategoryTextBox = new Telerik.WinControls.UI.RadTextBox();
            this.radButton5 = new Telerik.WinControls.UI.RadButton();
            this.ConfirmButton = new Telerik.WinControls.UI.RadButton();
            this.DeleteButton = new Telerik.WinControls.UI.RadButton();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.radSplitButton1 = new Telerik.WinControls.UI.RadSplitButton();
            this.radMenuItem1 = new Telerik.WinControls.UI.RadMenuItem();
            this.radButton6 = new Telerik.WinControls.UI.RadButton();
            this.radButton8 = new Telerik.WinControls.UI.RadButton();
            this.radButton7 = new Telerik.WinControls.UI.RadButton();
            this.checkBox5 = new System.Windows.Forms.CheckBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.resultGrid = new Telerik.WinControls.UI.RadGridView();
            this.gridColumn0 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            this.gridColumn1 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            this.gridColumn2 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            this.gridColumn3 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            this.gridColumn4 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            this.gridColumn5 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            this.gridColumn6 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            this.gridColumn7 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            this.gridColumn8 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            this.gridColumn9 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            this.gridColumn10 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            this.gridColumn11 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            this.gridColumn12 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            this.gridColumn13 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            this.gridColumn14 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            this.gridColumn15 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            this.gridColumn16 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            this.btColumn0 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            this.btColumn1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            this.btColumn2 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.dgvBT = new Telerik.WinControls.UI.RadGridView();
            this.webBrowser2 = new System.Windows.Forms.WebBrowser();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.wordleveselect = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.setcolor_MenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cancel_menuitem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CategoryTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ConfirmButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DeleteButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSplitButton1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resultGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBT)).BeginInit();
            this.panelTop.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.wordleveselect.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.TitleLabel);
            this.panelTop.Controls.Add(this.label1);
            this.panelTop.Controls.Add(this.radTextBox6);
            this.panelTop.Controls.Add(this.radButton5);
            this.panelTop.Controls.Add(this.label2);
            this.panelTop.Controls.Add(this.ItemIdLabel);
            this.panelTop.Controls.Add(this.label3);
            this.panelTop.Controls.Add(this.lblName);
            this.panelTop.Controls.Add(this.label4);
            this.panelTop.Controls.Add(this.CategoryTextBox);
            this.panelTop.Controls.Add(this.label5);
            this.panelTop.Controls.Add(this.lblCreate);
            this.panelTop.Controls.Add(this.label6);
            this.panelTop.Controls.Add(this.lblUpdate);
            this.panelTop.Controls.Add(this.ConfirmButton);
            this.panelTop.Controls.Add(this.DeleteButton);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(900, 110);
            this.panelTop.TabIndex = 0;
            // 
            // TitleLabel
            // 
            this.TitleLabel.AutoSize = true;
            this.TitleLabel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold);
            this.TitleLabel.ForeColor = System.Drawing.Color.Red;
            this.TitleLabel.Location = new System.Drawing.Point(8, 6);
            this.TitleLabel.Name = "TitleLabel";
            this.TitleLabel.TabIndex = 0;
            this.TitleLabel.Text = "右键单击重命名";
            this.TitleLabel.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TitleLabel_MouseClick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label1.Location = new System.Drawing.Point(8, 38);
            this.label1.Name = "label1";
            this.label1.TabIndex = 1;
            this.label1.Text = "宝贝地址：";
            // 
            // radTextBox6
            // 
            this.radTextBox6.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.radTextBox6.Location = new System.Drawing.Point(80, 35);
            this.radTextBox6.Name = "radTextBox6";
            this.radTextBox6.NullText = "粘贴本店宝贝详细页地址";
            this.radTextBox6.Size = new System.Drawing.Size(420, 22);
            this.radTextBox6.TabIndex = 2;
            // 
            // radButton5
            // 
            this.radButton5.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.radButton5.Location = new System.Drawing.Point(510, 34);
            this.radButton5.Name = "radButton5";
            this.radButton5.Size = new System.Drawing.Size(110, 25);
            this.radButton5.TabIndex = 3;
            this.radButton5.Text = "获取此宝贝信息";
            this.radButton5.Click += new System.EventHandler(this.radButton5_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label2.Location = new System.Drawing.Point(8, 64);
            this.label2.Name = "label2";
            this.label2.TabIndex = 4;
            this.label2.Text = "宝贝ID：";
            // 
            // ItemIdLabel
            // 
            this.ItemIdLabel.AutoSize = false;
            this.ItemIdLabel.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.ItemIdLabel.Location = new System.Drawing.Point(80, 64);
            this.ItemIdLabel.Name = "ItemIdLabel";
            this.ItemIdLabel.Size = new System.Drawing.Size(130, 20);
            this.ItemIdLabel.TabIndex = 5;
            this.ItemIdLabel.Text = "";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label3.Location = new System.Drawing.Point(220, 64);
            this.label3.Name = "label3";
            this.label3.TabIndex = 6;
            this.label3.Text = "宝贝标题：";
            // 
            // lblName
            // 
            this.lblName.AutoSize = false;
            this.lblName.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lblName.Location = new System.Drawing.Point(290, 64);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(330, 20);
            this.lblName.ForeColor = System.Drawing.Color.Blue;
            this.lblName.TabIndex = 7;
            this.lblName.Text = "";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label4.Location = new System.Drawing.Point(8, 88);
            this.label4.Name = "label4";
            this.label4.TabIndex = 8;
            this.label4.Text = "类目：";
            // 
            // CategoryTextBox
            // 
            this.CategoryTextBox.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.CategoryTextBox.Location = new System.Drawing.Point(80, 85);
            this.CategoryTextBox.Name = "CategoryTextBox";
            this.CategoryTextBox.ReadOnly = true;
            this.CategoryTextBox.Size = new System.Drawing.Size(220, 22);
            this.CategoryTextBox.TabIndex = 9;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label5.Location = new System.Drawing.Point(310, 88);
            this.label5.Name = "label5";
            this.label5.TabIndex = 10;
            this.label5.Text = "创建时间：";
            // 
            // lblCreate
            // 
            this.lblCreate.AutoSize = false;
            this.lblCreate.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lblCreate.Location = new System.Drawing.Point(380, 88);
            this.lblCreate.Name = "lblCreate";
            this.lblCreate.Size = new System.Drawing.Size(130, 20);
            this.lblCreate.TabIndex = 11;
            this.lblCreate.Text = "";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label6.Location = new System.Drawing.Point(520, 88);
            this.label6.Name = "label6";
            this.label6.TabIndex = 12;
            this.label6.Text = "更新时间：";
            // 
            // lblUpdate
            // 
            this.lblUpdate.AutoSize = false;
            this.lblUpdate.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lblUpdate.Location = new System.Drawing.Point(590, 88);
            this.lblUpdate.Name = "lblUpdate";
            this.lblUpdate.Size = new System.Drawing.Size(130, 20);
            this.lblUpdate.TabIndex = 13;
            this.lblUpdate.Text = "";
            // 
            // ConfirmButton
            // 
            this.ConfirmButton.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.ConfirmButton.Location = new System.Drawing.Point(640, 34);
            this.ConfirmButton.Name = "ConfirmButton";
            this.ConfirmButton.Size = new System.Drawing.Size(100, 25);
            this.ConfirmButton.TabIndex = 14;
            this.ConfirmButton.Text = "修改宝贝标题";
            this.ConfirmButton.Click += new System.EventHandler(this.ConfirmButton_Click);
            // 
            // DeleteButton
            // 
            this.DeleteButton.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.DeleteButton.Location = new System.Drawing.Point(750, 34);
            this.DeleteButton.Name = "DeleteButton";
            this.DeleteButton.Size = new System.Drawing.Size(90, 25);
            this.DeleteButton.TabIndex = 15;
            this.DeleteButton.Text = "删除此词库";
            this.DeleteButton.Click += new System.EventHandler(this.DeleteButton_Click);
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.radSplitButton1);
            this.panelBottom.Controls.Add(this.radButton6);
            this.panelBottom.Controls.Add(this.radButton8);
            this.panelBottom.Controls.Add(this.radButton7);
            this.panelBottom.Controls.Add(this.checkBox5);
            this.panelBottom.Controls.Add(this.checkBox1);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new System.Drawing.Point(0, 510);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(900, 40);
            this.panelBottom.TabIndex = 2;
            // 
            // radSplitButton1
            // 
            this.radSplitButton1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.radSplitButton1.Items.Add(this.radMenuItem1);
            this.radSplitButton1.Location = new System.Drawing.Point(8, 8);
            this.radSplitButton1.Name = "radSplitButton1";
            this.radSplitButton1.Size = new System.Drawing.Size(100, 25);
            this.radSplitButton1.TabIndex = 0;
            this.radSplitButton1.Text = "添加关键词";
            // 
            // radMenuItem1
            // 
            this.radMenuItem1.Name = "radMenuItem1";
            this.radMenuItem1.Text = "取词";
            this.radMenuItem1.Click += new System.EventHandler(this.radMenuItem1_Click);
            // 
            // radButton6
            // 
            this.radButton6.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.radButton6.Location = new System.Drawing.Point(118, 8);
            this.radButton6.Name = "radButton6";
            this.radButton6.Size = new System.Drawing.Size(80, 25);
            this.radButton6.TabIndex = 1;
            this.radButton6.Text = "刷新词库";
            this.radButton6.Click += new System.EventHandler(this.radButton6_Click);
            // 
            // radButton8
            // 
            this.radButton8.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.radButton8.Location = new System.Drawing.Point(208, 8);
            this.radButton8.Name = "radButton8";
            this.radButton8.Size = new System.Drawing.Size(110, 25);
            this.radButton8.TabIndex = 2;
            this.radButton8.Text = "获取优先类目";
            this.radButton8.Click += new System.EventHandler(this.radButton8_Click);
            // 
            // radButton7
            // 
            this.radButton7.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.radButton7.Location = new System.Drawing.Point(520, 8);
            this.radButton7.Name = "radButton7";
            this.radButton7.Size = new System.Drawing.Size(80, 25);
            this.radButton7.TabIndex = 5;
            this.radButton7.Text = "过滤词库";
            this.radButton7.Click += new System.EventHandler(this.radButton7_Click);
            // 
            // checkBox5
            // 
            this.checkBox5.AutoSize = true;
            this.checkBox5.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.checkBox5.Location = new System.Drawing.Point(340, 11);
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.TabIndex = 3;
            this.checkBox5.Text = "全选/全不选";
            this.checkBox5.UseVisualStyleBackColor = true;
            this.checkBox5.CheckedChanged += new System.EventHandler(this.checkBox5_CheckedChanged);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.checkBox1.Location = new System.Drawing.Point(440, 11);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.TabIndex = 4;
            this.checkBox1.Text = "反选";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            this.gridColumn0.HeaderText = "序号";
            this.gridColumn0.UniqueName = "column1";
            this.gridColumn0.Width = 40;
            this.gridColumn1.DataType = typeof(bool);
            this.gridColumn1.HeaderText = "选择";
            this.gridColumn1.UniqueName = "column2";
            this.gridColumn1.Width = 40;
            this.gridColumn2.HeaderText = "关键词";
            this.gridColumn2.UniqueName = "column3";
            this.gridColumn2.Width = 140;
            this.gridColumn3.HeaderText = "搜索人数";
            this.gridColumn3.ReadOnly = true;
            this.gridColumn3.UniqueName = "column4";
            this.gridColumn3.Width = 70;
            this.gridColumn4.HeaderText = "宝贝数量";
            this.gridColumn4.ReadOnly = true;
            this.gridColumn4.UniqueName = "column5";
            this.gridColumn4.Width = 70;
            this.gridColumn5.HeaderText = "平均成交";
            this.gridColumn5.ReadOnly = true;
            this.gridColumn5.UniqueName = "column6";
            this.gridColumn5.Width = 70;
            this.gridColumn6.HeaderText = "最高成交";
            this.gridColumn6.ReadOnly = true;
            this.gridColumn6.UniqueName = "column7";
            this.gridColumn6.Width = 70;
            this.gridColumn7.HeaderText = "最低成交";
            this.gridColumn7.ReadOnly = true;
            this.gridColumn7.UniqueName = "column8";
            this.gridColumn7.Width = 70;
            this.gridColumn8.HeaderText = "低估率";
            this.gridColumn8.ReadOnly = true;
            this.gridColumn8.UniqueName = "column9";
            this.gridColumn8.Width = 60;
            this.gridColumn9.HeaderText = "竞争度";
            this.gridColumn9.ReadOnly = true;
            this.gridColumn9.UniqueName = "column10";
            this.gridColumn9.Width = 60;
            this.gridColumn10.HeaderText = "豆腐块";
            this.gridColumn10.ReadOnly = true;
            this.gridColumn10.UniqueName = "column11";
            this.gridColumn10.Width = 60;
            this.gridColumn11.HeaderText = "优先类目";
            this.gridColumn11.ReadOnly = true;
            this.gridColumn11.UniqueName = "column12";
            this.gridColumn11.Width = 120;
            this.gridColumn12.HeaderText = "标题含有";
            this.gridColumn12.ReadOnly = true;
            this.gridColumn12.UniqueName = "column14";
            this.gridColumn12.Width = 60;
            this.gridColumn13.HeaderText = "备注";
            this.gridColumn13.ReadOnly = true;
            this.gridColumn13.UniqueName = "column15";
            this.gridColumn13.IsVisible = false;
            this.gridColumn13.Width = 40;
            this.gridColumn14.HeaderText = "词库";
            this.gridColumn14.ReadOnly = true;
            this.gridColumn14.UniqueName = "column16";
            this.gridColumn14.IsVisible = false;
            this.gridColumn14.Width = 40;
            this.gridColumn15.HeaderText = "id";
            this.gridColumn15.ReadOnly = true;
            this.gridColumn15.UniqueName = "column17";
            this.gridColumn15.IsVisible = false;
            this.gridColumn15.Width = 40;
            this.gridColumn16.HeaderText = "标记";
            this.gridColumn16.ReadOnly = true;
            this.gridColumn16.UniqueName = "column18";
            this.gridColumn16.IsVisible = false;
            this.gridColumn16.Width = 40;
            // 
            // resultGrid
            // 
            this.resultGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.resultGrid.EnableSorting = true;
            this.resultGrid.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.resultGrid.Location = new System.Drawing.Point(0, 110);
            this.resultGrid.MasterGridViewTemplate.Columns.Add(this.gridColumn0);
            this.resultGrid.MasterGridViewTemplate.Columns.Add(this.gridColumn1);
            this.resultGrid.MasterGridViewTemplate.Columns.Add(this.gridColumn2);
            this.resultGrid.MasterGridViewTemplate.Columns.Add(this.gridColumn3);
            this.resultGrid.MasterGridViewTemplate.Columns.Add(this.gridColumn4);
            this.resultGrid.MasterGridViewTemplate.Columns.Add(this.gridColumn5);
            this.resultGrid.MasterGridViewTemplate.Columns.Add(this.gridColumn6);
            this.resultGrid.MasterGridViewTemplate.Columns.Add(this.gridColumn7);
            this.resultGrid.MasterGridViewTemplate.Columns.Add(this.gridColumn8);
            this.resultGrid.MasterGridViewTemplate.Columns.Add(this.gridColumn9);
            this.resultGrid.MasterGridViewTemplate.Columns.Add(this.gridColumn10);
            this.resultGrid.MasterGridViewTemplate.Columns.Add(this.gridColumn11);
            this.resultGrid.MasterGridViewTemplate.Columns.Add(this.gridColumn12);
            this.resultGrid.MasterGridViewTemplate.Columns.Add(this.gridColumn13);
            this.resultGrid.MasterGridViewTemplate.Columns.Add(this.gridColumn14);
            this.resultGrid.MasterGridViewTemplate.Columns.Add(this.gridColumn15);
            this.resultGrid.MasterGridViewTemplate.Columns.Add(this.gridColumn16);
            this.resultGrid.Name = "resultGrid";
            this.resultGrid.Size = new System.Drawing.Size(900, 400);
            this.resultGrid.TabIndex = 1;
            this.resultGrid.CustomSorting += new Telerik.WinControls.UI.GridViewCustomSortingEventHandler(this.dgv_CustomSorting);
            this.resultGrid.CellClick += new Telerik.WinControls.UI.GridViewCellEventHandler(this.dgv_CellClick);
            this.resultGrid.CurrentCellChanged += new Telerik.WinControls.UI.CurrentCellChangedEventHandler(this.dgv_CurrentCellChanged);
            this.resultGrid.Click += new System.EventHandler(this.dgv_Click);
            this.resultGrid.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dgv_MouseClick);
            this.resultGrid.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dgv_CellMouseMove);
            this.resultGrid.MouseEnter += new System.EventHandler(this.dgv_MouseEnter);
            // 
            // wordleveselect
            // 
            this.wordleveselect.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.setcolor_MenuItem,
            this.cancel_menuitem});
            this.wordleveselect.Name = "wordleveselect";
            this.wordleveselect.Size = new System.Drawing.Size(125, 48);
            // 
            // setcolor_MenuItem
            // 
            this.setcolor_MenuItem.Name = "setcolor_MenuItem";
            this.setcolor_MenuItem.Size = new System.Drawing.Size(124, 22);
            this.setcolor_MenuItem.Text = "标红此词";
            this.setcolor_MenuItem.Click += new System.EventHandler(this.setcolor_MenuItem_Click);
            // 
            // cancel_menuitem
            // 
            this.cancel_menuitem.Name = "cancel_menuitem";
            this.cancel_menuitem.Size = new System.Drawing.Size(124, 22);
            this.cancel_menuitem.Text = "取消标红";
            this.cancel_menuitem.Click += new System.EventHandler(this.cancel_menuitem_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.dgvBT);
            this.groupBox3.Controls.Add(this.webBrowser2);
            this.groupBox3.Location = new System.Drawing.Point(155, 210);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(600, 260);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "标题";
            this.groupBox3.Visible = false;
            this.btColumn0.HeaderText = "序号";
            this.btColumn0.ReadOnly = true;
            this.btColumn0.UniqueName = "column1";
            this.btColumn0.Width = 40;
            this.btColumn1.HeaderText = "标题";
            this.btColumn1.ReadOnly = true;
            this.btColumn1.UniqueName = "column2";
            this.btColumn1.Width = 300;
            this.btColumn2.HeaderText = "含有";
            this.btColumn2.ReadOnly = true;
            this.btColumn2.UniqueName = "column14";
            this.btColumn2.Width = 60;
            // 
            // dgvBT
            // 
            this.dgvBT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvBT.MasterGridViewTemplate.Columns.Add(this.btColumn0);
            this.dgvBT.MasterGridViewTemplate.Columns.Add(this.btColumn1);
            this.dgvBT.MasterGridViewTemplate.Columns.Add(this.btColumn2);
            this.dgvBT.Name = "dgvBT";
            this.dgvBT.TabIndex = 0;
            this.dgvBT.CellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(this.dgvBT_CellFormatting);
            // 
            // webBrowser2
            // 
            this.webBrowser2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.webBrowser2.Name = "webBrowser2";
            this.webBrowser2.Size = new System.Drawing.Size(594, 0);
            this.webBrowser2.TabIndex = 1;
            this.webBrowser2.Visible = false;
            this.webBrowser2.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser2_DocumentCompleted);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.webBrowser1);
            this.groupBox4.Location = new System.Drawing.Point(155, 210);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(600, 260);
            this.groupBox4.TabIndex = 4;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "直通车登录";
            this.groupBox4.Visible = false;
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.TabIndex = 0;
            this.webBrowser1.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser1_DocumentCompleted);
            // 
            // BabyWordEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(239)))), ((int)(((byte)(249)))));
            this.Controls.Add(this.resultGrid);
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox4);
            this.Name = "BabyWordEditor";
            this.Size = new System.Drawing.Size(900, 550);
            this.Load += new System.EventHandler(this.BabyWordEditor_Load);
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CategoryTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ConfirmButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DeleteButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSplitButton1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resultGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBT)).EndInit();
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.panelBottom.ResumeLayout(false);
            this.panelBottom.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.wordleveselect.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label TitleLabel;
        private System.Windows.Forms.Label ItemIdLabel;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblCreate;
        private System.Windows.Forms.Label lblUpdate;
        private Telerik.WinControls.UI.RadTextBox radTextBox6;
        private Telerik.WinControls.UI.RadTextBox CategoryTextBox;
        private Telerik.WinControls.UI.RadButton radButton5;
        private Telerik.WinControls.UI.RadButton ConfirmButton;
        private Telerik.WinControls.UI.RadButton DeleteButton;
        private Telerik.WinControls.UI.RadSplitButton radSplitButton1;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem1;
        private Telerik.WinControls.UI.RadButton radButton6;
        private Telerik.WinControls.UI.RadButton radButton8;
        private Telerik.WinControls.UI.RadButton radButton7;
        private System.Windows.Forms.CheckBox checkBox5;
        private System.Windows.Forms.CheckBox checkBox1;
        private Telerik.WinControls.UI.RadGridView resultGrid;
        private Telerik.WinControls.UI.RadGridView dgvBT;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.WebBrowser webBrowser1;
        private System.Windows.Forms.WebBrowser webBrowser2;
        private System.Windows.Forms.ContextMenuStrip wordleveselect;
        private System.Windows.Forms.ToolStripMenuItem setcolor_MenuItem;
        private System.Windows.Forms.ToolStripMenuItem cancel_menuitem;
        private Telerik.WinControls.UI.GridViewTextBoxColumn gridColumn0;
        private Telerik.WinControls.UI.GridViewCheckBoxColumn gridColumn1;
        private Telerik.WinControls.UI.GridViewTextBoxColumn gridColumn2;
        private Telerik.WinControls.UI.GridViewTextBoxColumn gridColumn3;
        private Telerik.WinControls.UI.GridViewTextBoxColumn gridColumn4;
        private Telerik.WinControls.UI.GridViewTextBoxColumn gridColumn5;
        private Telerik.WinControls.UI.GridViewTextBoxColumn gridColumn6;
        private Telerik.WinControls.UI.GridViewTextBoxColumn gridColumn7;
        private Telerik.WinControls.UI.GridViewTextBoxColumn gridColumn8;
        private Telerik.WinControls.UI.GridViewTextBoxColumn gridColumn9;
        private Telerik.WinControls.UI.GridViewTextBoxColumn gridColumn10;
        private Telerik.WinControls.UI.GridViewTextBoxColumn gridColumn11;
        private Telerik.WinControls.UI.GridViewTextBoxColumn gridColumn12;
        private Telerik.WinControls.UI.GridViewTextBoxColumn gridColumn13;
        private Telerik.WinControls.UI.GridViewTextBoxColumn gridColumn14;
        private Telerik.WinControls.UI.GridViewTextBoxColumn gridColumn15;
        private Telerik.WinControls.UI.GridViewTextBoxColumn gridColumn16;
        private Telerik.WinControls.UI.GridViewTextBoxColumn btColumn0;
        private Telerik.WinControls.UI.GridViewTextBoxColumn btColumn1;
        private Telerik.WinControls.UI.GridViewTextBoxColumn btColumn2;
    }
}
