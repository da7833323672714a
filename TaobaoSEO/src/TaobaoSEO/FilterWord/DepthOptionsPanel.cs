/*
 * A small settings panel with a depth text box and a checkbox; getArgs reads both into a
 * two-element string array for the caller.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace TaobaoSEO.FilterWord
{
    public class DepthOptionsPanel : UserControl
    {
        private IContainer components = null;
        private RadLabel radLabel3;
        private CheckBox checkBox1;
        private TextBox textBox1;

        public DepthOptionsPanel()
        {
            InitializeComponent();
        }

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
            this.radLabel3 = new RadLabel();
            this.checkBox1 = new CheckBox();
            this.textBox1 = new TextBox();
            ((ISupportInitialize)(this.radLabel3)).BeginInit();
            this.SuspendLayout();
            // 
            // radLabel3
            // 
            this.radLabel3.Font = new Font("微软雅黑", 10F);
            this.radLabel3.ForeColor = SystemColors.ActiveCaption;
            this.radLabel3.Location = new Point(7, 15);
            this.radLabel3.Name = "radLabel3";
            this.radLabel3.RootElement.ForeColor = SystemColors.ActiveCaption;
            this.radLabel3.Size = new Size(38, 21);
            this.radLabel3.TabIndex = 9;
            this.radLabel3.Text = "深度:";
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Font = new Font("微软雅黑", 10F);
            this.checkBox1.ForeColor = SystemColors.ActiveCaption;
            this.checkBox1.Location = new Point(91, 13);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new Size(84, 24);
            this.checkBox1.TabIndex = 12;
            this.checkBox1.Text = "包含原词";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // textBox1
            // 
            this.textBox1.Font = new Font("微软雅黑", 10F);
            this.textBox1.Location = new Point(41, 13);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(34, 25);
            this.textBox1.TabIndex = 13;
            this.textBox1.Text = "2";
            // 
            // DepthOptionsPanel
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(231, 239, 249);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.radLabel3);
            this.Name = "DepthOptionsPanel";
            this.Size = new Size(185, 50);
            ((ISupportInitialize)(this.radLabel3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Element 0 is the depth text, trimmed but not parsed or range-checked here; element 1
        /// encodes the checkbox state.
        /// </summary>
        public string[] getArgs()
        {
            string[] s = new string[2];
            s[0] = this.textBox1.Text.Trim();
            // Checked gives "0" and unchecked gives "1". With the designer defaults (text "2",
            // unchecked), the result is {"2", "1"}.
            if (this.checkBox1.Checked)
            {
                s[1] = "0";
            }
            else
            {
                s[1] = "1";
            }
            return s;

        }
    }
}
