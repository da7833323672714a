namespace TaobaoSEO.FilterWord
{
    partial class checkGS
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
            this.label1 = new System.Windows.Forms.Label();
            this.btnCsv = new System.Windows.Forms.Button();
            this.btnTxt = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.label1.Location = new System.Drawing.Point(20, 18);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "请选择导出文件的格式：";
            // 
            // btnCsv
            // 
            this.btnCsv.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnCsv.Location = new System.Drawing.Point(20, 55);
            this.btnCsv.Name = "btnCsv";
            this.btnCsv.Size = new System.Drawing.Size(80, 26);
            this.btnCsv.TabIndex = 1;
            this.btnCsv.Text = "导出CSV";
            // 
            // btnTxt
            // 
            this.btnTxt.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.btnTxt.Location = new System.Drawing.Point(110, 55);
            this.btnTxt.Name = "btnTxt";
            this.btnTxt.Size = new System.Drawing.Size(80, 26);
            this.btnTxt.TabIndex = 2;
            this.btnTxt.Text = "导出TXT";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(200, 55);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 26);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消";
            // 
            // checkGS
            // 
            this.AcceptButton = this.btnCsv;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(300, 100);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnCsv);
            this.Controls.Add(this.btnTxt);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "checkGS";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "导出格式";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnCsv;
        private System.Windows.Forms.Button btnTxt;
        private System.Windows.Forms.Button btnCancel;
    }
}
