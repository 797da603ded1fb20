using System;
using System.Windows.Forms;

namespace ArmaAddonSynchroniser
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Command-line arguments pass straight to MainForm, and the application ends when that
            // form closes.
            Application.Run(new MainForm(args));
        }
    }
}
