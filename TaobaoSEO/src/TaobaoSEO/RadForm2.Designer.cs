namespace TaobaoSEO
{
    partial class RadForm2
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
            this.lblAsk = new System.Windows.Forms.Label();
            this.btnMin = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.chkNoAsk = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // lblAsk
            // 
            this.lblAsk.AutoSize = true;
            this.lblAsk.Location = new System.Drawing.Point(20, 20);
            this.lblAsk.Name = "lblAsk";
            this.lblAsk.Text = "您点击了关闭按钮，您想：";
            // 
            // btnMin
            // 
            this.btnMin.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnMin.Location = new System.Drawing.Point(20, 50);
            this.btnMin.Name = "btnMin";
            this.btnMin.Size = new System.Drawing.Size(110, 26);
            this.btnMin.TabIndex = 0;
            this.btnMin.Text = "最小化到托盘";
            // 
            // btnExit
            // 
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Abort;
            this.btnExit.Location = new System.Drawing.Point(140, 50);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(90, 26);
            this.btnExit.TabIndex = 1;
            this.btnExit.Text = "退出程序";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(240, 50);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(70, 26);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            // 
            // chkNoAsk
            // 
            this.chkNoAsk.AutoSize = true;
            this.chkNoAsk.Location = new System.Drawing.Point(20, 90);
            this.chkNoAsk.Name = "chkNoAsk";
            this.chkNoAsk.TabIndex = 3;
            this.chkNoAsk.Text = "记住我的选择，下次不再提示";
            // 
            // RadForm2
            // 
            this.AcceptButton = this.btnMin;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(330, 124);
            this.Controls.Add(this.lblAsk);
            this.Controls.Add(this.btnMin);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.chkNoAsk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RadForm2";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "提示";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblAsk;
        private System.Windows.Forms.Button btnMin;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.CheckBox chkNoAsk;
    }
}
