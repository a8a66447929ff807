using System;
using System.Windows.Forms;

namespace Y13R
{
    internal static class Program
    {
        /// <summary>
        /// The start: runs the test form until it is closed.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormMain());
        }
    }
}
