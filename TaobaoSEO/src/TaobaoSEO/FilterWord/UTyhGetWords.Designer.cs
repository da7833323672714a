namespace TaobaoSEO.FilterWord
{
    partial class UTyhGetWords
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
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.colCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colWord = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSsrs = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSscs = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDjcs = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colScdjb = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDjl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBbsl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colZhl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colZtc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnRestore = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.label1.Location = new System.Drawing.Point(10, 10);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            // 
            // colCheck
            // 
            this.colCheck.HeaderText = "选择";
            this.colCheck.Name = "colCheck";
            this.colCheck.Width = 40;
            this.colNo.HeaderText = "序号";
            this.colNo.Name = "colNo";
            this.colWord.HeaderText = "关键词";
            this.colWord.Name = "colWord";
            this.colSsrs.HeaderText = "搜索人数";
            this.colSsrs.Name = "colSsrs";
            this.colSscs.HeaderText = "搜索次数";
            this.colSscs.Name = "colSscs";
            this.colDjcs.HeaderText = "点击次数";
            this.colDjcs.Name = "colDjcs";
            this.colScdjb.HeaderText = "商城点击比";
            this.colScdjb.Name = "colScdjb";
            this.colDjl.HeaderText = "点击率";
            this.colDjl.Name = "colDjl";
            this.colBbsl.HeaderText = "宝贝数";
            this.colBbsl.Name = "colBbsl";
            this.colZhl.HeaderText = "转化率";
            this.colZhl.Name = "colZhl";
            this.colZtc.HeaderText = "直通车";
            this.colZtc.Name = "colZtc";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colNo,
            this.colCheck,
            this.colWord,
            this.colSsrs,
            this.colSscs,
            this.colDjcs,
            this.colScdjb,
            this.colDjl,
            this.colBbsl,
            this.colZhl,
            this.colZtc});
            this.dataGridView1.Location = new System.Drawing.Point(10, 36);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.Size = new System.Drawing.Size(780, 470);
            this.dataGridView1.TabIndex = 1;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSave.Location = new System.Drawing.Point(10, 514);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(140, 26);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "加入黄金关键词分析";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnClose.Location = new System.Drawing.Point(160, 514);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 26);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "关闭";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDelete.Location = new System.Drawing.Point(250, 514);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(80, 26);
            this.btnDelete.TabIndex = 4;
            this.btnDelete.Text = "删除选中";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnRestore
            // 
            this.btnRestore.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnRestore.Location = new System.Drawing.Point(340, 514);
            this.btnRestore.Name = "btnRestore";
            this.btnRestore.Size = new System.Drawing.Size(80, 26);
            this.btnRestore.TabIndex = 5;
            this.btnRestore.Text = "恢复";
            this.btnRestore.Click += new System.EventHandler(this.btnRestore_Click);
            // 
            // UTyhGetWords
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(239)))), ((int)(((byte)(249)))));
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnRestore);
            this.Name = "UTyhGetWords";
            this.Size = new System.Drawing.Size(800, 550);
            this.Load += new System.EventHandler(this.UTyhGetWords_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colCheck;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnRestore;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colWord;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSsrs;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSscs;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDjcs;
        private System.Windows.Forms.DataGridViewTextBoxColumn colScdjb;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDjl;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBbsl;
        private System.Windows.Forms.DataGridViewTextBoxColumn colZhl;
        private System.Windows.Forms.DataGridViewTextBoxColumn colZtc;
    }
}
