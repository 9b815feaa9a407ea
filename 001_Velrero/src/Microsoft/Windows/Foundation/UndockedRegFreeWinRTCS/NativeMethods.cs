namespace Microsoft.Windows.Foundation.UndockedRegFreeWinRTCS
{
    using global::System.Runtime.InteropServices;

    /// <summary>
    /// Defines native methods.
    /// </summary>
    internal static class NativeMethods
    {
        /// <summary>
        /// Ensures Microsoft.WindowsAppRuntime.dll is loaded into the process.
        /// https://docs.microsoft.com/windows/apps/windows-app-sdk/reference/bootstrap-dll-functions/windowsappruntime-ensureisloaded
        /// </summary>
        /// <returns>An HRESULT code indicating the result of the attempt to load the Windows App Runtime.</returns>
        [DllImport("Microsoft.WindowsAppRuntime.dll", CharSet = CharSet.Unicode, ExactSpelling = true)]
        internal static extern int WindowsAppRuntime_EnsureIsLoaded();
    }
}
