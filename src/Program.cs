using System;
using System.Windows.Forms;

namespace Reminders
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Disposing the form takes its tray icon away before the program ends.
            using (MainForm form = new MainForm())
            {
                Application.Run(form);
            }
        }
    }
}
