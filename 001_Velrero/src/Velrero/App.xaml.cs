using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Animation;
using Microsoft.UI.Xaml.Navigation;
using Velrero.Windows;
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using Windows.ApplicationModel;
using Windows.ApplicationModel.Activation;
using Windows.Foundation;
using Windows.Foundation.Collections;
using WinRT;
namespace Velrero
{
    /// <summary>
    /// Provides application-specific behavior to supplement the default Application class.
    /// </summary>
    [global::WinRT.WinRTExposedType(typeof(global::WinRT.VelreroVtableClasses.Velrero_AppWinRTTypeDetails))]
    public partial class App : Application, Microsoft.UI.Xaml.Markup.IXamlMetadataProvider
    {
        private Window _MainWindow;
        private Window _LoginWindow;

        /// <summary>
        /// Initializes the singleton application object.  This is the first line of authored code
        /// executed, and as such is the logical equivalent of main() or WinMain().
        /// </summary>
        public App()
        {
            System.Console.WriteLine("Start APP");
            // The crash-log handlers are attached first, so an error of InitializeComponent or
            // InitPostgreSQL, which is rethrown, reaches the log too and the app does not go on
            // without its resources or database.
            // The path is relative, so the log goes to the current working directory. Each
            // error is appended, and the file is created if it does not exist.
            AppDomain.CurrentDomain.UnhandledException += (_, e) => File.AppendAllText("startup_crash.log", e.ExceptionObject?.ToString() + Environment.NewLine);
            TaskScheduler.UnobservedTaskException += (_, e) => File.AppendAllText("startup_crash.log", e.Exception?.ToString() + Environment.NewLine);
            this.UnhandledException += (_, e) => File.AppendAllText("startup_crash.log", e.Exception?.ToString() + Environment.NewLine);
            try
            {
                this.InitializeComponent();
                // The pool holds at most 100 connections. Connecting waits up to 15 s and each
                // command up to 30 s before timing out.
                Velrero.DBWrapper.DB.InitPostgreSQL("Host=localhost;Port=5432;Username=postgres;Password=CHANGE_ME;Database=postgres;Pooling=true;Minimum Pool Size=0;Maximum Pool Size=100;Timeout=15;Command Timeout=30;Application Name=Velrero.WinUI3;");
            }
            catch (Exception err)
            {
                System.Console.WriteLine(err.ToString());
                throw;
            }
        }

        protected override void OnLaunched(Microsoft.UI.Xaml.LaunchActivatedEventArgs args)
        {
            OpenLoginWindow();
        }
        public void OpenLoginWindow()
        {
            // The other window is closed once the new one is open, so the two windows swap rather
            // than stack; closing the last open window first would end the app's event loop.
            _LoginWindow = new LoginWindow();
            _LoginWindow.Activate();
            _MainWindow?.Close();
        }

        public void OpenMainWindow()
        {
            _MainWindow = new MainWindow();
            _MainWindow.Activate();
            _LoginWindow?.Close();
        }
    }
}
