using System;
using System.Windows.Forms;

namespace PCEHR.Example
{
    /// <summary>
    /// Does the clinic program's part: starts the main window from which each job of the module runs.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
