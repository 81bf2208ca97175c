using System;
using System.Windows.Forms;

namespace Ralnelix
{
    static class Program
    {
        /// <summary>
        /// The splash is the run-loop form: it shows the licence, runs the start-up tasks, opens
        /// the main window and closes with it.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Forms.Splash25());
        }
    }
}
