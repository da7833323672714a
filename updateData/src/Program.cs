using System;
using System.Windows.Forms;

namespace updateData
{
    static class Program
    {
        /// <summary>
        /// updateData.exe cookie unused true|other token libraryId libraryName ('@' for a space in the name).
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.Run(new Form1(args));
        }
    }
}
