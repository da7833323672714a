namespace TaobaoSEO.UpdateTitle
{
    partial class UDownBBControl
    {
        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.radTabStrip1 = new Telerik.WinControls.UI.RadTabStrip();
            this.tabItem1 = new Telerik.WinControls.UI.TabItem();
            this.tabItem2 = new Telerik.WinControls.UI.TabItem();
            this.tabItem3 = new Telerik.WinControls.UI.TabItem();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label86 = new System.Windows.Forms.Label();
            this.radTextBox1 = new Telerik.WinControls.UI.RadTextBox();
            this.radButton1 = new Telerik.WinControls.UI.RadButton();
            this.radBtnStop = new Telerik.WinControls.UI.RadButton();
            this.label4 = new System.Windows.Forms.Label();
            this.lblID = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtCategory = new System.Windows.Forms.TextBox();
            this.lblUpdate = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.RichTextBox();
            this.lbloldLength = new System.Windows.Forms.Label();
            this.radBtnMarkRed = new Telerik.WinControls.UI.RadButton();
            this.radBtnUnmarkRed = new Telerik.WinControls.UI.RadButton();
            this.lblName1 = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.radTextBox2 = new Telerik.WinControls.UI.RadTextBox();
            this.radButton5 = new Telerik.WinControls.UI.RadButton();
            this.lplUpdate = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.lblTitleLength = new System.Windows.Forms.Label();
            this.radButton2 = new Telerik.WinControls.UI.RadButton();
            this.radButton3 = new Telerik.WinControls.UI.RadButton();
            this.plTitle = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.radTextBox3 = new Telerik.WinControls.UI.RadTextBox();
            this.radButton6 = new Telerik.WinControls.UI.RadButton();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.radButton7 = new Telerik.WinControls.UI.RadButton();
            this.radTextBox4 = new Telerik.WinControls.UI.RadTextBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.radTextBox5 = new Telerik.WinControls.UI.RadTextBox();
            this.radBtnSplitWords = new Telerik.WinControls.UI.RadButton();
            this.radButton8 = new Telerik.WinControls.UI.RadButton();
            this.label9 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.radButton4 = new Telerik.WinControls.UI.RadButton();
            this.label7 = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.radBtnMark3DayWords = new Telerik.WinControls.UI.RadButton();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.radButton9 = new Telerik.WinControls.UI.RadButton();
            this.linkLabel3 = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // toolTip
            // 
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
            this.tabItem1.Text = "宝贝标题修改";
            this.tabItem1.ContentPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(239)))), ((int)(((byte)(249)))));
            this.tabItem1.ContentPanel.Controls.Add(this.groupBox1);
            this.tabItem1.ContentPanel.Controls.Add(this.groupBox2);
            this.tabItem1.ContentPanel.Controls.Add(this.groupBox3);
            this.tabItem1.ContentPanel.Controls.Add(this.lplUpdate);
            this.tabItem1.ContentPanel.Controls.Add(this.plTitle);
            // 
            // tabItem2
            // 
            this.tabItem2.Name = "tabItem2";
            this.tabItem2.Text = "备选词处理";
            this.tabItem2.ContentPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(239)))), ((int)(((byte)(249)))));
            this.tabItem2.ContentPanel.Controls.Add(this.groupBox4);
            this.tabItem2.ContentPanel.Controls.Add(this.groupBox5);
            this.tabItem2.ContentPanel.Controls.Add(this.groupBox7);
            this.tabItem2.ContentPanel.Controls.Add(this.radButton8);
            // 
            // tabItem3
            // 
            this.tabItem3.Name = "tabItem3";
            this.tabItem3.Text = "标题组合";
            this.tabItem3.ContentPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(239)))), ((int)(((byte)(249)))));
            this.tabItem3.ContentPanel.Controls.Add(this.label9);
            this.tabItem3.ContentPanel.Controls.Add(this.panel4);
            this.tabItem3.ContentPanel.Controls.Add(this.label10);
            this.tabItem3.ContentPanel.Controls.Add(this.panel6);
            this.tabItem3.ContentPanel.Controls.Add(this.label6);
            this.tabItem3.ContentPanel.Controls.Add(this.panel5);
            this.tabItem3.ContentPanel.Controls.Add(this.radButton4);
            this.tabItem3.ContentPanel.Controls.Add(this.label7);
            this.tabItem3.ContentPanel.Controls.Add(this.panel7);
            this.tabItem3.ContentPanel.Controls.Add(this.radBtnMark3DayWords);
            this.tabItem3.ContentPanel.Controls.Add(this.groupBox6);
            this.tabItem3.Click += new System.EventHandler(this.tabItem3_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label86);
            this.groupBox1.Controls.Add(this.radTextBox1);
            this.groupBox1.Controls.Add(this.radButton1);
            this.groupBox1.Controls.Add(this.radBtnStop);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.lblID);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txtCategory);
            this.groupBox1.Controls.Add(this.lblUpdate);
            this.groupBox1.Controls.Add(this.lblName);
            this.groupBox1.Controls.Add(this.lbloldLength);
            this.groupBox1.Controls.Add(this.radBtnMarkRed);
            this.groupBox1.Controls.Add(this.radBtnUnmarkRed);
            this.groupBox1.Controls.Add(this.lblName1);
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Location = new System.Drawing.Point(6, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(846, 160);
            this.groupBox1.Text = "宝贝信息";
            this.groupBox1.Font = new System.Drawing.Font("微软雅黑", 9F);
            // 
            // label86
            // 
            this.label86.Location = new System.Drawing.Point(10, 24);
            this.label86.Name = "label86";
            this.label86.Text = "宝贝地址：";
            this.label86.AutoSize = true;
            // 
            // radTextBox1
            // 
            this.radTextBox1.Location = new System.Drawing.Point(80, 20);
            this.radTextBox1.Name = "radTextBox1";
            this.radTextBox1.Size = new System.Drawing.Size(480, 22);
            this.radTextBox1.NullText = "输入宝贝详细页地址......";
            this.radTextBox1.TextChanged += new System.EventHandler(this.radTextBox1_TextChanged);
            // 
            // radButton1
            // 
            this.radButton1.Location = new System.Drawing.Point(570, 18);
            this.radButton1.Name = "radButton1";
            this.radButton1.Size = new System.Drawing.Size(120, 26);
            this.radButton1.Text = "获取宝贝信息";
            this.radButton1.Click += new System.EventHandler(this.radButton1_Click);
            // 
            // radBtnStop
            // 
            this.radBtnStop.Location = new System.Drawing.Point(700, 18);
            this.radBtnStop.Name = "radBtnStop";
            this.radBtnStop.Size = new System.Drawing.Size(80, 26);
            this.radBtnStop.Text = "停 止";
            this.radBtnStop.Click += new System.EventHandler(this.radBtnStop_Click);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(10, 52);
            this.label4.Name = "label4";
            this.label4.Text = "宝贝ID：";
            this.label4.AutoSize = true;
            // 
            // lblID
            // 
            this.lblID.Location = new System.Drawing.Point(80, 52);
            this.lblID.Name = "lblID";
            this.lblID.Text = "";
            this.lblID.AutoSize = true;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(220, 52);
            this.label3.Name = "label3";
            this.label3.Text = "宝贝类目：";
            this.label3.AutoSize = true;
            // 
            // txtCategory
            // 
            this.txtCategory.Location = new System.Drawing.Point(290, 50);
            this.txtCategory.Name = "txtCategory";
            this.txtCategory.Size = new System.Drawing.Size(540, 20);
            this.txtCategory.ReadOnly = true;
            this.txtCategory.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCategory.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(239)))), ((int)(((byte)(249)))));
            // 
            // lblUpdate
            // 
            this.lblUpdate.Location = new System.Drawing.Point(10, 78);
            this.lblUpdate.Name = "lblUpdate";
            this.lblUpdate.Text = "宝贝标题：";
            this.lblUpdate.AutoSize = true;
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(80, 76);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(480, 24);
            this.lblName.ReadOnly = true;
            this.lblName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            // 
            // lbloldLength
            // 
            this.lbloldLength.Location = new System.Drawing.Point(570, 80);
            this.lbloldLength.Name = "lbloldLength";
            this.lbloldLength.Text = "";
            this.lbloldLength.AutoSize = true;
            // 
            // radBtnMarkRed
            // 
            this.radBtnMarkRed.Location = new System.Drawing.Point(610, 74);
            this.radBtnMarkRed.Name = "radBtnMarkRed";
            this.radBtnMarkRed.Size = new System.Drawing.Size(70, 26);
            this.radBtnMarkRed.Text = "标红";
            this.radBtnMarkRed.Click += new System.EventHandler(this.radBtnMarkRed_Click);
            // 
            // radBtnUnmarkRed
            // 
            this.radBtnUnmarkRed.Location = new System.Drawing.Point(690, 74);
            this.radBtnUnmarkRed.Name = "radBtnUnmarkRed";
            this.radBtnUnmarkRed.Size = new System.Drawing.Size(90, 26);
            this.radBtnUnmarkRed.Text = "取消标红";
            this.radBtnUnmarkRed.Click += new System.EventHandler(this.radBtnUnmarkRed_Click);
            // 
            // lblName1
            // 
            this.lblName1.Location = new System.Drawing.Point(80, 76);
            this.lblName1.Name = "lblName1";
            this.lblName1.Visible = false;
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(80, 104);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(750, 52);
            this.panel1.AutoScroll = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.linkLabel1);
            this.groupBox2.Controls.Add(this.checkBox1);
            this.groupBox2.Controls.Add(this.checkBox2);
            this.groupBox2.Controls.Add(this.panel3);
            this.groupBox2.Location = new System.Drawing.Point(6, 168);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(420, 344);
            this.groupBox2.Text = "宝贝词库关键词";
            this.groupBox2.Font = new System.Drawing.Font("微软雅黑", 9F);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 22);
            this.label1.Name = "label1";
            this.label1.Text = "您没有为此宝贝建立过词库，立即建立词库";
            this.label1.AutoSize = true;
            this.label1.Visible = false;
            // 
            // linkLabel1
            // 
            this.linkLabel1.Location = new System.Drawing.Point(250, 22);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Text = "点击这里";
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Visible = false;
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // checkBox1
            // 
            this.checkBox1.Location = new System.Drawing.Point(250, 20);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Text = "全选";
            this.checkBox1.AutoSize = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // checkBox2
            // 
            this.checkBox2.Location = new System.Drawing.Point(320, 20);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Text = "反选";
            this.checkBox2.AutoSize = true;
            this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
            // 
            // panel3
            // 
            this.panel3.Location = new System.Drawing.Point(6, 44);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(408, 294);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.radTextBox2);
            this.groupBox3.Controls.Add(this.radButton5);
            this.groupBox3.Location = new System.Drawing.Point(432, 168);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(420, 150);
            this.groupBox3.Text = "宝贝标题备选词";
            this.groupBox3.Font = new System.Drawing.Font("微软雅黑", 9F);
            // 
            // radTextBox2
            // 
            this.radTextBox2.Location = new System.Drawing.Point(8, 20);
            this.radTextBox2.Name = "radTextBox2";
            this.radTextBox2.Size = new System.Drawing.Size(300, 122);
            this.radTextBox2.Multiline = true;
            this.radTextBox2.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // 
            // radButton5
            // 
            this.radButton5.Location = new System.Drawing.Point(316, 20);
            this.radButton5.Name = "radButton5";
            this.radButton5.Size = new System.Drawing.Size(96, 26);
            this.radButton5.Text = "处理备选词";
            this.radButton5.Click += new System.EventHandler(this.radButton5_Click);
            // 
            // lplUpdate
            // 
            this.lplUpdate.Controls.Add(this.label2);
            this.lplUpdate.Controls.Add(this.linkLabel2);
            this.lplUpdate.Controls.Add(this.textBox2);
            this.lplUpdate.Controls.Add(this.lblTitleLength);
            this.lplUpdate.Controls.Add(this.radButton2);
            this.lplUpdate.Controls.Add(this.radButton3);
            this.lplUpdate.Location = new System.Drawing.Point(432, 322);
            this.lplUpdate.Name = "lplUpdate";
            this.lplUpdate.Size = new System.Drawing.Size(420, 190);
            this.lplUpdate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 8);
            this.label2.Name = "label2";
            this.label2.Text = "新标题：";
            this.label2.AutoSize = true;
            // 
            // linkLabel2
            // 
            this.linkLabel2.Location = new System.Drawing.Point(270, 8);
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.Text = "查看此宝贝备用标题";
            this.linkLabel2.AutoSize = true;
            this.linkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(8, 30);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(400, 60);
            this.textBox2.Multiline = true;
            this.textBox2.TextChanged += new System.EventHandler(this.textBox2_TextChanged);
            this.textBox2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox2_KeyPress);
            // 
            // lblTitleLength
            // 
            this.lblTitleLength.Location = new System.Drawing.Point(8, 96);
            this.lblTitleLength.Name = "lblTitleLength";
            this.lblTitleLength.Text = "标题长度： 0/60 (一个汉字两个字节)";
            this.lblTitleLength.AutoSize = true;
            // 
            // radButton2
            // 
            this.radButton2.Location = new System.Drawing.Point(8, 122);
            this.radButton2.Name = "radButton2";
            this.radButton2.Size = new System.Drawing.Size(130, 26);
            this.radButton2.Text = "保存为备用标题";
            this.radButton2.Click += new System.EventHandler(this.radButton2_Click);
            // 
            // radButton3
            // 
            this.radButton3.Location = new System.Drawing.Point(150, 122);
            this.radButton3.Name = "radButton3";
            this.radButton3.Size = new System.Drawing.Size(130, 26);
            this.radButton3.Text = "同步标题到店铺";
            this.radButton3.Click += new System.EventHandler(this.radButton3_Click);
            // 
            // plTitle
            // 
            this.plTitle.Controls.Add(this.panel2);
            this.plTitle.Location = new System.Drawing.Point(200, 120);
            this.plTitle.Name = "plTitle";
            this.plTitle.Size = new System.Drawing.Size(612, 200);
            this.plTitle.Visible = false;
            this.plTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.plTitle.BackColor = System.Drawing.Color.White;
            // 
            // panel2
            // 
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(610, 198);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.AutoScroll = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.radTextBox3);
            this.groupBox4.Controls.Add(this.radButton6);
            this.groupBox4.Location = new System.Drawing.Point(6, 4);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(280, 470);
            this.groupBox4.Text = "标题备选词";
            this.groupBox4.Font = new System.Drawing.Font("微软雅黑", 9F);
            // 
            // radTextBox3
            // 
            this.radTextBox3.Location = new System.Drawing.Point(8, 20);
            this.radTextBox3.Name = "radTextBox3";
            this.radTextBox3.Size = new System.Drawing.Size(264, 410);
            this.radTextBox3.Multiline = true;
            this.radTextBox3.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // 
            // radButton6
            // 
            this.radButton6.Location = new System.Drawing.Point(8, 436);
            this.radButton6.Name = "radButton6";
            this.radButton6.Size = new System.Drawing.Size(100, 26);
            this.radButton6.Text = "去除重复词";
            this.radButton6.Click += new System.EventHandler(this.radButton6_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.radButton7);
            this.groupBox5.Controls.Add(this.radTextBox4);
            this.groupBox5.Controls.Add(this.pictureBox1);
            this.groupBox5.Location = new System.Drawing.Point(292, 4);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(280, 470);
            this.groupBox5.Text = "最近7天TOP关键词";
            this.groupBox5.Font = new System.Drawing.Font("微软雅黑", 9F);
            // 
            // radButton7
            // 
            this.radButton7.Location = new System.Drawing.Point(8, 20);
            this.radButton7.Name = "radButton7";
            this.radButton7.Size = new System.Drawing.Size(140, 26);
            this.radButton7.Text = "获取TOP10关键词";
            this.radButton7.Click += new System.EventHandler(this.radButton7_Click);
            // 
            // radTextBox4
            // 
            this.radTextBox4.Location = new System.Drawing.Point(8, 50);
            this.radTextBox4.Name = "radTextBox4";
            this.radTextBox4.Size = new System.Drawing.Size(264, 412);
            this.radTextBox4.Multiline = true;
            this.radTextBox4.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(0, 50);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.radTextBox5);
            this.groupBox7.Controls.Add(this.radBtnSplitWords);
            this.groupBox7.Location = new System.Drawing.Point(578, 4);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(274, 470);
            this.groupBox7.Text = "标题备选词";
            this.groupBox7.Font = new System.Drawing.Font("微软雅黑", 9F);
            // 
            // radTextBox5
            // 
            this.radTextBox5.Location = new System.Drawing.Point(8, 20);
            this.radTextBox5.Name = "radTextBox5";
            this.radTextBox5.Size = new System.Drawing.Size(258, 410);
            this.radTextBox5.Multiline = true;
            this.radTextBox5.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // 
            // radBtnSplitWords
            // 
            this.radBtnSplitWords.Location = new System.Drawing.Point(8, 436);
            this.radBtnSplitWords.Name = "radBtnSplitWords";
            this.radBtnSplitWords.Size = new System.Drawing.Size(100, 26);
            this.radBtnSplitWords.Text = "分词处理";
            this.radBtnSplitWords.Click += new System.EventHandler(this.radBtnSplitWords_Click);
            // 
            // radButton8
            // 
            this.radButton8.Location = new System.Drawing.Point(6, 480);
            this.radButton8.Name = "radButton8";
            this.radButton8.Size = new System.Drawing.Size(160, 26);
            this.radButton8.Text = "生成组合标题词";
            this.radButton8.Click += new System.EventHandler(this.radButton8_Click);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(8, 6);
            this.label9.Name = "label9";
            this.label9.Text = "标题备选词（点击添加到标题）：";
            this.label9.AutoSize = true;
            // 
            // panel4
            // 
            this.panel4.Location = new System.Drawing.Point(8, 24);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(840, 120);
            this.panel4.AutoScroll = true;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(8, 148);
            this.label10.Name = "label10";
            this.label10.Text = "分词（点击添加到标题）：";
            this.label10.AutoSize = true;
            // 
            // panel6
            // 
            this.panel6.Location = new System.Drawing.Point(8, 166);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(840, 100);
            this.panel6.AutoScroll = true;
            this.panel6.Click += new System.EventHandler(this.panel6_Click);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(8, 270);
            this.label6.Name = "label6";
            this.label6.Text = "最近7天引流关键词：";
            this.label6.AutoSize = true;
            // 
            // panel5
            // 
            this.panel5.Location = new System.Drawing.Point(8, 288);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(600, 50);
            this.panel5.AutoScroll = true;
            // 
            // radButton4
            // 
            this.radButton4.Location = new System.Drawing.Point(620, 288);
            this.radButton4.Name = "radButton4";
            this.radButton4.Size = new System.Drawing.Size(110, 26);
            this.radButton4.Text = "标记7天关键词";
            this.radButton4.Click += new System.EventHandler(this.radButton4_Click);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(8, 342);
            this.label7.Name = "label7";
            this.label7.Text = "最近3天都有的关键词（点击复制）：";
            this.label7.AutoSize = true;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.button1);
            this.panel7.Controls.Add(this.button2);
            this.panel7.Controls.Add(this.button3);
            this.panel7.Controls.Add(this.button4);
            this.panel7.Controls.Add(this.button5);
            this.panel7.Location = new System.Drawing.Point(8, 360);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(600, 34);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(0, 2);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(110, 28);
            this.button1.Text = "";
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(118, 2);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(110, 28);
            this.button2.Text = "";
            this.button2.Visible = false;
            this.button2.Click += new System.EventHandler(this.button1_Click);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(236, 2);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(110, 28);
            this.button3.Text = "";
            this.button3.Visible = false;
            this.button3.Click += new System.EventHandler(this.button1_Click);
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(354, 2);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(110, 28);
            this.button4.Text = "";
            this.button4.Visible = false;
            this.button4.Click += new System.EventHandler(this.button1_Click);
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(472, 2);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(110, 28);
            this.button5.Text = "";
            this.button5.Visible = false;
            this.button5.Click += new System.EventHandler(this.button1_Click);
            // 
            // radBtnMark3DayWords
            // 
            this.radBtnMark3DayWords.Location = new System.Drawing.Point(620, 364);
            this.radBtnMark3DayWords.Name = "radBtnMark3DayWords";
            this.radBtnMark3DayWords.Size = new System.Drawing.Size(110, 26);
            this.radBtnMark3DayWords.Text = "标记3天关键词";
            this.radBtnMark3DayWords.Click += new System.EventHandler(this.radBtnMark3DayWords_Click);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.label5);
            this.groupBox6.Controls.Add(this.textBox1);
            this.groupBox6.Controls.Add(this.label8);
            this.groupBox6.Controls.Add(this.radButton9);
            this.groupBox6.Controls.Add(this.linkLabel3);
            this.groupBox6.Location = new System.Drawing.Point(8, 398);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(840, 114);
            this.groupBox6.Text = "组合标题";
            this.groupBox6.Font = new System.Drawing.Font("微软雅黑", 9F);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(8, 24);
            this.label5.Name = "label5";
            this.label5.Text = "标题草稿：";
            this.label5.AutoSize = true;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(80, 20);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(640, 44);
            this.textBox1.Multiline = true;
            this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(730, 24);
            this.label8.Name = "label8";
            this.label8.Text = "0/60";
            this.label8.AutoSize = true;
            // 
            // radButton9
            // 
            this.radButton9.Location = new System.Drawing.Point(80, 72);
            this.radButton9.Name = "radButton9";
            this.radButton9.Size = new System.Drawing.Size(120, 26);
            this.radButton9.Text = "使用此标题";
            this.radButton9.Click += new System.EventHandler(this.radButton9_Click);
            // 
            // linkLabel3
            // 
            this.linkLabel3.Location = new System.Drawing.Point(730, 78);
            this.linkLabel3.Name = "linkLabel3";
            this.linkLabel3.Text = "通用词库";
            this.linkLabel3.AutoSize = true;
            this.linkLabel3.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel3_LinkClicked);
            // 
            // UDownBBControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(239)))), ((int)(((byte)(249)))));
            this.Controls.Add(this.radTabStrip1);
            this.Name = "UDownBBControl";
            this.Size = new System.Drawing.Size(860, 560);
            this.Load += new System.EventHandler(this.UDownBBControl_Load);
            this.SizeChanged += new System.EventHandler(this.UDownBBControl_SizeChanged);
            this.Resize += new System.EventHandler(this.UDownBBControl_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
