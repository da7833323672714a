namespace TaobaoSEO.FilterWord
{
    partial class UHostControl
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

        private void InitializeComponent()
        {
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn2 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn3 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn4 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewCheckBoxColumn gridViewCheckBoxColumn1 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn5 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn6 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn7 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn8 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn9 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewCheckBoxColumn gridViewCheckBoxColumn2 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            this.radButton8 = new Telerik.WinControls.UI.RadButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radButton2 = new Telerik.WinControls.UI.RadButton();
            this.radButton1 = new Telerik.WinControls.UI.RadButton();
            this.gdv1 = new Telerik.WinControls.UI.RadGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.linkLabel6 = new System.Windows.Forms.LinkLabel();
            this.radButton6 = new Telerik.WinControls.UI.RadButton();
            this.radButton5 = new Telerik.WinControls.UI.RadButton();
            this.radTextBox6 = new Telerik.WinControls.UI.RadTextBox();
            this.groupBox16 = new System.Windows.Forms.GroupBox();
            this.cmbLM3 = new Telerik.WinControls.UI.RadComboBox();
            this.cmbLM2 = new Telerik.WinControls.UI.RadComboBox();
            this.cmbLM1 = new Telerik.WinControls.UI.RadComboBox();
            this.radComboBoxItem1 = new Telerik.WinControls.UI.RadComboBoxItem();
            this.radComboBoxItem2 = new Telerik.WinControls.UI.RadComboBoxItem();
            this.radComboBoxItem3 = new Telerik.WinControls.UI.RadComboBoxItem();
            this.radComboBoxItem4 = new Telerik.WinControls.UI.RadComboBoxItem();
            this.radComboBoxItem5 = new Telerik.WinControls.UI.RadComboBoxItem();
            this.radComboBoxItem6 = new Telerik.WinControls.UI.RadComboBoxItem();
            this.radComboBoxItem7 = new Telerik.WinControls.UI.RadComboBoxItem();
            this.radComboBoxItem8 = new Telerik.WinControls.UI.RadComboBoxItem();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.dgvtui = new Telerik.WinControls.UI.RadGridView();
            ((System.ComponentModel.ISupportInitialize)(this.radButton8)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radButton2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gdv1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gdv1.MasterGridViewTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox6)).BeginInit();
            this.groupBox16.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLM3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLM2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLM1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvtui)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvtui.MasterGridViewTemplate)).BeginInit();
            this.dgvtui.SuspendLayout();
            this.SuspendLayout();
            // 
            // radButton8
            // 
            this.radButton8.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.radButton8.Location = new System.Drawing.Point(259, 93);
            this.radButton8.Name = "radButton8";
            this.radButton8.Size = new System.Drawing.Size(91, 24);
            this.radButton8.TabIndex = 7;
            this.radButton8.Text = "导出选中行";
            this.radButton8.Click += new System.EventHandler(this.radButton8_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radButton2);
            this.groupBox1.Controls.Add(this.radButton1);
            this.groupBox1.Controls.Add(this.gdv1);
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Cursor = System.Windows.Forms.Cursors.Default;
            this.groupBox1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox1.Location = new System.Drawing.Point(167, 107);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(496, 227);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "推荐类目";
            this.groupBox1.Visible = false;
            // 
            // radButton2
            // 
            this.radButton2.Cursor = System.Windows.Forms.Cursors.Default;
            this.radButton2.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.radButton2.Location = new System.Drawing.Point(267, 197);
            this.radButton2.Name = "radButton2";
            this.radButton2.Size = new System.Drawing.Size(73, 24);
            this.radButton2.TabIndex = 2;
            this.radButton2.Text = "关 闭";
            this.radButton2.Click += new System.EventHandler(this.radButton2_Click);
            // 
            // radButton1
            // 
            this.radButton1.Cursor = System.Windows.Forms.Cursors.Default;
            this.radButton1.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.radButton1.Location = new System.Drawing.Point(137, 197);
            this.radButton1.Name = "radButton1";
            this.radButton1.Size = new System.Drawing.Size(107, 24);
            this.radButton1.TabIndex = 1;
            this.radButton1.Text = "取消推荐";
            this.radButton1.Click += new System.EventHandler(this.radButton1_Click);
            // 
            // gdv1
            // 
            this.gdv1.Cursor = System.Windows.Forms.Cursors.Default;
            this.gdv1.Dock = System.Windows.Forms.DockStyle.Top;
            this.gdv1.Location = new System.Drawing.Point(3, 22);
            gridViewTextBoxColumn1.HeaderText = "序号";
            gridViewTextBoxColumn1.ReadOnly = true;
            gridViewTextBoxColumn1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn1.UniqueName = "column1";
            gridViewTextBoxColumn1.Width = 60;
            gridViewTextBoxColumn2.HeaderText = "商品类目名称";
            gridViewTextBoxColumn2.ReadOnly = true;
            gridViewTextBoxColumn2.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn2.UniqueName = "column2";
            gridViewTextBoxColumn2.Width = 120;
            gridViewTextBoxColumn3.HeaderText = "url";
            gridViewTextBoxColumn3.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn3.UniqueName = "column4";
            gridViewTextBoxColumn3.Width = 220;
            gridViewTextBoxColumn4.HeaderText = "id";
            gridViewTextBoxColumn4.IsVisible = false;
            gridViewTextBoxColumn4.UniqueName = "column6";
            gridViewCheckBoxColumn1.DataType = typeof(bool);
            gridViewCheckBoxColumn1.HeaderText = "选择";
            gridViewCheckBoxColumn1.UniqueName = "column5";
            this.gdv1.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn1);
            this.gdv1.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn2);
            this.gdv1.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn3);
            this.gdv1.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn4);
            this.gdv1.MasterGridViewTemplate.Columns.Add(gridViewCheckBoxColumn1);
            this.gdv1.Name = "gdv1";
            this.gdv1.Size = new System.Drawing.Size(490, 169);
            this.gdv1.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Cursor = System.Windows.Forms.Cursors.SizeAll;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 22);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(490, 202);
            this.panel1.TabIndex = 3;
            this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.Orange;
            this.label1.Location = new System.Drawing.Point(242, 206);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(207, 25);
            this.label1.TabIndex = 0;
            this.label1.Text = "正在检测推荐设置...";
            // 
            // linkLabel6
            // 
            this.linkLabel6.AutoSize = true;
            this.linkLabel6.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.linkLabel6.Location = new System.Drawing.Point(415, 98);
            this.linkLabel6.Name = "linkLabel6";
            this.linkLabel6.Size = new System.Drawing.Size(121, 20);
            this.linkLabel6.TabIndex = 11;
            this.linkLabel6.TabStop = true;
            this.linkLabel6.Text = "管理我推荐的类目";
            this.linkLabel6.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel6_LinkClicked);
            // 
            // radButton6
            // 
            this.radButton6.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.radButton6.Location = new System.Drawing.Point(88, 93);
            this.radButton6.Name = "radButton6";
            this.radButton6.Size = new System.Drawing.Size(167, 24);
            this.radButton6.TabIndex = 10;
            this.radButton6.Text = "将此类目设置为自动推荐";
            this.radButton6.Click += new System.EventHandler(this.radButton6_Click);
            // 
            // radButton5
            // 
            this.radButton5.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.radButton5.Location = new System.Drawing.Point(14, 93);
            this.radButton5.Name = "radButton5";
            this.radButton5.Size = new System.Drawing.Size(69, 24);
            this.radButton5.TabIndex = 9;
            this.radButton5.Text = "开始推荐";
            this.radButton5.Click += new System.EventHandler(this.radButton5_Click);
            // 
            // radTextBox6
            // 
            this.radTextBox6.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.radTextBox6.Location = new System.Drawing.Point(547, 97);
            this.radTextBox6.Name = "radTextBox6";
            this.radTextBox6.NullText = "请在这里输入中心匹配词,不填写时推荐所有";
            this.radTextBox6.Size = new System.Drawing.Size(281, 25);
            this.radTextBox6.TabIndex = 8;
            this.radTextBox6.TabStop = false;
            this.radTextBox6.Visible = false;
            // 
            // groupBox16
            // 
            this.groupBox16.Controls.Add(this.cmbLM3);
            this.groupBox16.Controls.Add(this.cmbLM2);
            this.groupBox16.Controls.Add(this.cmbLM1);
            this.groupBox16.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox16.Location = new System.Drawing.Point(12, 12);
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Size = new System.Drawing.Size(816, 75);
            this.groupBox16.TabIndex = 6;
            this.groupBox16.TabStop = false;
            this.groupBox16.Text = "魔方类目选择";
            // 
            // cmbLM3
            // 
            this.cmbLM3.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cmbLM3.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.cmbLM3.Location = new System.Drawing.Point(503, 33);
            this.cmbLM3.Name = "cmbLM3";
            this.cmbLM3.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.FitToAvailableSize;
            this.cmbLM3.Size = new System.Drawing.Size(190, 25);
            this.cmbLM3.TabIndex = 5;
            this.cmbLM3.TabStop = false;
            // 
            // cmbLM2
            // 
            this.cmbLM2.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cmbLM2.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.cmbLM2.Location = new System.Drawing.Point(264, 33);
            this.cmbLM2.Name = "cmbLM2";
            this.cmbLM2.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.FitToAvailableSize;
            this.cmbLM2.Size = new System.Drawing.Size(190, 25);
            this.cmbLM2.TabIndex = 4;
            this.cmbLM2.TabStop = false;
            this.cmbLM2.SelectedIndexChanged += new System.EventHandler(this.cmbLM2_SelectedIndexChanged);
            // 
            // cmbLM1
            // 
            this.cmbLM1.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cmbLM1.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.cmbLM1.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radComboBoxItem1,
            this.radComboBoxItem2,
            this.radComboBoxItem3,
            this.radComboBoxItem4,
            this.radComboBoxItem5,
            this.radComboBoxItem6,
            this.radComboBoxItem7,
            this.radComboBoxItem8});
            this.cmbLM1.Location = new System.Drawing.Point(25, 33);
            this.cmbLM1.Name = "cmbLM1";
            this.cmbLM1.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.FitToAvailableSize;
            this.cmbLM1.Size = new System.Drawing.Size(190, 25);
            this.cmbLM1.TabIndex = 3;
            this.cmbLM1.TabStop = false;
            this.cmbLM1.SelectedIndexChanged += new System.EventHandler(this.cmbLM1_SelectedIndexChanged);
            // 
            // radComboBoxItem1
            // 
            this.radComboBoxItem1.Name = "radComboBoxItem1";
            this.radComboBoxItem1.Text = "服饰";
            // 
            // radComboBoxItem2
            // 
            this.radComboBoxItem2.Name = "radComboBoxItem2";
            this.radComboBoxItem2.Text = "数码家电";
            // 
            // radComboBoxItem3
            // 
            this.radComboBoxItem3.Name = "radComboBoxItem3";
            this.radComboBoxItem3.Text = "化妆品";
            // 
            // radComboBoxItem4
            // 
            this.radComboBoxItem4.Name = "radComboBoxItem4";
            this.radComboBoxItem4.Text = "母婴";
            // 
            // radComboBoxItem5
            // 
            this.radComboBoxItem5.Name = "radComboBoxItem5";
            this.radComboBoxItem5.Text = "食品";
            // 
            // radComboBoxItem6
            // 
            this.radComboBoxItem6.Name = "radComboBoxItem6";
            this.radComboBoxItem6.Text = "文体";
            // 
            // radComboBoxItem7
            // 
            this.radComboBoxItem7.Name = "radComboBoxItem7";
            this.radComboBoxItem7.Text = "家居";
            // 
            // radComboBoxItem8
            // 
            this.radComboBoxItem8.Name = "radComboBoxItem8";
            this.radComboBoxItem8.Text = "车|玩具|宠物";
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.checkBox1.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.checkBox1.Location = new System.Drawing.Point(357, 97);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(56, 24);
            this.checkBox1.TabIndex = 13;
            this.checkBox1.Text = "全选";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // dgvtui
            // 
            this.dgvtui.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvtui.Controls.Add(this.groupBox1);
            this.dgvtui.Controls.Add(this.label1);
            this.dgvtui.Location = new System.Drawing.Point(14, 126);
            gridViewTextBoxColumn5.CustomDataOperation = Telerik.WinControls.UI.CustomDataOperation.Sorting;
            gridViewTextBoxColumn5.FieldName = "Tj0";
            gridViewTextBoxColumn5.HeaderText = "序号";
            gridViewTextBoxColumn5.ReadOnly = true;
            gridViewTextBoxColumn5.UniqueName = "column1";
            gridViewTextBoxColumn5.Width = 100;
            gridViewTextBoxColumn6.CustomDataOperation = Telerik.WinControls.UI.CustomDataOperation.Sorting;
            gridViewTextBoxColumn6.FieldName = "Tj1";
            gridViewTextBoxColumn6.HeaderText = "推荐关键词";
            gridViewTextBoxColumn6.UniqueName = "column2";
            gridViewTextBoxColumn6.Width = 250;
            gridViewTextBoxColumn7.CustomDataOperation = Telerik.WinControls.UI.CustomDataOperation.Sorting;
            gridViewTextBoxColumn7.FieldName = "Tj2";
            gridViewTextBoxColumn7.HeaderText = "关注指数";
            gridViewTextBoxColumn7.ReadOnly = true;
            gridViewTextBoxColumn7.UniqueName = "column3";
            gridViewTextBoxColumn7.Width = 130;
            gridViewTextBoxColumn8.CustomDataOperation = Telerik.WinControls.UI.CustomDataOperation.Sorting;
            gridViewTextBoxColumn8.FieldName = "Tj3";
            gridViewTextBoxColumn8.HeaderText = "升降幅度";
            gridViewTextBoxColumn8.ReadOnly = true;
            gridViewTextBoxColumn8.UniqueName = "column4";
            gridViewTextBoxColumn8.Width = 100;
            gridViewTextBoxColumn9.CustomDataOperation = Telerik.WinControls.UI.CustomDataOperation.Sorting;
            gridViewTextBoxColumn9.FieldName = "Tj4";
            gridViewTextBoxColumn9.HeaderText = "升降位次";
            gridViewTextBoxColumn9.ReadOnly = true;
            gridViewTextBoxColumn9.UniqueName = "column5";
            gridViewTextBoxColumn9.Width = 100;
            gridViewCheckBoxColumn2.DataType = typeof(bool);
            gridViewCheckBoxColumn2.HeaderText = "选择";
            gridViewCheckBoxColumn2.UniqueName = "column8";
            this.dgvtui.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn5);
            this.dgvtui.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn6);
            this.dgvtui.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn7);
            this.dgvtui.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn8);
            this.dgvtui.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn9);
            this.dgvtui.MasterGridViewTemplate.Columns.Add(gridViewCheckBoxColumn2);
            this.dgvtui.Name = "dgvtui";
            this.dgvtui.Size = new System.Drawing.Size(826, 410);
            this.dgvtui.TabIndex = 14;
            this.dgvtui.CellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(this.dgvtui_CellFormatting);
            // 
            // UHostControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(239)))), ((int)(((byte)(249)))));
            this.Controls.Add(this.dgvtui);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.radButton8);
            this.Controls.Add(this.radTextBox6);
            this.Controls.Add(this.linkLabel6);
            this.Controls.Add(this.radButton6);
            this.Controls.Add(this.radButton5);
            this.Controls.Add(this.groupBox16);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "UHostControl";
            this.Size = new System.Drawing.Size(853, 539);
            this.Load += new System.EventHandler(this.UHostControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.radButton8)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radButton2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gdv1.MasterGridViewTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gdv1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox6)).EndInit();
            this.groupBox16.ResumeLayout(false);
            this.groupBox16.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLM3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLM2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLM1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvtui.MasterGridViewTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvtui)).EndInit();
            this.dgvtui.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Telerik.WinControls.UI.RadButton radButton8;
        private System.Windows.Forms.LinkLabel linkLabel6;
        private Telerik.WinControls.UI.RadButton radButton6;
        private Telerik.WinControls.UI.RadButton radButton5;
        private Telerik.WinControls.UI.RadTextBox radTextBox6;
        private System.Windows.Forms.GroupBox groupBox16;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private Telerik.WinControls.UI.RadGridView gdv1;
        private Telerik.WinControls.UI.RadButton radButton1;
        private Telerik.WinControls.UI.RadButton radButton2;
        private System.Windows.Forms.Panel panel1;
        private Telerik.WinControls.UI.RadComboBox cmbLM3;
        private Telerik.WinControls.UI.RadComboBox cmbLM2;
        private Telerik.WinControls.UI.RadComboBox cmbLM1;
        private Telerik.WinControls.UI.RadComboBoxItem radComboBoxItem1;
        private Telerik.WinControls.UI.RadComboBoxItem radComboBoxItem2;
        private Telerik.WinControls.UI.RadComboBoxItem radComboBoxItem3;
        private Telerik.WinControls.UI.RadComboBoxItem radComboBoxItem4;
        private Telerik.WinControls.UI.RadComboBoxItem radComboBoxItem5;
        private Telerik.WinControls.UI.RadComboBoxItem radComboBoxItem6;
        private Telerik.WinControls.UI.RadComboBoxItem radComboBoxItem7;
        private Telerik.WinControls.UI.RadComboBoxItem radComboBoxItem8;
        private Telerik.WinControls.UI.RadGridView dgvtui;
    }
}
