namespace TaobaoSEO.UpdateTitle
{
    partial class BBTitleControl
    {
        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.radTabStrip1 = new Telerik.WinControls.UI.RadTabStrip();
            this.tabItem1 = new Telerik.WinControls.UI.TabItem();
            this.tabItem2 = new Telerik.WinControls.UI.TabItem();
            this.tabItem3 = new Telerik.WinControls.UI.TabItem();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.radTextBox1 = new Telerik.WinControls.UI.RadTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.radTextBox2 = new Telerik.WinControls.UI.RadTextBox();
            this.radButton1 = new Telerik.WinControls.UI.RadButton();
            this.label3 = new System.Windows.Forms.Label();
            this.lblID = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblEndTime = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblXL = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.label52 = new System.Windows.Forms.Label();
            this.txtLm = new System.Windows.Forms.TextBox();
            this.label55 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label48 = new System.Windows.Forms.Label();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.plBWord = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.plUpdate = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.lblTitleLength = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.radButton3 = new Telerik.WinControls.UI.RadButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.radButton2 = new Telerik.WinControls.UI.RadButton();
            this.label9 = new System.Windows.Forms.Label();
            this.pbAlertList = new System.Windows.Forms.Panel();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.radButton4 = new Telerik.WinControls.UI.RadButton();
            this.pbBList1 = new System.Windows.Forms.Panel();
            this.pbBList = new System.Windows.Forms.Panel();
            this.label56 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // radTabStrip1
            // 
            this.radTabStrip1.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.tabItem1,
            this.tabItem2,
            this.tabItem3});
            this.radTabStrip1.Location = new System.Drawing.Point(0, 0);
            this.radTabStrip1.Name = "radTabStrip1";
            this.radTabStrip1.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // tabItem1
            // 
            this.tabItem1.Name = "tabItem1";
            this.tabItem1.Text = "大标题修改";
            this.tabItem1.ContentPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(239)))), ((int)(((byte)(249)))));
            this.tabItem1.ContentPanel.Controls.Add(this.groupBox1);
            this.tabItem1.ContentPanel.Controls.Add(this.groupBox2);
            this.tabItem1.ContentPanel.Controls.Add(this.plUpdate);
            // 
            // tabItem2
            // 
            this.tabItem2.Name = "tabItem2";
            this.tabItem2.Text = "小标题更换";
            this.tabItem2.ContentPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(239)))), ((int)(((byte)(249)))));
            this.tabItem2.ContentPanel.Controls.Add(this.groupBox3);
            this.tabItem2.ContentPanel.Controls.Add(this.groupBox4);
            // 
            // tabItem3
            // 
            this.tabItem3.Name = "tabItem3";
            this.tabItem3.Text = "使用说明";
            this.tabItem3.ContentPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(239)))), ((int)(((byte)(249)))));
            this.tabItem3.ContentPanel.Controls.Add(this.label56);
            this.tabItem3.ContentPanel.Controls.Add(this.label47);
            this.tabItem3.ContentPanel.Controls.Add(this.label46);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.radTextBox1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.radTextBox2);
            this.groupBox1.Controls.Add(this.radButton1);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.lblID);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.lblEndTime);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.lblXL);
            this.groupBox1.Controls.Add(this.label53);
            this.groupBox1.Controls.Add(this.txtName);
            this.groupBox1.Controls.Add(this.label52);
            this.groupBox1.Controls.Add(this.txtLm);
            this.groupBox1.Controls.Add(this.label55);
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Location = new System.Drawing.Point(6, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(840, 170);
            this.groupBox1.Text = "宝贝信息";
            this.groupBox1.Font = new System.Drawing.Font("微软雅黑", 9F);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 24);
            this.label1.Name = "label1";
            this.label1.Text = "宝贝地址：";
            this.label1.AutoSize = true;
            // 
            // radTextBox1
            // 
            this.radTextBox1.Location = new System.Drawing.Point(80, 20);
            this.radTextBox1.Name = "radTextBox1";
            this.radTextBox1.Size = new System.Drawing.Size(460, 22);
            this.radTextBox1.NullText = "输入您要修改大标题的宝贝链接......";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(550, 24);
            this.label2.Name = "label2";
            this.label2.Text = "销量上限：";
            this.label2.AutoSize = true;
            // 
            // radTextBox2
            // 
            this.radTextBox2.Location = new System.Drawing.Point(620, 20);
            this.radTextBox2.Name = "radTextBox2";
            this.radTextBox2.Size = new System.Drawing.Size(50, 22);
            this.radTextBox2.Text = "30";
            // 
            // radButton1
            // 
            this.radButton1.Location = new System.Drawing.Point(690, 18);
            this.radButton1.Name = "radButton1";
            this.radButton1.Size = new System.Drawing.Size(130, 26);
            this.radButton1.Text = "获取宝贝信息";
            this.radButton1.Click += new System.EventHandler(this.radButton1_Click);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(10, 56);
            this.label3.Name = "label3";
            this.label3.Text = "宝贝ID：";
            this.label3.AutoSize = true;
            // 
            // lblID
            // 
            this.lblID.Location = new System.Drawing.Point(80, 56);
            this.lblID.Name = "lblID";
            this.lblID.Text = "";
            this.lblID.AutoSize = true;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(220, 56);
            this.label4.Name = "label4";
            this.label4.Text = "下架时间：";
            this.label4.AutoSize = true;
            // 
            // lblEndTime
            // 
            this.lblEndTime.Location = new System.Drawing.Point(290, 56);
            this.lblEndTime.Name = "lblEndTime";
            this.lblEndTime.Text = "";
            this.lblEndTime.AutoSize = true;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(470, 56);
            this.label5.Name = "label5";
            this.label5.Text = "销量：";
            this.label5.AutoSize = true;
            // 
            // lblXL
            // 
            this.lblXL.Location = new System.Drawing.Point(520, 56);
            this.lblXL.Name = "lblXL";
            this.lblXL.Text = "";
            this.lblXL.AutoSize = true;
            // 
            // label53
            // 
            this.label53.Location = new System.Drawing.Point(10, 84);
            this.label53.Name = "label53";
            this.label53.Text = "宝贝标题：";
            this.label53.AutoSize = true;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(80, 82);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(740, 20);
            this.txtName.ReadOnly = true;
            this.txtName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(239)))), ((int)(((byte)(249)))));
            // 
            // label52
            // 
            this.label52.Location = new System.Drawing.Point(10, 110);
            this.label52.Name = "label52";
            this.label52.Text = "宝贝类目：";
            this.label52.AutoSize = true;
            // 
            // txtLm
            // 
            this.txtLm.Location = new System.Drawing.Point(80, 108);
            this.txtLm.Name = "txtLm";
            this.txtLm.Size = new System.Drawing.Size(740, 20);
            this.txtLm.ReadOnly = true;
            this.txtLm.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtLm.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(239)))), ((int)(((byte)(249)))));
            // 
            // label55
            // 
            this.label55.Location = new System.Drawing.Point(10, 136);
            this.label55.Name = "label55";
            this.label55.Text = "宝贝属性：";
            this.label55.AutoSize = true;
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(80, 132);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(740, 34);
            this.panel1.AutoScroll = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label48);
            this.groupBox2.Controls.Add(this.linkLabel1);
            this.groupBox2.Controls.Add(this.textBox1);
            this.groupBox2.Controls.Add(this.plBWord);
            this.groupBox2.Controls.Add(this.panel3);
            this.groupBox2.Location = new System.Drawing.Point(6, 180);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(430, 330);
            this.groupBox2.Text = "备用词";
            this.groupBox2.Font = new System.Drawing.Font("微软雅黑", 9F);
            // 
            // label48
            // 
            this.label48.Location = new System.Drawing.Point(10, 22);
            this.label48.Name = "label48";
            this.label48.Text = "当前标题：";
            this.label48.AutoSize = true;
            // 
            // linkLabel1
            // 
            this.linkLabel1.Location = new System.Drawing.Point(330, 22);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Text = "编辑备用词";
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(10, 42);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(410, 40);
            this.textBox1.Multiline = true;
            this.textBox1.ReadOnly = true;
            // 
            // plBWord
            // 
            this.plBWord.Location = new System.Drawing.Point(10, 82);
            this.plBWord.Name = "plBWord";
            this.plBWord.Size = new System.Drawing.Size(410, 180);
            this.plBWord.Visible = false;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Location = new System.Drawing.Point(10, 82);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(410, 240);
            // 
            // panel4
            // 
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(410, 240);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.AutoScroll = true;
            // 
            // plUpdate
            // 
            this.plUpdate.Controls.Add(this.label6);
            this.plUpdate.Controls.Add(this.linkLabel2);
            this.plUpdate.Controls.Add(this.textBox2);
            this.plUpdate.Controls.Add(this.lblTitleLength);
            this.plUpdate.Controls.Add(this.label7);
            this.plUpdate.Controls.Add(this.radButton3);
            this.plUpdate.Location = new System.Drawing.Point(442, 186);
            this.plUpdate.Name = "plUpdate";
            this.plUpdate.Size = new System.Drawing.Size(404, 324);
            this.plUpdate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(8, 10);
            this.label6.Name = "label6";
            this.label6.Text = "新的大标题：";
            this.label6.AutoSize = true;
            // 
            // linkLabel2
            // 
            this.linkLabel2.Location = new System.Drawing.Point(250, 10);
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.Text = "读取已保存的大标题";
            this.linkLabel2.AutoSize = true;
            this.linkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(8, 34);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(386, 60);
            this.textBox2.Multiline = true;
            this.textBox2.TextChanged += new System.EventHandler(this.textBox2_TextChanged);
            this.textBox2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox2_KeyPress);
            // 
            // lblTitleLength
            // 
            this.lblTitleLength.Location = new System.Drawing.Point(8, 100);
            this.lblTitleLength.Name = "lblTitleLength";
            this.lblTitleLength.Text = "标题长度： 0/60 (一个汉字两个字节)";
            this.lblTitleLength.AutoSize = true;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(8, 124);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(380, 40);
            this.label7.Text = "提示：大标题同步后，原标题将作为小标题保存，可在“小标题更换”中使用。";
            // 
            // radButton3
            // 
            this.radButton3.Location = new System.Drawing.Point(8, 170);
            this.radButton3.Name = "radButton3";
            this.radButton3.Size = new System.Drawing.Size(150, 28);
            this.radButton3.Text = "同步大标题到店铺";
            this.radButton3.Click += new System.EventHandler(this.radButton3_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.radButton2);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.pbAlertList);
            this.groupBox3.Location = new System.Drawing.Point(6, 6);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(420, 504);
            this.groupBox3.Text = "可更换小标题的宝贝";
            this.groupBox3.Font = new System.Drawing.Font("微软雅黑", 9F);
            // 
            // radButton2
            // 
            this.radButton2.Location = new System.Drawing.Point(10, 20);
            this.radButton2.Name = "radButton2";
            this.radButton2.Size = new System.Drawing.Size(200, 26);
            this.radButton2.Text = "获取可更换小标题的宝贝";
            this.radButton2.Click += new System.EventHandler(this.radButton2_Click);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(220, 26);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(190, 20);
            this.label9.Text = "（已下架或销量不超过上限的宝贝）";
            // 
            // pbAlertList
            // 
            this.pbAlertList.Location = new System.Drawing.Point(6, 52);
            this.pbAlertList.Name = "pbAlertList";
            this.pbAlertList.Size = new System.Drawing.Size(408, 446);
            this.pbAlertList.AutoScroll = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.radButton4);
            this.groupBox4.Controls.Add(this.pbBList1);
            this.groupBox4.Controls.Add(this.pbBList);
            this.groupBox4.Location = new System.Drawing.Point(432, 6);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(414, 504);
            this.groupBox4.Text = "备用小标题";
            this.groupBox4.Font = new System.Drawing.Font("微软雅黑", 9F);
            // 
            // radButton4
            // 
            this.radButton4.Location = new System.Drawing.Point(320, 18);
            this.radButton4.Name = "radButton4";
            this.radButton4.Size = new System.Drawing.Size(80, 24);
            this.radButton4.Text = "关 闭";
            this.radButton4.Visible = false;
            this.radButton4.Click += new System.EventHandler(this.radButton4_Click);
            // 
            // pbBList1
            // 
            this.pbBList1.Location = new System.Drawing.Point(6, 46);
            this.pbBList1.Name = "pbBList1";
            this.pbBList1.Size = new System.Drawing.Size(402, 0);
            this.pbBList1.Visible = false;
            // 
            // pbBList
            // 
            this.pbBList.Location = new System.Drawing.Point(6, 46);
            this.pbBList.Name = "pbBList";
            this.pbBList.Size = new System.Drawing.Size(402, 452);
            this.pbBList.AutoScroll = true;
            // 
            // label56
            // 
            this.label56.Location = new System.Drawing.Point(20, 20);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(800, 24);
            this.label56.Text = "1、输入宝贝链接，点击“获取宝贝信息”，检查宝贝是否属于当前店铺、销量与下架时间。";
            // 
            // label47
            // 
            this.label47.Location = new System.Drawing.Point(20, 50);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(800, 24);
            this.label47.Text = "2、编辑备用词，组合新的大标题（不超过60个字节），点击“同步大标题到店铺”。";
            // 
            // label46
            // 
            this.label46.Location = new System.Drawing.Point(20, 80);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(800, 24);
            this.label46.Text = "3、在“小标题更换”中找出可更换小标题的宝贝，选择备用小标题后同步。";
            // 
            // BBTitleControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(239)))), ((int)(((byte)(249)))));
            this.Controls.Add(this.radTabStrip1);
            this.Name = "BBTitleControl";
            this.Size = new System.Drawing.Size(860, 560);
            this.Load += new System.EventHandler(this.BBTitleControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
