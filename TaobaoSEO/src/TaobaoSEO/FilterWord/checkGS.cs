using System.Windows.Forms;

namespace TaobaoSEO.FilterWord
{
    /// <summary>
    /// Export format picker used by every export: 导出CSV closes with OK, 导出TXT with Yes, 取消
    /// with Cancel. The callers write CSV for OK and TXT for any other non-Cancel result.
    /// </summary>
    public partial class checkGS : Form
    {
        public checkGS()
        {
            InitializeComponent();
        }
    }
}
