namespace TaobaoSEO.seedkeys
{
    partial class FeeArea
    {
        private System.ComponentModel.IContainer components = null;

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
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewImageColumn gridViewImageColumn1 = new Telerik.WinControls.UI.GridViewImageColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn2 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn3 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn4 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn5 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn6 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn7 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewImageColumn gridViewImageColumn2 = new Telerik.WinControls.UI.GridViewImageColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn8 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn9 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txttime = new Telerik.WinControls.UI.RadTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.radButton2 = new Telerik.WinControls.UI.RadButton();
            this.radButton1 = new Telerik.WinControls.UI.RadButton();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lb_messages = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radButton3 = new Telerik.WinControls.UI.RadButton();
            this.label5 = new System.Windows.Forms.Label();
            this.dgv_goods = new Telerik.WinControls.UI.RadGridView();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.dgv_info = new Telerik.WinControls.UI.RadGridView();
            this.pageSetupDialog1 = new System.Windows.Forms.PageSetupDialog();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.lb_next = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txttime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton1)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radButton3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_goods)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_info)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txttime);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.radButton2);
            this.groupBox1.Controls.Add(this.radButton1);
            this.groupBox1.Controls.Add(this.comboBox2);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.lb_messages);
            this.groupBox1.Location = new System.Drawing.Point(2, 15);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(911, 60);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "查询";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(521, 31);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(17, 12);
            this.label4.TabIndex = 12;
            this.label4.Text = "分";
            // 
            // txttime
            // 
            this.txttime.Location = new System.Drawing.Point(458, 27);
            this.txttime.Name = "txttime";
            this.txttime.Size = new System.Drawing.Size(57, 21);
            this.txttime.TabIndex = 11;
            this.txttime.TabStop = false;
            this.txttime.Text = "30";
            this.txttime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txttime_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(393, 31);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 12);
            this.label3.TabIndex = 10;
            this.label3.Text = "时间间隔:";
            // 
            // radButton2
            // 
            this.radButton2.Location = new System.Drawing.Point(43, 24);
            this.radButton2.Name = "radButton2";
            this.radButton2.Size = new System.Drawing.Size(95, 24);
            this.radButton2.TabIndex = 9;
            this.radButton2.Text = "登陆";
            this.radButton2.Click += new System.EventHandler(this.radButton2_Click);
            // 
            // radButton1
            // 
            this.radButton1.Location = new System.Drawing.Point(550, 24);
            this.radButton1.Name = "radButton1";
            this.radButton1.Size = new System.Drawing.Size(95, 24);
            this.radButton1.TabIndex = 8;
            this.radButton1.Text = "开始查询";
            this.radButton1.Click += new System.EventHandler(this.radButton1_Click);
            // 
            // comboBox2
            // 
            this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Location = new System.Drawing.Point(233, 26);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(121, 20);
            this.comboBox2.TabIndex = 7;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(150, 30);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 6;
            this.label2.Text = "终端选择：";
            // 
            // lb_messages
            // 
            this.lb_messages.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.lb_messages.Location = new System.Drawing.Point(663, 25);
            this.lb_messages.Name = "lb_messages";
            this.lb_messages.Size = new System.Drawing.Size(217, 23);
            this.lb_messages.TabIndex = 5;
            this.lb_messages.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.radButton3);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.dgv_goods);
            this.groupBox2.Controls.Add(this.dateTimePicker1);
            this.groupBox2.Location = new System.Drawing.Point(2, 92);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(708, 520);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "输出";
            // 
            // radButton3
            // 
            this.radButton3.Location = new System.Drawing.Point(163, 20);
            this.radButton3.Name = "radButton3";
            this.radButton3.Size = new System.Drawing.Size(64, 24);
            this.radButton3.TabIndex = 19;
            this.radButton3.Text = "数据筛选";
            this.radButton3.Click += new System.EventHandler(this.radButton3_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(19, 25);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 12);
            this.label5.TabIndex = 20;
            this.label5.Text = "时间：";
            // 
            // dgv_goods
            // 
            this.dgv_goods.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv_goods.Location = new System.Drawing.Point(6, 44);
            this.dgv_goods.MasterGridViewTemplate.AllowAddNewRow = false;
            this.dgv_goods.MasterGridViewTemplate.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill;
            gridViewTextBoxColumn1.HeaderText = "序号";
            gridViewTextBoxColumn1.UniqueName = "column1";
            gridViewImageColumn1.DataType = typeof(System.Drawing.Image);
            gridViewImageColumn1.HeaderText = "图片";
            gridViewImageColumn1.UniqueName = "column2";
            gridViewImageColumn1.Width = 70;
            gridViewTextBoxColumn2.HeaderText = "标题";
            gridViewTextBoxColumn2.UniqueName = "column3";
            gridViewTextBoxColumn2.Width = 350;
            gridViewTextBoxColumn3.HeaderText = "访客数";
            gridViewTextBoxColumn3.UniqueName = "column4";
            gridViewTextBoxColumn4.HeaderText = "浏览数";
            gridViewTextBoxColumn4.UniqueName = "column5";
            gridViewTextBoxColumn5.HeaderText = "金额";
            gridViewTextBoxColumn5.UniqueName = "column6";
            gridViewTextBoxColumn6.HeaderText = "买家数";
            gridViewTextBoxColumn6.UniqueName = "column7";
            gridViewTextBoxColumn7.HeaderText = "转化率";
            gridViewTextBoxColumn7.UniqueName = "column8";
            gridViewImageColumn2.DataType = typeof(System.Drawing.Image);
            gridViewImageColumn2.HeaderText = "查看";
            gridViewImageColumn2.UniqueName = "column9";
            this.dgv_goods.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn1);
            this.dgv_goods.MasterGridViewTemplate.Columns.Add(gridViewImageColumn1);
            this.dgv_goods.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn2);
            this.dgv_goods.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn3);
            this.dgv_goods.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn4);
            this.dgv_goods.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn5);
            this.dgv_goods.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn6);
            this.dgv_goods.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn7);
            this.dgv_goods.MasterGridViewTemplate.Columns.Add(gridViewImageColumn2);
            this.dgv_goods.MasterGridViewTemplate.ShowRowHeaderColumn = false;
            this.dgv_goods.Name = "dgv_goods";
            this.dgv_goods.ShowGroupPanel = false;
            this.dgv_goods.Size = new System.Drawing.Size(696, 470);
            this.dgv_goods.TabIndex = 0;
            this.dgv_goods.CellClick += new Telerik.WinControls.UI.GridViewCellEventHandler(this.dgv_goods_CellClick);
            this.dgv_goods.CellDoubleClick += new Telerik.WinControls.UI.GridViewCellEventHandler(this.dgv_goods_CellDoubleClick);
            this.dgv_goods.CreateRow += new Telerik.WinControls.UI.GridViewCreateRowEventHandler(this.dgv_goods_CreateRow);
            this.dgv_goods.Click += new System.EventHandler(this.dgv_goods_Click);
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Location = new System.Drawing.Point(63, 20);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(94, 21);
            this.dateTimePicker1.TabIndex = 18;
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(56, 18);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(90, 20);
            this.comboBox1.TabIndex = 0;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "时间：";
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.dgv_info);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.comboBox1);
            this.groupBox3.Location = new System.Drawing.Point(716, 92);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(166, 520);
            this.groupBox3.TabIndex = 10;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "流量来源";
            // 
            // dgv_info
            // 
            this.dgv_info.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv_info.Location = new System.Drawing.Point(6, 44);
            this.dgv_info.MasterGridViewTemplate.AllowAddNewRow = false;
            this.dgv_info.MasterGridViewTemplate.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill;
            gridViewTextBoxColumn8.HeaderText = "来源";
            gridViewTextBoxColumn8.UniqueName = "column1";
            gridViewTextBoxColumn8.Width = 120;
            gridViewTextBoxColumn9.HeaderText = "访问量";
            gridViewTextBoxColumn9.UniqueName = "column2";
            this.dgv_info.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn8);
            this.dgv_info.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn9);
            this.dgv_info.MasterGridViewTemplate.ShowRowHeaderColumn = false;
            this.dgv_info.Name = "dgv_info";
            this.dgv_info.ShowGroupPanel = false;
            this.dgv_info.Size = new System.Drawing.Size(154, 470);
            this.dgv_info.TabIndex = 2;
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // lb_next
            // 
            this.lb_next.AutoSize = true;
            this.lb_next.Location = new System.Drawing.Point(481, 81);
            this.lb_next.Name = "lb_next";
            this.lb_next.Size = new System.Drawing.Size(209, 12);
            this.lb_next.TabIndex = 13;
            this.lb_next.Text = "温馨提示：店铺流量大则设置短间隔！";
            // 
            // FeeArea
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(239)))), ((int)(((byte)(249)))));
            this.Controls.Add(this.lb_next);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "FeeArea";
            this.Size = new System.Drawing.Size(1060, 630);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txttime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton1)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radButton3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_goods)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_info)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label lb_messages;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.Label label2;
        private Telerik.WinControls.UI.RadGridView dgv_goods;
        private Telerik.WinControls.UI.RadGridView dgv_info;
        private Telerik.WinControls.UI.RadButton radButton1;
        private Telerik.WinControls.UI.RadButton radButton2;
        private Telerik.WinControls.UI.RadTextBox txttime;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.PageSetupDialog pageSetupDialog1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lb_next;
        private Telerik.WinControls.UI.RadButton radButton3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
    }
}
