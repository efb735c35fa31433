/*
 * Starts the WinForms application with visual styles on an STA thread and runs frmMain until it
 * closes.
 */
using System;
using System.Windows.Forms;

namespace Configuratore_TALDENIA
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmMain());
        }
    }
}
