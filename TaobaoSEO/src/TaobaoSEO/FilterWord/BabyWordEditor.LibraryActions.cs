/*
 * Shows one keyword library in a grid and handles its library-level actions: reload, filter,
 * rename, delete and editing the item title. TitleLabel.Tag holds the library id that every query
 * and event here depends on, and an empty Tag marks a blank editor. ReloadKeywords rebuilds
 * resultGrid from the words table and runs on load, on the refresh button and after the filter
 * panel closes with an update. Rename, delete and title actions talk to the host only through the
 * ItemSavedHandler, DeleAction and updateTitleClickHandlers delegates, each sent a two-string
 * MeEventArgs.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace TaobaoSEO.FilterWord
{
    public partial class BabyWordEditor : UserControl
    {
        /// <summary>
        /// Raised by RenameLibrary with [this.Tag, new name], and by the restore path in
        /// radButton5_Click; UpdateAction subscribes to it.
        /// </summary>
        private BtnClickHandle ItemSavedHandler;
        private BtnClickHandle updateTitleClickHandlers;
        private DateTime lastUpdated;

        /// <summary>
        /// Raised by 删除此词库 with [bbCK id, tab name]; RadForm1.DeleteWordLibrary removes the
        /// library and puts a blank editor in its tab.
        /// </summary>
        public event BtnClickHandle DeleAction;

        /// <summary>The item title (RadForm1 sets it after the title tool changed it).</summary>
        public string ItemTitle
        {
            get { return this.ItemName; }
            set { this.ItemName = value; }
        }

        private void BabyWordEditor_Load(object sender, EventArgs e)
        {
            // A blank editor has Tag "", so it skips the query until a library id is assigned.
            if (this.TitleLabel.Tag != null && this.TitleLabel.Tag.ToString() != "")
                this.ReloadKeywords();
        }

        /// <summary>
        /// Fills resultGrid with the library's words (words.bbkuid = TitleLabel.Tag): cells 2-11 the
        /// word and its statistics, 12 "有"/"无" whether the item title holds the word, 15 the
        /// words id and 16 its mark (t_word_property.leve, 1 = red).
        /// </summary>
        public void ReloadKeywords()
        {
            this.resultGrid.Rows.Clear();
            string bbkuid = this.TitleLabel.Tag == null ? "" : this.TitleLabel.Tag.ToString();
            // The subquery takes the newest t_word_property row per word (highest p.id), so a word
            // marked several times shows only its latest leve.
            DataTable dt = this.KeywordDatabase.ExecuteDataTable("select w.*,(select leve from t_word_property p where p.wid=w.id order by p.id desc limit 1) as leve from words w where w.bbkuid=@bbkuid order by w.id", new SQLiteParameter[] { new SQLiteParameter("@bbkuid", bbkuid) });
            if (dt == null)
                return;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow r = dt.Rows[i];
                int n = this.resultGrid.RowCount;
                // Rows are appended one at a time, so n is the new row's index and c[0] a
                // one-based ordinal: the third word gets 3.
                this.resultGrid.RowCount += 1;
                GridViewCellInfoCollection c = this.resultGrid.Rows[n].Cells;
                string word = r["word"].ToString();
                c[0].Value = n + 1;
                c[1].Value = false;
                c[2].Value = word;
                c[3].Value = r["ssrs"].ToString();
                c[4].Value = r["bbsl"].ToString();
                c[5].Value = r["pjcj"].ToString();
                c[6].Value = r["zgcj"].ToString();
                c[7].Value = r["zdcj"].ToString();
                c[8].Value = r["dgl"].ToString();
                c[9].Value = r["zhulujzd"].ToString();
                c[10].Value = r["doufuk"].ToString();
                c[11].Value = r["yxlm"].ToString();
                // The empty-word check matters because IndexOf("") returns 0, which would
                // otherwise report "有" for every blank word.
                c[12].Value = (word != "" && this.lblName.Text.IndexOf(word) > -1) ? "有" : "无";
                c[15].Value = r["id"];
                // Words with no property row get 0, which the red rule below never matches.
                c[16].Value = r["leve"] == DBNull.Value ? 0 : Convert.ToInt32(r["leve"]);
            }
            // The rule list persists across reloads, so without this guard each reload would add
            // another identical red rule.
            if (this.resultGrid.Columns[16].ConditionalFormattingObjectList.Count == 0)
            {
                ConditionalFormattingObject red = new ConditionalFormattingObject("red", ConditionTypes.Equal, "1", "", true);
                red.CellForeColor = Color.Red;
                red.RowForeColor = Color.Red;
                this.resultGrid.Columns[16].ConditionalFormattingObjectList.Add(red);
            }
        }

        public void SetGridEnabled(RadGridView grid, bool enabled)
        {
            grid.Enabled = enabled;
        }

        /// <summary>
        /// Runs when both gold-parameter workers have finished: writes the statistics they
        /// collected in sqlCommand to words, re-enables the grid and resets radButton8.
        /// </summary>
        private void FinishGoldParameterFetch(RadGridView grid, bool enabled)
        {
            // The batch runs once and is then cleared, so a later call does not run the same
            // statements again.
            if (this.sqlCommand != "")
            {
                this.KeywordDatabase.ExecuteNonQuery(this.sqlCommand, null);
                this.sqlCommand = "";
            }
            this.SetGridEnabled(grid, enabled);
            this.radButton8.Text = "获取优先类目";
        }

        private void FinishGoldParameterFetchAndNotify(RadGridView grid, bool enabled)
        {
            this.FinishGoldParameterFetch(grid, enabled);
            MessageBox.Show("黄金参数获取结束", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void radButton6_Click(object sender, EventArgs e)
        {
            this.ReloadKeywords();
        }

        /// <summary>过滤词库: shows the filter panel for this library over the editor; its 更新 reloads the words.</summary>
        private void radButton7_Click(object sender, EventArgs e)
        {
            UFilterControl filter = new UFilterControl(this.TitleLabel.Tag == null ? "" : this.TitleLabel.Tag.ToString());
            // The fixed name lets HandleFilterClose remove the panel by key.
            filter.Name = "ufc";
            // Centres the panel: an 800-wide editor and a 400-wide panel give x = 200.
            filter.Location = new Point((this.Width - filter.Width) / 2, (this.Height - filter.Height) / 2);
            filter.ColseUFC += this.HandleFilterClose;
            this.Controls.Add(filter);
            filter.BringToFront();
        }

        private void HandleFilterClose(object sender, MeEventArgs e)
        {
            this.Controls.RemoveByKey("ufc");
            // Any other first argument just closes the panel without reloading.
            if (e.Arg[0] == "更新")
                this.ReloadKeywords();
        }

        /// <summary>Right click on the title renames the library (bbCK.ckName).</summary>
        private void TitleLabel_MouseClick(object sender, MouseEventArgs e)
        {
            // Renaming updates bbCK by id, so only left clicks and editors without a library id
            // are ignored here.
            if (e.Button != MouseButtons.Right || this.TitleLabel.Tag == null || this.TitleLabel.Tag.ToString() == "")
                return;
            // The default prompt text is not offered as a starting name, so the box opens empty.
            string name = Microsoft.VisualBasic.Interaction.InputBox("请输入词库名称：", "重命名", this.TitleLabel.Text == "右键单击重命名" ? "" : this.TitleLabel.Text, -1, -1).Trim();
            // Cancel and whitespace-only input both end up empty after Trim and leave the name
            // unchanged.
            if (name == "")
                return;
            this.RenameLibrary(name);
        }

        public void RenameLibrary(string name)
        {
            // TitleLabel.Tag must be set before this call, because its ToString supplies the id.
            // The database is updated before the label, so the label changes only if the update
            // did not throw.
            this.KeywordDatabase.ExecuteNonQuery("update bbCK set ckName=@ckName where id=@id", new SQLiteParameter[] { new SQLiteParameter("@ckName", name), new SQLiteParameter("@id", this.TitleLabel.Tag.ToString()) });
            this.TitleLabel.Text = name;
            if (this.ItemSavedHandler != null)
                this.ItemSavedHandler(this, new MeEventArgs(new string[] { this.Tag == null ? "" : this.Tag.ToString(), name }));
        }

        /// <summary>修改宝贝标题: hands the item address and library id to the title tool.</summary>
        private void ConfirmButton_Click(object sender, EventArgs e)
        {
            // The payload is [item address, library id]; the address is trimmed first.
            if (this.updateTitleClickHandlers != null)
                this.updateTitleClickHandlers(this, new MeEventArgs(new string[] { this.radTextBox6.Text.Trim(), this.TitleLabel.Tag.ToString() }));
        }

        private void DeleteButton_Click(object sender, EventArgs e)
        {
            // Null tags are sent as "" instead of throwing, so a blank editor can still be
            // deleted.
            if (this.DeleAction != null)
                this.DeleAction(this, new MeEventArgs(new string[] { this.TitleLabel.Tag == null ? "" : this.TitleLabel.Tag.ToString(), this.Tag == null ? "" : this.Tag.ToString() }));
        }
    }
}
