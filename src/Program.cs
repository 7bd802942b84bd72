/*
 * Starts the application with a Teszt form as its main window.
 */
using System;
using System.Windows.Forms;
using service.Forms;

namespace service
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // Must run before any window is created, else WinForms throws.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Teszt());
        }
    }
}
