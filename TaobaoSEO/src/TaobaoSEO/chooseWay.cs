/*
 * Modal dialog that makes the user choose a backup folder outside the application's startup
 * folder. Browsing stores the chosen folder. Confirming records the folder under a LocalMachine
 * registry key, copies the application's .db file into it, writes a notice text file beside it and
 * then closes with OK. The pathRequired flag blocks every other way of closing, and callers read
 * the result through paths.
 */
using System;
using System.ComponentModel;
using System.Data.SQLite;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using Telerik.WinControls.UI;

namespace TaobaoSEO
{
    public class chooseWay : RadForm
    {
        private FolderBrowserDialog folderBrowserDialog;
        private GroupBox groupBox1;
        private TextBox textBox1;
        private RadButton radButton1;
        private RadButton radButton2;
        private Label label1;
        private IContainer components = null;
        /// <summary>
        /// Empty until a folder is picked; after that it always ends with a backslash, so file
        /// names can be appended directly.
        /// </summary>
        private string backupPath = "";
        private bool pathRequired = true;

        public chooseWay()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Returns the folder with its trailing backslash, for example D:\Backup\.
        /// </summary>
        public string paths
        {
            get
            {
                return this.backupPath;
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
            this.folderBrowserDialog = new FolderBrowserDialog();
            this.groupBox1 = new GroupBox();
            this.radButton1 = new RadButton();
            this.textBox1 = new TextBox();
            this.radButton2 = new RadButton();
            this.label1 = new Label();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize)(this.radButton1)).BeginInit();
            ((ISupportInitialize)(this.radButton2)).BeginInit();
            ((ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.radButton1);
            this.groupBox1.Controls.Add(this.textBox1);
            this.groupBox1.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.groupBox1.Location = new Point(12, 25);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(368, 100);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "请选择路径";
            // 
            // radButton1
            // 
            this.radButton1.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.radButton1.Location = new Point(311, 23);
            this.radButton1.Name = "radButton1";
            this.radButton1.Size = new Size(50, 24);
            this.radButton1.TabIndex = 0;
            this.radButton1.Text = "浏览...";
            this.radButton1.Click += new EventHandler(this.radButton1_Click);
            // 
            // textBox1
            // 
            this.textBox1.BackColor = Color.White;
            this.textBox1.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.textBox1.Location = new Point(6, 25);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new Size(299, 23);
            this.textBox1.TabIndex = 0;
            this.textBox1.TabStop = false;
            // 
            // radButton2
            // 
            this.radButton2.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.radButton2.Location = new Point(118, 139);
            this.radButton2.Name = "radButton2";
            this.radButton2.Size = new Size(130, 24);
            this.radButton2.TabIndex = 1;
            this.radButton2.Text = "确 认";
            this.radButton2.Click += new EventHandler(this.radButton2_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = Color.Red;
            this.label1.Location = new Point(16, 66);
            this.label1.Name = "label1";
            this.label1.Size = new Size(331, 20);
            this.label1.TabIndex = 1;
            this.label1.Text = "提示：请设置词库备份路径，该备份文件不可删除！";
            // 
            // chooseWay
            // 
            this.AcceptButton = this.radButton1;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(392, 175);
            this.Controls.Add(this.radButton2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "chooseWay";
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "请选择数据库备份路径";
            this.FormClosing += new FormClosingEventHandler(this.chooseWay_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((ISupportInitialize)(this.radButton1)).EndInit();
            ((ISupportInitialize)(this.radButton2)).EndInit();
            ((ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// If the registry write, the copy or the text write throws, pathRequired stays true and
        /// the dialog stays open. Steps that already succeeded are not undone.
        /// </summary>
        private void radButton2_Click(object sender, EventArgs e)
        {
            if (this.backupPath != "")
            {
                try
                {
                    RegistryKey registryKey = Registry.LocalMachine.CreateSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\SaveWay");
                    registryKey.SetValue("备份路径", this.backupPath);
                    // Passing true overwrites any earlier copy when the user confirms again.
                    System.IO.File.Copy(Application.StartupPath + "\\pagedata130722.db", this.backupPath + "pagedata130722.db", true);
                    System.IO.File.WriteAllText(this.backupPath + "请勿删除该文件.txt", "'pagedata130722.db'文件为用户操作数据库备份文件，用户不要轻易删除，删除后造成的后果由用户自行负责", Encoding.Default);
                    // This must be cleared before DialogResult is set, because setting it starts
                    // the close that FormClosing would otherwise cancel.
                    this.pathRequired = false;
                    base.DialogResult = DialogResult.OK;
                    return;
                }
                catch
                {
                    MessageBox.Show("注册表操作错误，请联系客服", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            MessageBox.Show("为了您数据的安全，此路径为必填项，请认真填写", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void radButton1_Click(object sender, EventArgs e)
        {
            if (this.folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                // A plain substring test: with the startup folder C:\App, both C:\App\Data and
                // C:\App2 are rejected.
                if (this.folderBrowserDialog.SelectedPath.IndexOf(Application.StartupPath) > -1)
                {
                    MessageBox.Show("为了您数据的安全，请不要将备份文件放到安装程序目录下，请选择另外盘符和文件夹下", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                this.backupPath = this.folderBrowserDialog.SelectedPath;
                this.textBox1.Text = this.backupPath;
                // The backslash is added after the text box is filled, so the box shows the folder
                // without it.
                if (!this.backupPath.EndsWith("\\"))
                {
                    this.backupPath += "\\";
                }
            }
        }

        private void chooseWay_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.pathRequired)
            {
                MessageBox.Show("为了您数据的安全，此路径为必填项，请认真填写", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                e.Cancel = true;
            }
        }
    }
}
