/*
 * Runs once at module load through ModuleInitializer and hands startup to the undocked runtime
 * initializer.
 */
using System.Runtime.CompilerServices;

namespace Microsoft.Windows.ApplicationModel.WindowsAppRuntime.Common
{
    class AutoInitialize
    {
         [ModuleInitializer]
         internal static void InitializeWindowsAppSDK()
        {
            Foundation.UndockedRegFreeWinRTCS.AutoInitialize.AccessWindowsAppSDK();
        }
    }
}
