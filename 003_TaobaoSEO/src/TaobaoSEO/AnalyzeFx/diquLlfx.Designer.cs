using System.Windows.Forms;

namespace TaobaoSEO.AnalyzeFx
{
    partial class diquLlfx
    {
        private Telerik.WinControls.UI.RadTabStrip radTabStrip10;
        private Telerik.WinControls.UI.TabItem tabItem1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker diqu_StartTime;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker diqu_EndTime;
        private Telerik.WinControls.UI.RadButton rbtn_CxDiquLl;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.LinkLabel lkbtn_CxDiquLl7;
        private System.Windows.Forms.LinkLabel lkbtn_CxDiquLl30;
        private System.Windows.Forms.DataGridView grv_DiquLl;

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
            this.diqu_StartTime = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.diqu_EndTime = new System.Windows.Forms.DateTimePicker();
            this.rbtn_CxDiquLl = new Telerik.WinControls.UI.RadButton();
            this.label3 = new System.Windows.Forms.Label();
            this.lkbtn_CxDiquLl7 = new System.Windows.Forms.LinkLabel();
            this.lkbtn_CxDiquLl30 = new System.Windows.Forms.LinkLabel();
            this.grv_DiquLl = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.grv_DiquLl)).BeginInit();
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
            this.tabItem1.Text = "地区流量";
            this.tabItem1.ContentPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(239)))), ((int)(((byte)(249)))));
            this.tabItem1.ContentPanel.Controls.Add(this.label1);
            this.tabItem1.ContentPanel.Controls.Add(this.diqu_StartTime);
            this.tabItem1.ContentPanel.Controls.Add(this.label2);
            this.tabItem1.ContentPanel.Controls.Add(this.diqu_EndTime);
            this.tabItem1.ContentPanel.Controls.Add(this.rbtn_CxDiquLl);
            this.tabItem1.ContentPanel.Controls.Add(this.label3);
            this.tabItem1.ContentPanel.Controls.Add(this.lkbtn_CxDiquLl7);
            this.tabItem1.ContentPanel.Controls.Add(this.lkbtn_CxDiquLl30);
            this.tabItem1.ContentPanel.Controls.Add(this.grv_DiquLl);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 14);
            this.label1.Name = "label1";
            this.label1.Text = "开始时间：";
            // 
            // diqu_StartTime
            // 
            this.diqu_StartTime.Location = new System.Drawing.Point(80, 10);
            this.diqu_StartTime.Name = "diqu_StartTime";
            this.diqu_StartTime.Size = new System.Drawing.Size(130, 21);
            this.diqu_StartTime.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(220, 14);
            this.label2.Name = "label2";
            this.label2.Text = "结束时间：";
            // 
            // diqu_EndTime
            // 
            this.diqu_EndTime.Location = new System.Drawing.Point(290, 10);
            this.diqu_EndTime.Name = "diqu_EndTime";
            this.diqu_EndTime.Size = new System.Drawing.Size(130, 21);
            this.diqu_EndTime.TabIndex = 2;
            // 
            // rbtn_CxDiquLl
            // 
            this.rbtn_CxDiquLl.Location = new System.Drawing.Point(435, 7);
            this.rbtn_CxDiquLl.Name = "rbtn_CxDiquLl";
            this.rbtn_CxDiquLl.Size = new System.Drawing.Size(130, 26);
            this.rbtn_CxDiquLl.TabIndex = 3;
            this.rbtn_CxDiquLl.Text = "查询地区流量变化";
            this.rbtn_CxDiquLl.Click += new System.EventHandler(this.rbtn_CxDiquLl_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(580, 14);
            this.label3.Name = "label3";
            this.label3.Text = "快速查询：";
            // 
            // lkbtn_CxDiquLl7
            // 
            this.lkbtn_CxDiquLl7.AutoSize = true;
            this.lkbtn_CxDiquLl7.Location = new System.Drawing.Point(650, 14);
            this.lkbtn_CxDiquLl7.Name = "lkbtn_CxDiquLl7";
            this.lkbtn_CxDiquLl7.TabIndex = 4;
            this.lkbtn_CxDiquLl7.TabStop = true;
            this.lkbtn_CxDiquLl7.Text = "最近7天";
            this.lkbtn_CxDiquLl7.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkbtn_CxDiquLl7_LinkClicked);
            // 
            // lkbtn_CxDiquLl30
            // 
            this.lkbtn_CxDiquLl30.AutoSize = true;
            this.lkbtn_CxDiquLl30.Location = new System.Drawing.Point(720, 14);
            this.lkbtn_CxDiquLl30.Name = "lkbtn_CxDiquLl30";
            this.lkbtn_CxDiquLl30.TabIndex = 5;
            this.lkbtn_CxDiquLl30.TabStop = true;
            this.lkbtn_CxDiquLl30.Text = "最近30天";
            this.lkbtn_CxDiquLl30.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkbtn_CxDiquLl30_LinkClicked);
            // 
            // grv_DiquLl
            // 
            this.grv_DiquLl.AllowUserToAddRows = false;
            this.grv_DiquLl.AllowUserToDeleteRows = false;
            this.grv_DiquLl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grv_DiquLl.BackgroundColor = System.Drawing.Color.White;
            this.grv_DiquLl.Columns.Add("diqu_Xl", "地区\\时间");
            this.grv_DiquLl.Location = new System.Drawing.Point(8, 42);
            this.grv_DiquLl.Name = "grv_DiquLl";
            this.grv_DiquLl.ReadOnly = true;
            this.grv_DiquLl.RowHeadersVisible = false;
            this.grv_DiquLl.Size = new System.Drawing.Size(840, 470);
            this.grv_DiquLl.TabIndex = 6;
            // 
            // diquLlfx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.radTabStrip10);
            this.Name = "diquLlfx";
            this.Size = new System.Drawing.Size(860, 550);
            ((System.ComponentModel.ISupportInitialize)(this.grv_DiquLl)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
