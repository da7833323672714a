namespace TaobaoSEO
{
    partial class frmReport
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
            this.lvRank = new System.Windows.Forms.ListView();
            this.SuspendLayout();
            // 
            // lvRank
            // 
            this.lvRank.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvRank.FullRowSelect = true;
            this.lvRank.GridLines = true;
            this.lvRank.Name = "lvRank";
            this.lvRank.TabIndex = 0;
            this.lvRank.View = System.Windows.Forms.View.Details;
            // 
            // frmReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 420);
            this.Controls.Add(this.lvRank);
            this.Name = "frmReport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "排名走势";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmReport_FormClosed);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ListView lvRank;
    }
}
