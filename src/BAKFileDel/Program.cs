/*
 * Sets up Windows Forms rendering and runs the main form's message loop until that form closes;
 * the text rendering default must be set before any window is created, or it throws.
 */
namespace BAKファイル削除
{
    using System;
    using System.Windows.Forms;

    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイント
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new CMainForm());
        }
    }
}
