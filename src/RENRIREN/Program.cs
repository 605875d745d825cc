using System;
using System.Windows.Forms;

namespace RENRIREN
{
    internal static class Program
    {
        /// <summary>
        /// Starts the application the way the VB application framework does. The main window is
        /// the default instance, because the rest of the code reaches it through
        /// My.MyProject.Forms.frmMain.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(RENRIREN.My.MyProject.Forms.frmMain);
        }
    }
}
