/*
 * Enables visual styles and GDI-based text rendering before any window exists, then runs Form1
 * until it closes.
 */
using System;
using System.Windows.Forms;

namespace simplechanger
{
    static class Program
    {
        /// <summary>
        /// Az alkalmazás fő belépési pontja.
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
