/*
 * Starts the Windows Forms app by enabling visual styles, then runs MainForm's message loop until
 * that form closes.
 */
using System;
using System.Windows.Forms;

namespace Cheerlights_Tray
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // This must be called before any window is created, which is why it comes before
            // MainForm is constructed.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());            
        }
    }
}
