using System;
using System.Windows.Forms;

namespace TaobaoSEO
{
    /// <summary>
    /// 关闭主窗口时的选择：最小化到托盘（OK）、退出程序（Abort）或取消（Cancel）；
    /// CheckedNo 为“不再提示”。
    /// </summary>
    public partial class RadForm2 : Form
    {
        /// <summary>
        /// Enter returns OK (minimize to tray) and Esc returns Cancel; exiting returns Abort.
        /// </summary>
        public RadForm2()
        {
            InitializeComponent();
        }

        /// <summary>勾选了“下次不再提示”</summary>
        public bool CheckedNo
        {
            // Still readable after ShowDialog returns.
            get { return this.chkNoAsk.Checked; }
        }
    }
}
