namespace TaobaoSEO.uc
{
    partial class uc_map
    {
        private System.ComponentModel.IContainer components = null;

    	protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.radButton5 = new Telerik.WinControls.UI.RadButton();
            this.radDropDownList1 = new Telerik.WinControls.UI.RadComboBox();
            this.web_GjcLl = new System.Windows.Forms.WebBrowser();
            this.web_ItemLl = new System.Windows.Forms.WebBrowser();
            this.web_TbMail = new System.Windows.Forms.WebBrowser();
            this.label1 = new System.Windows.Forms.Label();
            this.radButton1 = new Telerik.WinControls.UI.RadButton();
            this.radButton2 = new Telerik.WinControls.UI.RadButton();
            this.radButton3 = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.radButton5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownList1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton3)).BeginInit();
            this.SuspendLayout();
            // 
            // radButton5
            // 
            this.radButton5.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.radButton5.Location = new System.Drawing.Point(377, 10);
            this.radButton5.Name = "radButton5";
            this.radButton5.Size = new System.Drawing.Size(130, 24);
            this.radButton5.TabIndex = 21;
            this.radButton5.Text = "下载该宝贝数数据";
            this.radButton5.Click += new System.EventHandler(this.radButton5_Click);
            // 
            // radDropDownList1
            // 
            this.radDropDownList1.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.radDropDownList1.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.radDropDownList1.Location = new System.Drawing.Point(12, 10);
            this.radDropDownList1.Name = "radDropDownList1";
            // 
            // 
            // 
            this.radDropDownList1.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
            this.radDropDownList1.Size = new System.Drawing.Size(357, 25);
            this.radDropDownList1.TabIndex = 22;
            this.radDropDownList1.TabStop = false;
            // 
            // web_GjcLl
            // 
            this.web_GjcLl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.web_GjcLl.Location = new System.Drawing.Point(8, 46);
            this.web_GjcLl.MinimumSize = new System.Drawing.Size(20, 20);
            this.web_GjcLl.Name = "web_GjcLl";
            this.web_GjcLl.ScriptErrorsSuppressed = true;
            this.web_GjcLl.Size = new System.Drawing.Size(842, 465);
            this.web_GjcLl.TabIndex = 32;
            this.web_GjcLl.Visible = false;
            // 
            // web_ItemLl
            // 
            this.web_ItemLl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.web_ItemLl.Location = new System.Drawing.Point(9, 42);
            this.web_ItemLl.MinimumSize = new System.Drawing.Size(20, 20);
            this.web_ItemLl.Name = "web_ItemLl";
            this.web_ItemLl.ScriptErrorsSuppressed = true;
            this.web_ItemLl.Size = new System.Drawing.Size(842, 465);
            this.web_ItemLl.TabIndex = 33;
            // 
            // web_TbMail
            // 
            this.web_TbMail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.web_TbMail.Location = new System.Drawing.Point(9, 43);
            this.web_TbMail.MinimumSize = new System.Drawing.Size(20, 20);
            this.web_TbMail.Name = "web_TbMail";
            this.web_TbMail.ScriptErrorsSuppressed = true;
            this.web_TbMail.Size = new System.Drawing.Size(842, 465);
            this.web_TbMail.TabIndex = 34;
            this.web_TbMail.Visible = false;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.label1.Location = new System.Drawing.Point(17, 514);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(833, 36);
            this.label1.TabIndex = 38;
            // 
            // radButton1
            // 
            this.radButton1.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.radButton1.Location = new System.Drawing.Point(521, 10);
            this.radButton1.Name = "radButton1";
            this.radButton1.Size = new System.Drawing.Size(98, 24);
            this.radButton1.TabIndex = 39;
            this.radButton1.Text = "流量变化图";
            this.radButton1.Click += new System.EventHandler(this.radButton1_Click);
            // 
            // radButton2
            // 
            this.radButton2.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.radButton2.Location = new System.Drawing.Point(635, 10);
            this.radButton2.Name = "radButton2";
            this.radButton2.Size = new System.Drawing.Size(98, 24);
            this.radButton2.TabIndex = 39;
            this.radButton2.Text = "搜索量变化图";
            this.radButton2.Click += new System.EventHandler(this.radButton2_Click);
            // 
            // radButton3
            // 
            this.radButton3.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.radButton3.Location = new System.Drawing.Point(739, 10);
            this.radButton3.Name = "radButton3";
            this.radButton3.Size = new System.Drawing.Size(98, 24);
            this.radButton3.TabIndex = 39;
            this.radButton3.Text = "点击量变化图";
            this.radButton3.Click += new System.EventHandler(this.radButton3_Click);
            // 
            // uc_map
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(239)))), ((int)(((byte)(249)))));
            this.Controls.Add(this.radButton3);
            this.Controls.Add(this.radButton2);
            this.Controls.Add(this.radButton1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.web_TbMail);
            this.Controls.Add(this.web_ItemLl);
            this.Controls.Add(this.web_GjcLl);
            this.Controls.Add(this.radDropDownList1);
            this.Controls.Add(this.radButton5);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "uc_map";
            this.Size = new System.Drawing.Size(860, 550);
            ((System.ComponentModel.ISupportInitialize)(this.radButton5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownList1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private Telerik.WinControls.UI.RadButton radButton5;
        private Telerik.WinControls.UI.RadComboBox radDropDownList1;
        private System.Windows.Forms.WebBrowser web_GjcLl;
        private System.Windows.Forms.WebBrowser web_ItemLl;
        private System.Windows.Forms.WebBrowser web_TbMail;
        private System.Windows.Forms.Label label1;
        private Telerik.WinControls.UI.RadButton radButton1;
        private Telerik.WinControls.UI.RadButton radButton2;
        private Telerik.WinControls.UI.RadButton radButton3;
    }
}
