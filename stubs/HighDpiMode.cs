// Stand-in for WinForms' HighDpiMode and Application.SetHighDpiMode, which net48 lacks; they
// arrived with WinForms on .NET Core 3.0. Only the member the launcher calls is here.
namespace System.Windows.Forms
{
    public enum HighDpiMode { DpiUnaware }

    public static class HighDpiModeExtensions
    {
        extension(Application)
        {
            /// <summary>
            /// A net48 process without a DPI entry in its manifest is already DPI-unaware, so the
            /// one mode there is holds without a change.
            /// </summary>
            public static bool SetHighDpiMode(HighDpiMode highDpiMode) => highDpiMode == HighDpiMode.DpiUnaware;
        }
    }
}
