using System;
using System.Globalization;
using System.Threading;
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
            // The clinic program runs in Australian English (dates are shown and read as dd/MM/yyyy).
            CultureInfo.DefaultThreadCurrentCulture = Thread.CurrentThread.CurrentCulture = new CultureInfo("en-AU");
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
