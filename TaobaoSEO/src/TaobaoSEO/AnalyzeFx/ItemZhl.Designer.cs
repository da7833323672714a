namespace TaobaoSEO.AnalyzeFx
{
    partial class ItemZhl
    {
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
            this.Item_StartTime = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.Item_EndTime = new System.Windows.Forms.DateTimePicker();
            this.rbtn_CxItemJy = new Telerik.WinControls.UI.RadButton();
            this.label3 = new System.Windows.Forms.Label();
            this.lkbtn_CxItemJy7 = new System.Windows.Forms.LinkLabel();
            this.lkbtn_CxItemJy30 = new System.Windows.Forms.LinkLabel();
            this.rpb_ItemZhl = new Telerik.WinControls.UI.RadProgressBar();
            this.web_ItemJy = new System.Windows.Forms.WebBrowser();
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
            this.tabItem1.Text = "宝贝转化率TOP10";
            this.tabItem1.ContentPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(239)))), ((int)(((byte)(249)))));
            this.tabItem1.ContentPanel.Controls.Add(this.label1);
            this.tabItem1.ContentPanel.Controls.Add(this.Item_StartTime);
            this.tabItem1.ContentPanel.Controls.Add(this.label2);
            this.tabItem1.ContentPanel.Controls.Add(this.Item_EndTime);
            this.tabItem1.ContentPanel.Controls.Add(this.rbtn_CxItemJy);
            this.tabItem1.ContentPanel.Controls.Add(this.label3);
            this.tabItem1.ContentPanel.Controls.Add(this.lkbtn_CxItemJy7);
            this.tabItem1.ContentPanel.Controls.Add(this.lkbtn_CxItemJy30);
            this.tabItem1.ContentPanel.Controls.Add(this.rpb_ItemZhl);
            this.tabItem1.ContentPanel.Controls.Add(this.web_ItemJy);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 14);
            this.label1.Name = "label1";
            this.label1.Text = "开始时间：";
            // 
            // Item_StartTime
            // 
            this.Item_StartTime.Location = new System.Drawing.Point(80, 10);
            this.Item_StartTime.Name = "Item_StartTime";
            this.Item_StartTime.Size = new System.Drawing.Size(130, 21);
            this.Item_StartTime.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(220, 14);
            this.label2.Name = "label2";
            this.label2.Text = "结束时间：";
            // 
            // Item_EndTime
            // 
            this.Item_EndTime.Location = new System.Drawing.Point(290, 10);
            this.Item_EndTime.Name = "Item_EndTime";
            this.Item_EndTime.Size = new System.Drawing.Size(130, 21);
            this.Item_EndTime.TabIndex = 2;
            // 
            // rbtn_CxItemJy
            // 
            this.rbtn_CxItemJy.Location = new System.Drawing.Point(435, 7);
            this.rbtn_CxItemJy.Name = "rbtn_CxItemJy";
            this.rbtn_CxItemJy.Size = new System.Drawing.Size(130, 26);
            this.rbtn_CxItemJy.TabIndex = 3;
            this.rbtn_CxItemJy.Text = "查询宝贝转化率";
            this.rbtn_CxItemJy.Click += new System.EventHandler(this.rbtn_CxItemJy_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(580, 14);
            this.label3.Name = "label3";
            this.label3.Text = "快速查询：";
            // 
            // lkbtn_CxItemJy7
            // 
            this.lkbtn_CxItemJy7.AutoSize = true;
            this.lkbtn_CxItemJy7.Location = new System.Drawing.Point(650, 14);
            this.lkbtn_CxItemJy7.Name = "lkbtn_CxItemJy7";
            this.lkbtn_CxItemJy7.TabIndex = 4;
            this.lkbtn_CxItemJy7.TabStop = true;
            this.lkbtn_CxItemJy7.Text = "最近7天";
            this.lkbtn_CxItemJy7.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkbtn_CxItemJy7_LinkClicked);
            // 
            // lkbtn_CxItemJy30
            // 
            this.lkbtn_CxItemJy30.AutoSize = true;
            this.lkbtn_CxItemJy30.Location = new System.Drawing.Point(720, 14);
            this.lkbtn_CxItemJy30.Name = "lkbtn_CxItemJy30";
            this.lkbtn_CxItemJy30.TabIndex = 5;
            this.lkbtn_CxItemJy30.TabStop = true;
            this.lkbtn_CxItemJy30.Text = "最近30天";
            this.lkbtn_CxItemJy30.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkbtn_CxItemJy30_LinkClicked);
            // 
            // rpb_ItemZhl
            // 
            this.rpb_ItemZhl.Location = new System.Drawing.Point(10, 44);
            this.rpb_ItemZhl.Name = "rpb_ItemZhl";
            this.rpb_ItemZhl.Size = new System.Drawing.Size(400, 18);
            this.rpb_ItemZhl.TabIndex = 6;
            // 
            // web_ItemJy
            // 
            this.web_ItemJy.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.web_ItemJy.Location = new System.Drawing.Point(8, 70);
            this.web_ItemJy.MinimumSize = new System.Drawing.Size(20, 20);
            this.web_ItemJy.Name = "web_ItemJy";
            this.web_ItemJy.ScrollBarsEnabled = false;
            this.web_ItemJy.Size = new System.Drawing.Size(840, 440);
            this.web_ItemJy.TabIndex = 7;
            // 
            // ItemZhl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.radTabStrip10);
            this.Name = "ItemZhl";
            this.Size = new System.Drawing.Size(860, 550);
            this.Load += new System.EventHandler(this.ItemZhl_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
