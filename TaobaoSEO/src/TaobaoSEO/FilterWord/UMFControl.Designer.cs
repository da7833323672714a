namespace TaobaoSEO.FilterWord
{
    partial class UMFControl
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.categoryGroupBox = new System.Windows.Forms.GroupBox();
            this.radButton1 = new Telerik.WinControls.UI.RadButton();
            this.radButton2 = new Telerik.WinControls.UI.RadButton();
            this.radButton3 = new Telerik.WinControls.UI.RadButton();
            this.comboBox1 = new Telerik.WinControls.UI.RadComboBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.radSplitButton1 = new Telerik.WinControls.UI.RadSplitButton();
            this.radMenuItem1 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem3 = new Telerik.WinControls.UI.RadMenuItem();
            this.radTabStrip2 = new Telerik.WinControls.UI.RadTabStrip();
            this.firstTabItem = new Telerik.WinControls.UI.TabItem();
            this.F3_sgData = new Telerik.WinControls.UI.RadGridView();
            this.contextMenuStrip10 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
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
            ((System.ComponentModel.ISupportInitialize)(this.radButton1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSplitButton1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.F3_sgData)).BeginInit();
            this.contextMenuStrip10.SuspendLayout();
            this.SuspendLayout();
            // 
            // categoryGroupBox
            // 
            this.categoryGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.categoryGroupBox.Location = new System.Drawing.Point(240, 3);
            this.categoryGroupBox.Name = "categoryGroupBox";
            this.categoryGroupBox.Size = new System.Drawing.Size(810, 75);
            this.categoryGroupBox.TabIndex = 0;
            this.categoryGroupBox.TabStop = false;
            this.categoryGroupBox.Text = "选择类目";
            // 
            // radButton1
            // 
            this.radButton1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.radButton1.Location = new System.Drawing.Point(20, 10);
            this.radButton1.Name = "radButton1";
            this.radButton1.Size = new System.Drawing.Size(200, 25);
            this.radButton1.TabIndex = 1;
            this.radButton1.Text = "获取类目关键词";
            this.radButton1.Click += new System.EventHandler(this.radButton1_Click);
            // 
            // radButton2
            // 
            this.radButton2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.radButton2.Location = new System.Drawing.Point(20, 50);
            this.radButton2.Name = "radButton2";
            this.radButton2.Size = new System.Drawing.Size(200, 25);
            this.radButton2.TabIndex = 2;
            this.radButton2.Text = "复制选中关键词";
            this.radButton2.Click += new System.EventHandler(this.radButton2_Click);
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.comboBox1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.comboBox1.Location = new System.Drawing.Point(20, 90);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(200, 22);
            this.comboBox1.TabIndex = 4;
            this.comboBox1.Click += new System.EventHandler(this.comboBox1_Click);
            // 
            // radButton3
            // 
            this.radButton3.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.radButton3.Location = new System.Drawing.Point(20, 120);
            this.radButton3.Name = "radButton3";
            this.radButton3.Size = new System.Drawing.Size(200, 25);
            this.radButton3.TabIndex = 5;
            this.radButton3.Text = "将选中词导入到选定词库";
            this.radButton3.Click += new System.EventHandler(this.radButton3_Click);
            // 
            // radSplitButton1
            // 
            this.radSplitButton1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.radSplitButton1.Items.Add(this.radMenuItem1);
            this.radSplitButton1.Items.Add(this.radMenuItem3);
            this.radSplitButton1.Location = new System.Drawing.Point(20, 150);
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
            this.checkBox1.Location = new System.Drawing.Point(20, 185);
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
            this.checkBox2.Location = new System.Drawing.Point(130, 185);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.TabIndex = 8;
            this.checkBox2.Text = "反选";
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
            gridColumn0.FieldName = "Mf_ID";
            gridColumn0.HeaderText = "序号";
            gridColumn0.ReadOnly = true;
            gridColumn0.UniqueName = "mfxh";
            gridColumn0.Width = 40;
            gridColumn1.DataType = typeof(bool);
            gridColumn1.HeaderText = "选择";
            gridColumn1.UniqueName = "mfQx";
            gridColumn1.Width = 40;
            gridColumn2.FieldName = "Mf_GJC";
            gridColumn2.HeaderText = "关键词";
            gridColumn2.UniqueName = "mfXgc";
            gridColumn2.Width = 100;
            gridColumn3.FieldName = "Mf_SsRs";
            gridColumn3.HeaderText = "搜索人数";
            gridColumn3.ReadOnly = true;
            gridColumn3.UniqueName = "mfSsrs";
            gridColumn3.Width = 70;
            gridColumn4.FieldName = "Mf_SsCs";
            gridColumn4.HeaderText = "搜索次数";
            gridColumn4.ReadOnly = true;
            gridColumn4.UniqueName = "mfSscs";
            gridColumn4.Width = 80;
            gridColumn5.FieldName = "Mf_DjTimes";
            gridColumn5.HeaderText = "点击次数";
            gridColumn5.ReadOnly = true;
            gridColumn5.UniqueName = "mfDjcs";
            gridColumn5.Width = 80;
            gridColumn6.FieldName = "Mf_SCDJTimes";
            gridColumn6.FormatString = "{0}%";
            gridColumn6.HeaderText = "商城点击比";
            gridColumn6.ReadOnly = true;
            gridColumn6.UniqueName = "mfScdjb";
            gridColumn6.Width = 80;
            gridColumn7.FieldName = "Mf_Djl";
            gridColumn7.FormatString = "{0}%";
            gridColumn7.HeaderText = "点击率";
            gridColumn7.ReadOnly = true;
            gridColumn7.UniqueName = "mfDjl";
            gridColumn7.Width = 70;
            gridColumn8.FieldName = "Mf_Cjs";
            gridColumn8.HeaderText = "成交笔数";
            gridColumn8.ReadOnly = true;
            gridColumn8.UniqueName = "mfCjbs";
            gridColumn8.Width = 80;
            gridColumn9.FieldName = "Mf_ZHL";
            gridColumn9.FormatString = "{0}%";
            gridColumn9.HeaderText = "转化率";
            gridColumn9.ReadOnly = true;
            gridColumn9.UniqueName = "mfZhl";
            gridColumn9.Width = 70;
            gridColumn10.FieldName = "Mf_ZTC";
            gridColumn10.HeaderText = "直通车价格";
            gridColumn10.ReadOnly = true;
            gridColumn10.UniqueName = "mfZtc";
            gridColumn10.Width = 70;
            // 
            // F3_sgData
            // 
            this.F3_sgData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.F3_sgData.EnableSorting = true;
            this.F3_sgData.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.F3_sgData.MasterGridViewTemplate.ShowRowHeaderColumn = false;
            this.F3_sgData.Name = "F3_sgData";
            this.F3_sgData.ShowGroupPanel = false;
            this.F3_sgData.TabIndex = 0;
            this.F3_sgData.MasterGridViewTemplate.Columns.Add(gridColumn0);
            this.F3_sgData.MasterGridViewTemplate.Columns.Add(gridColumn1);
            this.F3_sgData.MasterGridViewTemplate.Columns.Add(gridColumn2);
            this.F3_sgData.MasterGridViewTemplate.Columns.Add(gridColumn3);
            this.F3_sgData.MasterGridViewTemplate.Columns.Add(gridColumn4);
            this.F3_sgData.MasterGridViewTemplate.Columns.Add(gridColumn5);
            this.F3_sgData.MasterGridViewTemplate.Columns.Add(gridColumn6);
            this.F3_sgData.MasterGridViewTemplate.Columns.Add(gridColumn7);
            this.F3_sgData.MasterGridViewTemplate.Columns.Add(gridColumn8);
            this.F3_sgData.MasterGridViewTemplate.Columns.Add(gridColumn9);
            this.F3_sgData.MasterGridViewTemplate.Columns.Add(gridColumn10);
            this.F3_sgData.CellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(this.F3_sgData_CellFormatting);
            // 
            // firstTabItem
            // 
            this.firstTabItem.ContentPanel.Controls.Add(this.F3_sgData);
            this.firstTabItem.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.firstTabItem.Name = "firstTabItem";
            this.firstTabItem.Text = "类目关键词";
            // 
            // contextMenuStrip10
            // 
            this.contextMenuStrip10.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem4});
            this.contextMenuStrip10.Name = "contextMenuStrip10";
            this.contextMenuStrip10.Size = new System.Drawing.Size(137, 26);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(136, 22);
            this.toolStripMenuItem4.Text = "关闭当前页";
            this.toolStripMenuItem4.Click += new System.EventHandler(this.toolStripMenuItem4_Click);
            // 
            // radTabStrip2
            // 
            this.radTabStrip2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.radTabStrip2.ContextMenuStrip = this.contextMenuStrip10;
            this.radTabStrip2.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.radTabStrip2.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.firstTabItem});
            this.radTabStrip2.Location = new System.Drawing.Point(240, 82);
            this.radTabStrip2.Name = "radTabStrip2";
            this.radTabStrip2.Size = new System.Drawing.Size(810, 471);
            this.radTabStrip2.TabIndex = 9;
            // 
            // UMFControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(239)))), ((int)(((byte)(249)))));
            this.Controls.Add(this.categoryGroupBox);
            this.Controls.Add(this.radButton1);
            this.Controls.Add(this.radButton2);
            this.Controls.Add(this.radButton3);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.radSplitButton1);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.checkBox2);
            this.Controls.Add(this.radTabStrip2);
            this.Name = "UMFControl";
            this.Size = new System.Drawing.Size(1053, 556);
            ((System.ComponentModel.ISupportInitialize)(this.radButton1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSplitButton1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.F3_sgData)).EndInit();
            this.contextMenuStrip10.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
