/*
 * Starts the program: it turns on visual styles and GDI text rendering before any window exists,
 * then runs Form1 until that form closes.
 */
using System;
using System.Windows.Forms;

namespace tinami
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
            Application.Run(new Form1());
            
        }
    }
}
