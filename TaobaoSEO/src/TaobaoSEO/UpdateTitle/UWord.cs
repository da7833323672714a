/*
 * A small clickable control that shows one word in a chosen color and raises userClickAction with
 * the word when clicked. Hovering draws a 3D border and leaving removes it, except for red words,
 * which keep a fixed border.
 */
using System;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Windows.Forms;
namespace TaobaoSEO.UpdateTitle
{
    public partial class UWord : UserControl
    {
        public delegate void BtnClickEvent(object sender, string e);
        public event BtnClickEvent userClickAction;
        public UWord(string str, Color c) {
            InitializeComponent();
            this.label1.Text = str;
            this.label1.ForeColor = c;
            // Red marks a fixed highlight: the border is set once and the hover handlers are
            // detached, so leaving the label never clears it.
            if (c == Color.Red)
            {
                this.label1.BorderStyle = BorderStyle.Fixed3D;
                this.label1.MouseEnter -= label1_MouseEnter;
                this.label1.MouseLeave -= label1_MouseLeave; 
            }
        }

        /// <summary>
        /// Sends the label text, not the control, as the event payload.
        /// </summary>
        private void label1_Click(object sender, EventArgs e)
        {
            if (userClickAction != null)
                userClickAction(sender, this.label1.Text);
        }

        private void label1_MouseEnter(object sender, EventArgs e)
        {
            this.label1.BorderStyle = BorderStyle.Fixed3D;
        }

        private void label1_MouseLeave(object sender, EventArgs e)
        {
            this.label1.BorderStyle = BorderStyle.None;
        }
    }
}
