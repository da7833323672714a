namespace TaobaoSEO.winforms
{
    partial class ShengYJLoad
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.txtCookie = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtToken = new System.Windows.Forms.TextBox();
            this.chkTmall = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.numPages = new System.Windows.Forms.NumericUpDown();
            this.btnOk = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPages)).BeginInit();
            this.SuspendLayout();
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.txtCookie);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.txtToken);
            this.panel1.Controls.Add(this.chkTmall);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.numPages);
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(800, 70);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 12);
            this.label1.Name = "label1";
            this.label1.Text = "cookie：";
            // 
            // txtCookie
            // 
            this.txtCookie.Location = new System.Drawing.Point(80, 9);
            this.txtCookie.Name = "txtCookie";
            this.txtCookie.Size = new System.Drawing.Size(420, 21);
            this.txtCookie.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(510, 12);
            this.label2.Name = "label2";
            this.label2.Text = "sycmToken：";
            // 
            // txtToken
            // 
            this.txtToken.Location = new System.Drawing.Point(590, 9);
            this.txtToken.Name = "txtToken";
            this.txtToken.Size = new System.Drawing.Size(200, 21);
            this.txtToken.TabIndex = 2;
            // 
            // chkTmall
            // 
            this.chkTmall.AutoSize = true;
            this.chkTmall.Location = new System.Drawing.Point(80, 40);
            this.chkTmall.Name = "chkTmall";
            this.chkTmall.TabIndex = 3;
            this.chkTmall.Text = "天猫店";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(180, 42);
            this.label3.Name = "label3";
            this.label3.Text = "查询页数：";
            // 
            // numPages
            // 
            this.numPages.Location = new System.Drawing.Point(250, 39);
            this.numPages.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numPages.Maximum = new decimal(new int[] { 50, 0, 0, 0 });
            this.numPages.Name = "numPages";
            this.numPages.Size = new System.Drawing.Size(60, 21);
            this.numPages.TabIndex = 4;
            this.numPages.Value = new decimal(new int[] { 5, 0, 0, 0 });
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(715, 37);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 25);
            this.btnOk.TabIndex = 5;
            this.btnOk.Text = "确定";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // ShengYJLoad
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 560);
            this.Controls.Add(this.webBrowser1);
            this.Controls.Add(this.panel1);
            this.Name = "ShengYJLoad";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "登录生意参谋";
            this.Load += new System.EventHandler(this.ShengYJLoad_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPages)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.WebBrowser webBrowser1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtCookie;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtToken;
        private System.Windows.Forms.CheckBox chkTmall;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown numPages;
        private System.Windows.Forms.Button btnOk;
    }
}
