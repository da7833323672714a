namespace TaobaoSEO.UpdateTitle
{
    partial class TitleUpdateForm
    {
        private System.Windows.Forms.Label label1;
        private Telerik.WinControls.UI.RadButton radButton1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.radButton1 = new Telerik.WinControls.UI.RadButton();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label1.Location = new System.Drawing.Point(6, 8);
            this.label1.Name = "label1";
            this.label1.Text = "通用词库（点击词语添加到标题草稿）";
            // 
            // radButton1
            // 
            this.radButton1.Location = new System.Drawing.Point(330, 4);
            this.radButton1.Name = "radButton1";
            this.radButton1.Size = new System.Drawing.Size(60, 24);
            this.radButton1.TabIndex = 1;
            this.radButton1.Text = "关 闭";
            this.radButton1.Click += new System.EventHandler(this.radButton1_Click);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(4, 32);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(388, 160);
            this.flowLayoutPanel1.TabIndex = 2;
            // 
            // TitleUpdateForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.radButton1);
            this.Controls.Add(this.label1);
            this.Name = "TitleUpdateForm";
            this.Size = new System.Drawing.Size(396, 196);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
