using Microsoft.UI.Xaml;
using Velrero.Animations;

namespace Velrero.Windows
{
    public sealed partial class LoginWindow : Window
    {
        public LoginWindow()
        {
            InitializeComponent();
        }

        private void SignIn_Click(object sender, RoutedEventArgs e)
        {
            // The marks of the last try go before this one is checked.
            ColorPulse.Stop(loginBox);
            ColorPulse.Stop(passwordBox);
            messageText.Text = "";

            // An empty field is marked, and the database is not asked.
            var loginEmpty = loginBox.Text.Length == 0;
            var passwordEmpty = passwordBox.Password.Length == 0;
            if (loginEmpty)
                ColorPulse.Start(loginBox);
            if (passwordEmpty)
                ColorPulse.Start(passwordBox);
            if (loginEmpty || passwordEmpty)
                return;

            if (DBWrapper.DB.Login(loginBox.Text, passwordBox.Password))
                ((App)Application.Current).OpenMainWindow();
            else
                messageText.Text = "Wrong login or password.";
        }
    }
}
