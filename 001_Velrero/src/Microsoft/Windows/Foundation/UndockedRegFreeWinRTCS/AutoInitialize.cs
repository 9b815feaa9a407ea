/*
 * Publishes the app's base directory in an environment variable before calling the native
 * WindowsAppRuntime_EnsureIsLoaded entry point.
 */
using System;

namespace Microsoft.Windows.Foundation.UndockedRegFreeWinRTCS
{
    class AutoInitialize
    {
        static internal void AccessWindowsAppSDK()
        {
            global::System.Environment.SetEnvironmentVariable("MICROSOFT_WINDOWSAPPRUNTIME_BASE_DIRECTORY", AppContext.BaseDirectory);
            NativeMethods.WindowsAppRuntime_EnsureIsLoaded();
        }
    }
}
