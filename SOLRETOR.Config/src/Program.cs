using System;
using System.Windows.Forms;

namespace SOLRETOR.Config
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Visual styles must be enabled before any window is created.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // This runs the message loop until the main form closes.
            Application.Run(new MainForm());
        }
    }
}
