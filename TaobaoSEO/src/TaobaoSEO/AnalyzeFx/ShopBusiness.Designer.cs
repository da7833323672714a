using System.Windows.Forms;

namespace TaobaoSEO.AnalyzeFx
{
    partial class ShopBusiness
    {
        private Telerik.WinControls.UI.RadTabStrip radTabStrip10;
        private Telerik.WinControls.UI.TabItem tabItem1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker jy_StartTime;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker jy_EndTime;
        private Telerik.WinControls.UI.RadButton rbtn_CxJy;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.LinkLabel lkbtn_CxJy7;
        private System.Windows.Forms.LinkLabel lkbtn_CxJy30;
        private System.Windows.Forms.DataGridView grv_Jy;

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.radTabStrip10 = new Telerik.WinControls.UI.RadTabStrip();
            this.tabItem1 = new Telerik.WinControls.UI.TabItem();
            this.label1 = new System.Windows.Forms.Label();
            this.jy_StartTime = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.jy_EndTime = new System.Windows.Forms.DateTimePicker();
            this.rbtn_CxJy = new Telerik.WinControls.UI.RadButton();
            this.label3 = new System.Windows.Forms.Label();
            this.lkbtn_CxJy7 = new System.Windows.Forms.LinkLabel();
            this.lkbtn_CxJy30 = new System.Windows.Forms.LinkLabel();
            this.grv_Jy = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.grv_Jy)).BeginInit();
            this.SuspendLayout();
            // 
            // radTabStrip10
            // 
            this.radTabStrip10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radTabStrip10.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.tabItem1});
            this.radTabStrip10.Location = new System.Drawing.Point(0, 0);
            this.radTabStrip10.Name = "radTabStrip10";
            this.radTabStrip10.Size = new System.Drawing.Size(860, 550);
            this.radTabStrip10.TabIndex = 0;
            // 
            // tabItem1
            // 
            this.tabItem1.Name = "tabItem1";
            this.tabItem1.Text = "店铺经营";
            this.tabItem1.ContentPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(239)))), ((int)(((byte)(249)))));
            this.tabItem1.ContentPanel.Controls.Add(this.label1);
            this.tabItem1.ContentPanel.Controls.Add(this.jy_StartTime);
            this.tabItem1.ContentPanel.Controls.Add(this.label2);
            this.tabItem1.ContentPanel.Controls.Add(this.jy_EndTime);
            this.tabItem1.ContentPanel.Controls.Add(this.rbtn_CxJy);
            this.tabItem1.ContentPanel.Controls.Add(this.label3);
            this.tabItem1.ContentPanel.Controls.Add(this.lkbtn_CxJy7);
            this.tabItem1.ContentPanel.Controls.Add(this.lkbtn_CxJy30);
            this.tabItem1.ContentPanel.Controls.Add(this.grv_Jy);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 14);
            this.label1.Name = "label1";
            this.label1.Text = "开始时间：";
            // 
            // jy_StartTime
            // 
            this.jy_StartTime.Location = new System.Drawing.Point(80, 10);
            this.jy_StartTime.Name = "jy_StartTime";
            this.jy_StartTime.Size = new System.Drawing.Size(130, 21);
            this.jy_StartTime.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(220, 14);
            this.label2.Name = "label2";
            this.label2.Text = "结束时间：";
            // 
            // jy_EndTime
            // 
            this.jy_EndTime.Location = new System.Drawing.Point(290, 10);
            this.jy_EndTime.Name = "jy_EndTime";
            this.jy_EndTime.Size = new System.Drawing.Size(130, 21);
            this.jy_EndTime.TabIndex = 2;
            // 
            // rbtn_CxJy
            // 
            this.rbtn_CxJy.Location = new System.Drawing.Point(435, 7);
            this.rbtn_CxJy.Name = "rbtn_CxJy";
            this.rbtn_CxJy.Size = new System.Drawing.Size(130, 26);
            this.rbtn_CxJy.TabIndex = 3;
            this.rbtn_CxJy.Text = "查询店铺经营";
            this.rbtn_CxJy.Click += new System.EventHandler(this.rbtn_CxJy_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(580, 14);
            this.label3.Name = "label3";
            this.label3.Text = "快速查询：";
            // 
            // lkbtn_CxJy7
            // 
            this.lkbtn_CxJy7.AutoSize = true;
            this.lkbtn_CxJy7.Location = new System.Drawing.Point(650, 14);
            this.lkbtn_CxJy7.Name = "lkbtn_CxJy7";
            this.lkbtn_CxJy7.TabIndex = 4;
            this.lkbtn_CxJy7.TabStop = true;
            this.lkbtn_CxJy7.Text = "最近7天";
            this.lkbtn_CxJy7.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkbtn_CxJy7_LinkClicked);
            // 
            // lkbtn_CxJy30
            // 
            this.lkbtn_CxJy30.AutoSize = true;
            this.lkbtn_CxJy30.Location = new System.Drawing.Point(720, 14);
            this.lkbtn_CxJy30.Name = "lkbtn_CxJy30";
            this.lkbtn_CxJy30.TabIndex = 5;
            this.lkbtn_CxJy30.TabStop = true;
            this.lkbtn_CxJy30.Text = "最近30天";
            this.lkbtn_CxJy30.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkbtn_CxJy30_LinkClicked);
            // 
            // grv_Jy
            // 
            this.grv_Jy.AllowUserToAddRows = false;
            this.grv_Jy.AllowUserToDeleteRows = false;
            this.grv_Jy.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grv_Jy.BackgroundColor = System.Drawing.Color.White;
            this.grv_Jy.Columns.Add("jy_Id", "宝贝ID");
            this.grv_Jy.Columns.Add("jy_Name", "宝贝名称");
            this.grv_Jy.Columns.Add("jy_Num", "成交件数");
            this.grv_Jy.Location = new System.Drawing.Point(8, 42);
            this.grv_Jy.Name = "grv_Jy";
            this.grv_Jy.ReadOnly = true;
            this.grv_Jy.RowHeadersVisible = false;
            this.grv_Jy.Size = new System.Drawing.Size(840, 470);
            this.grv_Jy.TabIndex = 6;
            // 
            // ShopBusiness
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.radTabStrip10);
            this.Name = "ShopBusiness";
            this.Size = new System.Drawing.Size(860, 550);
            ((System.ComponentModel.ISupportInitialize)(this.grv_Jy)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
