namespace Velrero.Launcher
{
    /// <summary>
    /// Newer WinForms generates this class into a project; net48 does not, so it is written here.
    /// </summary>
    internal static class ApplicationConfiguration
    {
        public static void Initialize()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
        }
    }
}
