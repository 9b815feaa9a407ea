/*
 * Opens the update window when AppUpdate reports a newer release. Launches the client executable
 * when release data exists but is not newer. With no release data it exits.
 */
using System.Diagnostics;
using System.Globalization;
using System.Windows.Forms;

namespace Velrero.Launcher
{
    internal static class Program
    {
        [STAThread]
        static async Task Main()
        {
            
            if (AppUpdate.IsNewVersion(out var release) && release != null)
            {
                // Must run before Application.Run, because SetCompatibleTextRenderingDefault
                // throws once a window exists.
                InitializeApplication();
                Application.Run(new Form1(release));
                return;
            }

            if (release != null)
            {
                Process.Start(AppUpdate.ClientExe);
                return;
            }
        }

        private static void InitializeApplication()
        {
            var culture = new CultureInfo("en-US");
            Thread.CurrentThread.CurrentCulture = culture;
            Thread.CurrentThread.CurrentUICulture = culture;

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Forms are not DPI-scaled, so Windows stretches them as bitmaps on high-DPI displays.
            Application.SetHighDpiMode(HighDpiMode.DpiUnaware);
            ApplicationConfiguration.Initialize();
        }
    }
}
