/*
 * Entry point that turns on visual styles and runs mainForm on a single-threaded apartment message
 * loop.
 */
using System;
using System.Windows.Forms;

namespace テープ起こしヘルパー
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
            Application.Run(new mainForm());
        }
    }
}
