/*
 * Shows rows removed by earlier filter passes and lets the user tick some of them and put them
 * back into another grid. The constructor takes the nested lists of removed rows, the target grid
 * and a count label. On load, each removed row becomes one grid row that records its pass number
 * and its index in that pass's list. Restoring moves each ticked item out of its list into the
 * target grid, raises the label's count, corrects the stored indices of later rows from the same
 * pass and renumbers the sequence column. The detail button and shift range ticking read the same
 * stored pass and index.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using YingLuo.Common;
using Telerik.WinControls.UI;
using Telerik.WinControls;
using userLib;

namespace TaobaoSEO.FilterWord
{
    public class frmReback : Telerik.WinControls.UI.RadForm
    {
        private Telerik.WinControls.UI.RadGridView dgv;
        private Telerik.WinControls.UI.RadButton radButton1;
        private System.Windows.Forms.CheckBox checkBox5;

        /// <summary>
        /// The outer list holds one inner list per pass. It is the caller's own list object, so
        /// removals made here are seen by the caller too.
        /// </summary>
        List<List<RowArg>> deletedRows = null;
        DataGridView targetGrid = null;
        Label countLabel = null;
        /// <summary>
        /// The row that was current when Shift was last pressed. It anchors range ticking.
        /// </summary>
        int shiftStartRow = 0;

        private System.ComponentModel.IContainer components = null;

        public frmReback(List<List<userLib.RowArg>> delrows,DataGridView dgvarg,Label Lbl)
        {
            InitializeComponent();
            deletedRows = delrows;
            targetGrid = dgvarg;
            countLabel = Lbl;
            Action_SetRadGridView(dgv);
        }

        /// <summary>
        /// Hides row headers, the new-row line and context menus, blocks column reordering and
        /// makes columns fill the width. Any exception is discarded, so settings after a failing
        /// one are not applied.
        /// </summary>
        private void Action_SetRadGridView(RadGridView radGridView)
        {
            try
            {
                radGridView.MasterGridViewTemplate.ShowRowHeaderColumn = false;
                radGridView.MasterGridViewTemplate.AllowAddNewRow = false;
                radGridView.MasterGridViewTemplate.AllowCellContextMenu = false;
                radGridView.MasterGridViewTemplate.AllowColumnHeaderContextMenu = false;
                radGridView.MasterGridViewTemplate.AllowColumnResize = true;
                radGridView.MasterGridViewTemplate.AllowRowResize = true;
                radGridView.ShowGroupPanel = false;
                radGridView.MasterGridViewTemplate.AllowColumnReorder = false;

                radGridView.MasterGridViewTemplate.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill;
            }
            catch
            {
            }
        }

        private void frmReback_Load(object sender, EventArgs e)
        {
            // Column 2 stores the 1-based pass number and hidden column 3 the 0-based index inside
            // that pass's list. For example, the third item of the first pass gets pass 1 and
            // index 2. Rows of one pass come out contiguous, which the restore loop relies on.
            for (int i = 0; i < deletedRows.Count; i++)
            {
                for (int j = 0; j < deletedRows[i].Count; j++)
                {
                    int index = dgv.RowCount;
                    dgv.RowCount++;
                    dgv.Rows[index].Cells[0].Value = index+1;
                    dgv.Rows[index].Cells[1].Value = deletedRows[i][j].gjc;
                    dgv.Rows[index].Cells[2].Value = i+1;
                    dgv.Rows[index].Cells[3].Value = j;
                }
            }
        }

        private void radButton1_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < dgv.RowCount; i++)
            {
                // Matches both a bool true and the string "True" written by select-all and shift
                // ticking.
                if (Convert.ToString(dgv.Rows[i].Cells[5].Value).ToUpper() == "TRUE")
                {
                    int cs = ConvertHelper.GetInteger(dgv.Rows[i].Cells[2].Value);
                    int rows = ConvertHelper.GetInteger(dgv.Rows[i].Cells[3].Value);

                    RowArg rowarg = deletedRows[cs - 1][rows];
                    deletedRows[cs - 1].RemoveAt(rows);

                    // Removing the item shifts later items of the same list down by one, so the
                    // stored index of each following row in this pass is decremented. The scan
                    // stops at the first row from another pass because passes are contiguous. For
                    // example, removing index 1 turns stored indices 2 and 3 into 1 and 2.
                    for (int j = i + 1; j < dgv.RowCount;j++)
                    {
                        if (cs != ConvertHelper.GetInteger(dgv.Rows[j].Cells[2].Value))
                        {
                            break;
                        }
                        dgv.Rows[j].Cells[3].Value = ConvertHelper.GetInteger(dgv.Rows[j].Cells[3].Value) - 1;
                    }


                    // Appends at the end of the target grid. Column 1 there is left unset.
                    int index = targetGrid.RowCount;
                    targetGrid.RowCount++;
                    targetGrid.Rows[index].Cells[0].Value = index + 1;
                    targetGrid.Rows[index].Cells[2].Value = rowarg.gjc;
                    targetGrid.Rows[index].Cells[3].Value = rowarg.ssrs;
                    targetGrid.Rows[index].Cells[4].Value = rowarg.sscs;
                    targetGrid.Rows[index].Cells[5].Value = rowarg.djcs;
                    targetGrid.Rows[index].Cells[6].Value = rowarg.scdjb;
                    targetGrid.Rows[index].Cells[7].Value = rowarg.djl;
                    targetGrid.Rows[index].Cells[8].Value = rowarg.bbsl;
                    targetGrid.Rows[index].Cells[9].Value = rowarg.zhl;
                    targetGrid.Rows[index].Cells[10].Value = rowarg.ztc;

                    // Expects three space-separated tokens with a number in the middle, so "a 5 b"
                    // becomes "a 6 b".
                    string[] strs = countLabel.Text.Split(' ');
                    countLabel.Text = strs[0] + " " + (ConvertHelper.GetInteger(strs[1]) + 1) + " " + strs[2];

                        dgv.Rows.RemoveAt(i);
                        // Steps back so the row that slid into position i is checked too.
                        i--;
                }
            }
            // Renumbers the sequence column, since the removals left gaps.
            FormatOrder();
            
        }

        private void dgv_CommandCellClick(object sender, EventArgs e)
        {
            int SelectRow = dgv.CurrentCell.RowIndex;
            int sheet = ConvertHelper.GetInteger(dgv.Rows[SelectRow].Cells[2].Value);
            int rows = ConvertHelper.GetInteger(dgv.Rows[SelectRow].Cells[3].Value);

            RowArg rowarg = deletedRows[sheet - 1][rows];
            // The flag passed to the detail form is true only when the target grid is named
            // "dgvCS".
            if (targetGrid.Name != "dgvCS")
            {
                femArgDetial femArg = new femArgDetial(rowarg, false, dgv.Rows[SelectRow].Cells[1].Value.ToString());
                femArg.ShowDialog();
            }
            else
            {
                femArgDetial femArg = new femArgDetial(rowarg, true, dgv.Rows[SelectRow].Cells[1].Value.ToString());
                femArg.ShowDialog();
            }
        }

        private void FormatOrder()
        {
            for (int i = 0; i < dgv.RowCount; i++)
            {
                dgv.Rows[i].Cells[0].Value = i + 1;
            }
        }

        private void dgv_KeyDown(object sender, KeyEventArgs e)
        {
            // Records the anchor whenever Shift is part of the key press.
            if (e.Shift)
                shiftStartRow = this.dgv.CurrentCell.RowIndex;
        }

        /// <summary>
        /// While Shift is held, every row between the start row and the new current row, both ends
        /// included, is ticked in either direction.
        /// </summary>
        private void dgv_CurrentCellChanged(object sender, CurrentCellChangedEventArgs e)
        {
            // Only Shift on its own counts, so Ctrl+Shift does nothing here. Ticks are only set,
            // never cleared.
            if (Control.ModifierKeys == Keys.Shift)
            {
                int currentRow = this.dgv.CurrentCell.RowIndex;
                if (shiftStartRow < currentRow)
                {
                    for (int i = shiftStartRow; i <= currentRow; i++)
                    {
                        this.dgv.Rows[i].Cells[5].Value = "True";
                    }
                }
                else
                {
                    for (int i = shiftStartRow; i >= currentRow; i--)
                    {
                        this.dgv.Rows[i].Cells[5].Value = "True";
                    }
                }
            }
        }

        private void dgv_CellFormatting(object sender, CellFormattingEventArgs e)
        {
            // Runs for each formatted cell and gives it a 10-point font.
            e.CellElement.Font = new System.Drawing.Font("微软雅黑", 10F);
        }

        private void checkBox5_CheckedChanged(object sender, EventArgs e)
        {
            if (dgv.Rows.Count > 0)
            {
                // Writes strings, not bools, to the check column of every row.
                string value = "False";
                if (checkBox5.Checked)
                {
                    value = "True";
                }
                for (int i = 0; i < dgv.RowCount; i++)
                {
                    dgv.Rows[i].Cells[5].Value = value;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The column order here fixes the indices used elsewhere: 0 sequence, 1 keyword, 2 pass, 3
        /// hidden index, 4 detail button, 5 check box.
        /// </summary>
        private void InitializeComponent()
        {
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn2 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn3 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn4 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewCommandColumn gridViewCommandColumn1 = new Telerik.WinControls.UI.GridViewCommandColumn();
            Telerik.WinControls.UI.GridViewCheckBoxColumn gridViewCheckBoxColumn1 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            this.dgv = new Telerik.WinControls.UI.RadGridView();
            this.radButton1 = new Telerik.WinControls.UI.RadButton();
            this.checkBox5 = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv.MasterGridViewTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // dgv
            // 
            this.dgv.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgv.Location = new System.Drawing.Point(12, 12);
            gridViewTextBoxColumn1.HeaderText = "序号";
            gridViewTextBoxColumn1.ReadOnly = true;
            gridViewTextBoxColumn1.UniqueName = "column1";
            gridViewTextBoxColumn2.HeaderText = "关键词";
            gridViewTextBoxColumn2.ReadOnly = true;
            gridViewTextBoxColumn2.UniqueName = "column2";
            gridViewTextBoxColumn2.Width = 150;
            gridViewTextBoxColumn3.HeaderText = "第几次";
            gridViewTextBoxColumn3.ReadOnly = true;
            gridViewTextBoxColumn3.UniqueName = "column5";
            gridViewTextBoxColumn4.HeaderText = "column6";
            gridViewTextBoxColumn4.IsVisible = false;
            gridViewTextBoxColumn4.UniqueName = "column6";
            gridViewCommandColumn1.DefaultText = "查看关键词词详细参数";
            gridViewCommandColumn1.HeaderText = "操作";
            gridViewCommandColumn1.UniqueName = "column3";
            gridViewCommandColumn1.UseDefaultText = true;
            gridViewCommandColumn1.Width = 130;
            gridViewCheckBoxColumn1.DataType = typeof(bool);
            gridViewCheckBoxColumn1.HeaderText = "选择";
            gridViewCheckBoxColumn1.UniqueName = "column4";
            this.dgv.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn1);
            this.dgv.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn2);
            this.dgv.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn3);
            this.dgv.MasterGridViewTemplate.Columns.Add(gridViewTextBoxColumn4);
            this.dgv.MasterGridViewTemplate.Columns.Add(gridViewCommandColumn1);
            this.dgv.MasterGridViewTemplate.Columns.Add(gridViewCheckBoxColumn1);
            this.dgv.Name = "dgv";
            this.dgv.Size = new System.Drawing.Size(551, 489);
            this.dgv.TabIndex = 0;
            this.dgv.CellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(this.dgv_CellFormatting);
            this.dgv.CommandCellClick += new Telerik.WinControls.UI.CommandCellClickEventHandler(this.dgv_CommandCellClick);
            this.dgv.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgv_KeyDown);
            this.dgv.CurrentCellChanged += new Telerik.WinControls.UI.CurrentCellChangedEventHandler(this.dgv_CurrentCellChanged);
            // 
            // radButton1
            // 
            this.radButton1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radButton1.Location = new System.Drawing.Point(214, 507);
            this.radButton1.Name = "radButton1";
            this.radButton1.Size = new System.Drawing.Size(130, 24);
            this.radButton1.TabIndex = 1;
            this.radButton1.Text = "恢复选中数据";
            this.radButton1.Click += new System.EventHandler(this.radButton1_Click);
            // 
            // checkBox5
            // 
            this.checkBox5.AutoSize = true;
            this.checkBox5.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.checkBox5.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.checkBox5.Location = new System.Drawing.Point(381, 507);
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.Size = new System.Drawing.Size(56, 24);
            this.checkBox5.TabIndex = 2;
            this.checkBox5.Text = "全选";
            this.checkBox5.UseVisualStyleBackColor = true;
            this.checkBox5.CheckedChanged += new System.EventHandler(this.checkBox5_CheckedChanged);
            // 
            // frmReback
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(585, 536);
            this.Controls.Add(this.checkBox5);
            this.Controls.Add(this.radButton1);
            this.Controls.Add(this.dgv);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmReback";
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "过滤详情";
            this.Load += new System.EventHandler(this.frmReback_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgv.MasterGridViewTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
