/*
 * Shows one spare title as a numbered caption, a read-only title box and two links, and reports
 * clicks through events: the first link raises UseAction with the label's tag and the title, the
 * second renames the control to "dele" and raises DeleTitleAction with the title box's tag and the
 * title. Each event fires only when a handler is attached.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Localization;
using Telerik.WinControls.UI;
using TaobaoSEO.FilterWord;

namespace TaobaoSEO.UpdateTitle
{
    public class UBYItemControl : UserControl
    {
        public delegate void BtnClickHandle(object sender, MeEventArgs e);
        public event BtnClickHandle UseAction;
        public event BtnClickHandle DeleTitleAction;
        private IContainer components = null;
        private Label label1;
        private LinkLabel linkLabel1;
        private LinkLabel linkLabel2;
        private TextBox lblTitle;
        /// <summary>
        /// InitializeComponent must run first, as it creates the controls; index joins the caption,
        /// id goes to the title box's Tag and tag to the label's Tag.
        /// </summary>
        public UBYItemControl(string index, string title,string id,string tag)
        {
            this.InitializeComponent();
            this.label1.Text = "备用标题" + index;
            this.lblTitle.Text = title;
            this.lblTitle.Tag = id;
            this.label1.Tag = tag;
        }
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (this.UseAction != null)
            {
                this.UseAction(sender, new MeEventArgs(new string[]
				{
					this.label1.Tag.ToString(),
					this.lblTitle.Text
				}));
            }
        }
        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (this.DeleTitleAction != null)
            {
                this.Name = "dele";
                this.DeleTitleAction(sender, new MeEventArgs(new string[]
				{
					this.lblTitle.Tag.ToString(),
					this.lblTitle.Text
                }));
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {            
            this.label1 = new System.Windows.Forms.Label();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.lblTitle = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
           
            // 
           // label1
           // 
           this.label1.AutoSize = true;
           this.label1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
           this.label1.ForeColor = System.Drawing.SystemColors.ActiveCaption;
           this.label1.Location = new System.Drawing.Point(7, 8);
           this.label1.Name = "label1";
           this.label1.Size = new System.Drawing.Size(75, 17);
           this.label1.TabIndex = 0;
           this.label1.Text = "备用标题1：";
           // 
           // linkLabel1
           // 
           this.linkLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
           this.linkLabel1.AutoSize = true;
           this.linkLabel1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
           this.linkLabel1.Location = new System.Drawing.Point(507, 5);
           this.linkLabel1.Name = "linkLabel1";
           this.linkLabel1.Size = new System.Drawing.Size(37, 20);
           this.linkLabel1.TabIndex = 2;
           this.linkLabel1.TabStop = true;
           this.linkLabel1.Text = "使用";
           this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
           // 
           // linkLabel2
           // 
           this.linkLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
           this.linkLabel2.AutoSize = true;
           this.linkLabel2.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
           this.linkLabel2.Location = new System.Drawing.Point(546, 5);
           this.linkLabel2.Name = "linkLabel2";
           this.linkLabel2.Size = new System.Drawing.Size(37, 20);
           this.linkLabel2.TabIndex = 3;
           this.linkLabel2.TabStop = true;
           this.linkLabel2.Text = "删除";
           this.linkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
           // 
           // lblTitle
           // 
           this.lblTitle.Anchor = System.Windows.Forms.AnchorStyles.Top;
           this.lblTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(239)))), ((int)(((byte)(249)))));
           this.lblTitle.BorderStyle = System.Windows.Forms.BorderStyle.None;
           this.lblTitle.Cursor = System.Windows.Forms.Cursors.Arrow;//显示的文字别点击上去光标可以编辑
           this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
           this.lblTitle.ForeColor = System.Drawing.Color.Brown;
           this.lblTitle.Location = new System.Drawing.Point(86, 9);
           this.lblTitle.Name = "lblTitle";
           this.lblTitle.ReadOnly = true;//文本框不可编辑
           this.lblTitle.Size = new System.Drawing.Size(413, 16);
           this.lblTitle.TabIndex = 4;
           // 
           // UBYItemControl
           // 
           this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
           this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
           this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(239)))), ((int)(((byte)(249)))));
           this.Controls.Add(this.lblTitle);
           this.Controls.Add(this.linkLabel2);
           this.Controls.Add(this.linkLabel1);
           this.Controls.Add(this.label1);
           this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
           this.Name = "UBYItemControl";
           this.Size = new System.Drawing.Size(612, 34);
           this.ResumeLayout(false);
           this.PerformLayout();
           
        }
    }
}
