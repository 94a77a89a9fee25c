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
            // As .NET does by default, an error in a job is shown and the program goes on (Mono's
            // message loop would end).
            Application.ThreadException += (s, e) =>
            {
                Console.Error.WriteLine(e.Exception);
                MessageBox.Show(e.Exception.GetType().Name + ": " + e.Exception.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            };
            Application.Run(new MainForm());
        }
    }
}
