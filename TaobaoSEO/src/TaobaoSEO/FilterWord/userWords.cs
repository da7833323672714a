using System;
using System.Windows.Forms;

namespace TaobaoSEO.FilterWord
{
    /// <summary>
    /// One common-word tile of UCommonControl: a tick box with the word and a delete button. The
    /// tile's Name is the commonCK row id; the delete button raises ClickDele with that id.
    /// </summary>
    public partial class userWords : UserControl
    {
        public delegate void BtnClickHandle(object sender, MEventArgs e);

        public event BtnClickHandle ClickDele;

        public userWords(string title, string id)
        {
            InitializeComponent();
            this.Name = id;
            this.checkBox1.Text = title;
            this.Width = this.checkBox1.PreferredSize.Width + this.btnDele.Width + 8;
        }

        public bool bChecked
        {
            get { return this.checkBox1.Checked; }
            set { this.checkBox1.Checked = value; }
        }

        private void btnDele_Click(object sender, EventArgs e)
        {
            if (this.ClickDele != null)
            {
                this.ClickDele(this, new MEventArgs(int.Parse(this.Name)));
            }
        }
    }
}
