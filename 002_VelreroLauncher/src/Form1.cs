using System.Diagnostics;
using System.Drawing;
using System.Security.Cryptography;

namespace Velrero.Launcher
{
    /// <summary>
    /// The update window: names the version on offer and, on Update, downloads it, checks its
    /// SHA-256, unpacks it into bin/ and starts the client.
    /// </summary>
    public class Form1 : Form
    {
        private readonly NewApp.VelreroVersion release;
        private readonly Label statusLabel = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };
        private readonly Button updateButton = new Button { Text = "Update", Dock = DockStyle.Bottom, Height = 32 };

        public Form1(NewApp.VelreroVersion release)
        {
            this.release = release;
            Text = "Velrero Launcher";
            ClientSize = new Size(380, 140);
            statusLabel.Text = $"Version {release.Version} is available.";
            updateButton.Click += UpdateButton_Click;
            Controls.Add(statusLabel);
            Controls.Add(updateButton);
        }

        private void UpdateButton_Click(object sender, EventArgs e)
        {
            updateButton.Enabled = false;
            var result = NewApp.Download(release.Url);
            if (result == "ok" && !HashMatches())
                result = "The downloaded file does not match the expected SHA-256.";
            if (result == "ok")
                result = NewApp.Unpack();
            if (result != "ok")
            {
                // The button is enabled again so the update can be tried once more.
                statusLabel.Text = result;
                updateButton.Enabled = true;
                return;
            }

            Process.Start(AppUpdate.ClientExe);
            Close();
        }

        private bool HashMatches()
        {
            using var sha = SHA256.Create();
            using var file = File.OpenRead(NewApp.DownloadedFile);
            var hash = BitConverter.ToString(sha.ComputeHash(file)).Replace("-", "");
            return string.Equals(hash, release.Sha256, StringComparison.OrdinalIgnoreCase);
        }
    }
}
