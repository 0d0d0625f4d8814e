/*
 * Starts the Windows Forms app and shows the Wizart form.
 */
using System;
using System.Windows.Forms;

namespace PeltaRo
{
    static class Program
    {
        /// <summary>
        /// Uygulamanın ana girdi noktası.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Runs the message loop until this form closes, then Main returns.
            Application.Run(new Wizart());
        }
    }
}
