namespace TaobaoSEO.FilterWord
{
    partial class userWords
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
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.btnDele = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.checkBox1.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.checkBox1.Location = new System.Drawing.Point(0, 0);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.TabIndex = 0;
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // btnDele
            // 
            this.btnDele.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnDele.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDele.FlatAppearance.BorderSize = 0;
            this.btnDele.ForeColor = System.Drawing.Color.Red;
            this.btnDele.Name = "btnDele";
            this.btnDele.Size = new System.Drawing.Size(22, 26);
            this.btnDele.TabIndex = 1;
            this.btnDele.Text = "×";
            this.btnDele.UseVisualStyleBackColor = true;
            this.btnDele.Click += new System.EventHandler(this.btnDele_Click);
            // 
            // userWords
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.btnDele);
            this.Name = "userWords";
            this.Size = new System.Drawing.Size(120, 26);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Button btnDele;
    }
}
