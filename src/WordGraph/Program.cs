/*
 * Starts the Windows Forms application with visual styles enabled and runs frmMain until that
 * window closes.
 */
using System;
using System.Windows.Forms;

namespace WordGraph
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmMain());
        }
    }
}
