/*
 * Sets up the item progress display and runs SyncShopData on its own background thread from a
 * BackgroundWorker's DoWork handler, so the worker waits for the sync to finish.
 */
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using HtmlAgilityPack;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;
using Microsoft.Win32;
using System.Data.SQLite;
using TaobaoSEO.Properties;
using System.Management;
using System.Web.Services.Protocols;

namespace TaobaoSEO
{
    public partial class RadForm1 : RadForm
    {
        private void ShowProgressMaximum(int maximum)
        {
            this.ItemProgressBar.Maximum = maximum;
            this.lblprocess.Visible = true;
            // For a maximum of 40, the label reads "1/40".
            this.lblprocess.Text = "1/" + this.ItemProgressBar.Maximum;
        }

        private void DataWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                Thread thread = new Thread(new ParameterizedThreadStart(this.SyncShopData));
                // A background thread does not keep the process alive when the application exits.
                thread.IsBackground = true;
                thread.Start(e);
                // Join keeps DoWork running until the sync ends, so the worker completes only
                // afterward.
                thread.Join();
            }
            catch 
            {
            }
        }
    }
}
