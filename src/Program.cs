/*
 * Starts the Windows Forms app, setting visual styles and text rendering before any control
 * exists, then runs the AP2511 form as the main window.
 */
using System;
using System.Windows.Forms;

namespace AP_2511
{
    static class Program
    {
        /// <summary>
        /// Point d'entrée principal de l'application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Blocks until this form closes, which ends the application.
            Application.Run(new AP2511());
        }
    }
}
