using System.ComponentModel;
using System.Windows.Forms;

namespace TaobaoSEO.UpdateTitle
{
    /// <summary>
    /// 宝贝属性的一行：属性名与属性值（只读），在属性面板中逐行叠放。
    /// </summary>
    public partial class USXControl : UserControl
    {
        private IContainer components = null;

        /// <summary>
        /// name goes to the right-aligned label and values to the read-only box. Rows are a fixed
        /// 720×26.
        /// </summary>
        public USXControl(string name, string values)
        {
            InitializeComponent();
            this.label1.Text = name;
            this.textBox1.Text = values;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }
    }
}
