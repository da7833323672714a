namespace TaobaoSEO.FilterWord
{
    partial class UTCControl
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radTextBox1 = new Telerik.WinControls.UI.RadTextBox();
            this.radComboBox1 = new Telerik.WinControls.UI.RadComboBox();
            this.radComboBoxItem1 = new Telerik.WinControls.UI.RadComboBoxItem();
            this.radComboBoxItem2 = new Telerik.WinControls.UI.RadComboBoxItem();
            this.radButton4 = new Telerik.WinControls.UI.RadButton();
            this.radButton1 = new Telerik.WinControls.UI.RadButton();
            this.radButton2 = new Telerik.WinControls.UI.RadButton();
            this.radButton3 = new Telerik.WinControls.UI.RadButton();
            this.comboBox1 = new Telerik.WinControls.UI.RadComboBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.radSplitButton1 = new Telerik.WinControls.UI.RadSplitButton();
            this.radMenuItem1 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem3 = new Telerik.WinControls.UI.RadMenuItem();
            this.radTabStrip1 = new Telerik.WinControls.UI.RadTabStrip();
            this.tabItem1 = new Telerik.WinControls.UI.TabItem();
            this.F4_sgData = new Telerik.WinControls.UI.RadGridView();
            this.contextMenuStrip3 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridColumn0 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewCheckBoxColumn gridColumn1 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridColumn2 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridColumn3 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridColumn4 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridColumn5 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridColumn6 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridColumn7 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridColumn8 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridColumn9 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridColumn10 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridColumn11 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.radButton1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSplitButton1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.F4_sgData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton4)).BeginInit();
            this.contextMenuStrip3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radTextBox1);
            this.groupBox1.Controls.Add(this.radComboBox1);
            this.groupBox1.Controls.Add(this.radButton1);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(230, 130);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "淘词查询";
            // 
            // radTextBox1
            // 
            this.radTextBox1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.radTextBox1.Location = new System.Drawing.Point(12, 24);
            this.radTextBox1.Name = "radTextBox1";
            this.radTextBox1.NullText = "输入关键词";
            this.radTextBox1.Size = new System.Drawing.Size(200, 22);
            this.radTextBox1.TabIndex = 0;
            // 
            // radComboBoxItem1
            // 
            this.radComboBoxItem1.Name = "radComboBoxItem1";
            this.radComboBoxItem1.Text = "最近1天";
            // 
            // radComboBoxItem2
            // 
            this.radComboBoxItem2.Name = "radComboBoxItem2";
            this.radComboBoxItem2.Text = "最近7天";
            // 
            // radComboBox1
            // 
            this.radComboBox1.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.radComboBox1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.radComboBox1.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radComboBoxItem1,
            this.radComboBoxItem2});
            this.radComboBox1.Location = new System.Drawing.Point(12, 56);
            this.radComboBox1.Name = "radComboBox1";
            this.radComboBox1.Size = new System.Drawing.Size(200, 22);
            this.radComboBox1.TabIndex = 1;
            // 
            // radButton1
            // 
            this.radButton1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.radButton1.Location = new System.Drawing.Point(12, 90);
            this.radButton1.Name = "radButton1";
            this.radButton1.Size = new System.Drawing.Size(200, 25);
            this.radButton1.TabIndex = 2;
            this.radButton1.Text = "查 询";
            this.radButton1.Click += new System.EventHandler(this.radButton1_Click);
            // 
            // radButton2
            // 
            this.radButton2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.radButton2.Location = new System.Drawing.Point(20, 145);
            this.radButton2.Name = "radButton2";
            this.radButton2.Size = new System.Drawing.Size(200, 25);
            this.radButton2.TabIndex = 2;
            this.radButton2.Text = "导出CSV/TXT数据";
            this.radButton2.Click += new System.EventHandler(this.radButton2_Click);
            // 
            // radButton3
            // 
            this.radButton3.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.radButton3.Location = new System.Drawing.Point(20, 175);
            this.radButton3.Name = "radButton3";
            this.radButton3.Size = new System.Drawing.Size(200, 25);
            this.radButton3.TabIndex = 3;
            this.radButton3.Text = "删除选中行";
            this.radButton3.Click += new System.EventHandler(this.radButton3_Click);
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.comboBox1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.comboBox1.Location = new System.Drawing.Point(20, 215);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(200, 22);
            this.comboBox1.TabIndex = 4;
            this.comboBox1.Click += new System.EventHandler(this.comboBox1_Click);
            // 
            // radButton4
            // 
            this.radButton4.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.radButton4.Location = new System.Drawing.Point(20, 245);
            this.radButton4.Name = "radButton4";
            this.radButton4.Size = new System.Drawing.Size(200, 25);
            this.radButton4.TabIndex = 5;
            this.radButton4.Text = "将选中词导入到选定词库";
            this.radButton4.Click += new System.EventHandler(this.radButton4_Click);
            // 
            // radSplitButton1
            // 
            this.radSplitButton1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.radSplitButton1.Items.Add(this.radMenuItem1);
            this.radSplitButton1.Items.Add(this.radMenuItem3);
            this.radSplitButton1.Location = new System.Drawing.Point(20, 275);
            this.radSplitButton1.Name = "radSplitButton1";
            this.radSplitButton1.Size = new System.Drawing.Size(200, 25);
            this.radSplitButton1.TabIndex = 6;
            this.radSplitButton1.Text = "更多操作";
            this.radSplitButton1.Click += new System.EventHandler(this.radSplitButton1_Click);
            // 
            // radMenuItem1
            // 
            this.radMenuItem1.Name = "radMenuItem1";
            this.radMenuItem1.Text = "导出CSV/TXT数据";
            this.radMenuItem1.Click += new System.EventHandler(this.radMenuItem1_Click);
            // 
            // radMenuItem3
            // 
            this.radMenuItem3.Name = "radMenuItem3";
            this.radMenuItem3.Text = "推词到黄金关键词分析";
            this.radMenuItem3.Click += new System.EventHandler(this.radMenuItem3_Click);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.checkBox1.Location = new System.Drawing.Point(20, 310);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.TabIndex = 7;
            this.checkBox1.Text = "全选/全不选";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.checkBox2.Location = new System.Drawing.Point(130, 310);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.TabIndex = 8;
            this.checkBox2.Text = "反选";
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
            gridColumn0.FieldName = "Goods_ID";
            gridColumn0.HeaderText = "序号";
            gridColumn0.ReadOnly = true;
            gridColumn0.UniqueName = "tcXh";
            gridColumn0.Width = 40;
            gridColumn1.DataType = typeof(bool);
            gridColumn1.HeaderText = "操作";
            gridColumn1.UniqueName = "tcQx";
            gridColumn1.Width = 40;
            gridColumn2.FieldName = "Goods_GJC";
            gridColumn2.HeaderText = "关键词";
            gridColumn2.UniqueName = "tcXgc";
            gridColumn2.Width = 120;
            gridColumn3.FieldName = "Goods_SSPeoples";
            gridColumn3.HeaderText = "搜索人数";
            gridColumn3.ReadOnly = true;
            gridColumn3.UniqueName = "tcSsrs";
            gridColumn3.Width = 70;
            gridColumn4.FieldName = "Goods_SsTimes";
            gridColumn4.HeaderText = "搜索次数";
            gridColumn4.ReadOnly = true;
            gridColumn4.UniqueName = "tcSscs";
            gridColumn4.Width = 70;
            gridColumn5.FieldName = "Goods_ZB";
            gridColumn5.FormatString = "{0}%";
            gridColumn5.HeaderText = "占比";
            gridColumn5.ReadOnly = true;
            gridColumn5.UniqueName = "tcZb";
            gridColumn5.Width = 60;
            gridColumn6.FieldName = "Goods_DjTimes";
            gridColumn6.HeaderText = "点击次数";
            gridColumn6.ReadOnly = true;
            gridColumn6.UniqueName = "tcDjcs";
            gridColumn6.Width = 70;
            gridColumn7.FieldName = "Goods_SCDJTimes";
            gridColumn7.FormatString = "{0}%";
            gridColumn7.HeaderText = "商城点击比";
            gridColumn7.ReadOnly = true;
            gridColumn7.UniqueName = "tcScdjzb";
            gridColumn7.Width = 75;
            gridColumn8.FieldName = "Goods_DJL";
            gridColumn8.FormatString = "{0}%";
            gridColumn8.HeaderText = "点击率";
            gridColumn8.ReadOnly = true;
            gridColumn8.UniqueName = "tcDjl";
            gridColumn8.Width = 60;
            gridColumn9.FieldName = "Goods_BBCounts";
            gridColumn9.HeaderText = "宝贝数";
            gridColumn9.ReadOnly = true;
            gridColumn9.UniqueName = "tcDqbbs";
            gridColumn9.Width = 75;
            gridColumn10.FieldName = "Goods_ZHL";
            gridColumn10.FormatString = "{0}%";
            gridColumn10.HeaderText = "转化率";
            gridColumn10.ReadOnly = true;
            gridColumn10.UniqueName = "tcZhl";
            gridColumn10.Width = 60;
            gridColumn11.FieldName = "Goods_ZTC";
            gridColumn11.HeaderText = "直通车";
            gridColumn11.ReadOnly = true;
            gridColumn11.UniqueName = "tcZtc";
            gridColumn11.Width = 60;
            // 
            // F4_sgData
            // 
            this.F4_sgData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.F4_sgData.EnableSorting = true;
            this.F4_sgData.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.F4_sgData.MasterGridViewTemplate.ShowRowHeaderColumn = false;
            this.F4_sgData.Name = "F4_sgData";
            this.F4_sgData.ShowGroupPanel = false;
            this.F4_sgData.TabIndex = 0;
            this.F4_sgData.MasterGridViewTemplate.Columns.Add(gridColumn0);
            this.F4_sgData.MasterGridViewTemplate.Columns.Add(gridColumn1);
            this.F4_sgData.MasterGridViewTemplate.Columns.Add(gridColumn2);
            this.F4_sgData.MasterGridViewTemplate.Columns.Add(gridColumn3);
            this.F4_sgData.MasterGridViewTemplate.Columns.Add(gridColumn4);
            this.F4_sgData.MasterGridViewTemplate.Columns.Add(gridColumn5);
            this.F4_sgData.MasterGridViewTemplate.Columns.Add(gridColumn6);
            this.F4_sgData.MasterGridViewTemplate.Columns.Add(gridColumn7);
            this.F4_sgData.MasterGridViewTemplate.Columns.Add(gridColumn8);
            this.F4_sgData.MasterGridViewTemplate.Columns.Add(gridColumn9);
            this.F4_sgData.MasterGridViewTemplate.Columns.Add(gridColumn10);
            this.F4_sgData.MasterGridViewTemplate.Columns.Add(gridColumn11);
            this.F4_sgData.CellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(this.F4_sgData_CellFormatting);
            // 
            // tabItem1
            // 
            this.tabItem1.ContentPanel.Controls.Add(this.F4_sgData);
            this.tabItem1.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.tabItem1.Name = "tabItem1";
            this.tabItem1.Text = "淘词结果";
            // 
            // contextMenuStrip3
            // 
            this.contextMenuStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem3});
            this.contextMenuStrip3.Name = "contextMenuStrip3";
            this.contextMenuStrip3.Size = new System.Drawing.Size(137, 26);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(136, 22);
            this.toolStripMenuItem3.Text = "关闭当前页";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
            // 
            // radTabStrip1
            // 
            this.radTabStrip1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.radTabStrip1.ContextMenuStrip = this.contextMenuStrip3;
            this.radTabStrip1.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.radTabStrip1.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.tabItem1});
            this.radTabStrip1.Location = new System.Drawing.Point(240, 3);
            this.radTabStrip1.Name = "radTabStrip1";
            this.radTabStrip1.Size = new System.Drawing.Size(810, 550);
            this.radTabStrip1.TabIndex = 9;
            // 
            // UTCControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(239)))), ((int)(((byte)(249)))));
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.radButton2);
            this.Controls.Add(this.radButton3);
            this.Controls.Add(this.radButton4);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.radSplitButton1);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.checkBox2);
            this.Controls.Add(this.radTabStrip1);
            this.Name = "UTCControl";
            this.Size = new System.Drawing.Size(1053, 556);
            this.Load += new System.EventHandler(this.UTCControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.radButton1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSplitButton1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.F4_sgData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton4)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.contextMenuStrip3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
