using System.Windows.Forms;

namespace TaobaoSEO.AnalyzeFx
{
    partial class gjcTopLlfx
    {
        private Telerik.WinControls.UI.RadTabStrip radTabStrip10;
        private Telerik.WinControls.UI.TabItem tabItem1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker gjc_StartTime;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker gjc_EndTime;
        private Telerik.WinControls.UI.RadButton rbtn_CxGjcLl;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.LinkLabel lkbtn_CxGjcLl7;
        private System.Windows.Forms.LinkLabel lkbtn_CxGjcLl30;
        private System.Windows.Forms.DataGridView grv_GjcLl;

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
            this.gjc_StartTime = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.gjc_EndTime = new System.Windows.Forms.DateTimePicker();
            this.rbtn_CxGjcLl = new Telerik.WinControls.UI.RadButton();
            this.label3 = new System.Windows.Forms.Label();
            this.lkbtn_CxGjcLl7 = new System.Windows.Forms.LinkLabel();
            this.lkbtn_CxGjcLl30 = new System.Windows.Forms.LinkLabel();
            this.grv_GjcLl = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.grv_GjcLl)).BeginInit();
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
            this.tabItem1.Text = "关键词TOP流量";
            this.tabItem1.ContentPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(239)))), ((int)(((byte)(249)))));
            this.tabItem1.ContentPanel.Controls.Add(this.label1);
            this.tabItem1.ContentPanel.Controls.Add(this.gjc_StartTime);
            this.tabItem1.ContentPanel.Controls.Add(this.label2);
            this.tabItem1.ContentPanel.Controls.Add(this.gjc_EndTime);
            this.tabItem1.ContentPanel.Controls.Add(this.rbtn_CxGjcLl);
            this.tabItem1.ContentPanel.Controls.Add(this.label3);
            this.tabItem1.ContentPanel.Controls.Add(this.lkbtn_CxGjcLl7);
            this.tabItem1.ContentPanel.Controls.Add(this.lkbtn_CxGjcLl30);
            this.tabItem1.ContentPanel.Controls.Add(this.grv_GjcLl);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 14);
            this.label1.Name = "label1";
            this.label1.Text = "开始时间：";
            // 
            // gjc_StartTime
            // 
            this.gjc_StartTime.Location = new System.Drawing.Point(80, 10);
            this.gjc_StartTime.Name = "gjc_StartTime";
            this.gjc_StartTime.Size = new System.Drawing.Size(130, 21);
            this.gjc_StartTime.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(220, 14);
            this.label2.Name = "label2";
            this.label2.Text = "结束时间：";
            // 
            // gjc_EndTime
            // 
            this.gjc_EndTime.Location = new System.Drawing.Point(290, 10);
            this.gjc_EndTime.Name = "gjc_EndTime";
            this.gjc_EndTime.Size = new System.Drawing.Size(130, 21);
            this.gjc_EndTime.TabIndex = 2;
            // 
            // rbtn_CxGjcLl
            // 
            this.rbtn_CxGjcLl.Location = new System.Drawing.Point(435, 7);
            this.rbtn_CxGjcLl.Name = "rbtn_CxGjcLl";
            this.rbtn_CxGjcLl.Size = new System.Drawing.Size(130, 26);
            this.rbtn_CxGjcLl.TabIndex = 3;
            this.rbtn_CxGjcLl.Text = "查询关键词流量变化";
            this.rbtn_CxGjcLl.Click += new System.EventHandler(this.rbtn_CxGjcLl_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(580, 14);
            this.label3.Name = "label3";
            this.label3.Text = "快速查询：";
            // 
            // lkbtn_CxGjcLl7
            // 
            this.lkbtn_CxGjcLl7.AutoSize = true;
            this.lkbtn_CxGjcLl7.Location = new System.Drawing.Point(650, 14);
            this.lkbtn_CxGjcLl7.Name = "lkbtn_CxGjcLl7";
            this.lkbtn_CxGjcLl7.TabIndex = 4;
            this.lkbtn_CxGjcLl7.TabStop = true;
            this.lkbtn_CxGjcLl7.Text = "最近7天";
            this.lkbtn_CxGjcLl7.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkbtn_CxGjcLl7_LinkClicked);
            // 
            // lkbtn_CxGjcLl30
            // 
            this.lkbtn_CxGjcLl30.AutoSize = true;
            this.lkbtn_CxGjcLl30.Location = new System.Drawing.Point(720, 14);
            this.lkbtn_CxGjcLl30.Name = "lkbtn_CxGjcLl30";
            this.lkbtn_CxGjcLl30.TabIndex = 5;
            this.lkbtn_CxGjcLl30.TabStop = true;
            this.lkbtn_CxGjcLl30.Text = "最近30天";
            this.lkbtn_CxGjcLl30.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkbtn_CxGjcLl30_LinkClicked);
            // 
            // grv_GjcLl
            // 
            this.grv_GjcLl.AllowUserToAddRows = false;
            this.grv_GjcLl.AllowUserToDeleteRows = false;
            this.grv_GjcLl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grv_GjcLl.BackgroundColor = System.Drawing.Color.White;
            this.grv_GjcLl.Columns.Add("gjc_Xl", "关键词\\时间");
            this.grv_GjcLl.Location = new System.Drawing.Point(8, 42);
            this.grv_GjcLl.Name = "grv_GjcLl";
            this.grv_GjcLl.ReadOnly = true;
            this.grv_GjcLl.RowHeadersVisible = false;
            this.grv_GjcLl.Size = new System.Drawing.Size(840, 470);
            this.grv_GjcLl.TabIndex = 6;
            // 
            // gjcTopLlfx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.radTabStrip10);
            this.Name = "gjcTopLlfx";
            this.Size = new System.Drawing.Size(860, 550);
            ((System.ComponentModel.ISupportInitialize)(this.grv_GjcLl)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
