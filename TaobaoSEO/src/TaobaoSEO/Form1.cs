/*
 * A form whose only code is a constructor that builds its designer-made controls.
 */
using System.Windows.Forms;

namespace TaobaoSEO
{
    /// <summary>
    /// 浏览器窗口：在卖家后台编辑宝贝属性（子控件 webBrowser1）。
    /// </summary>
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
        }
    }
}
