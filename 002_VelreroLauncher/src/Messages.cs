/*
 * Builds and shows blocking error dialogs for update problems. Both messages point the user at
 * config.cfg beside the executable and show the expected Host entry. They differ only in wording,
 * caption and icon.
 */
using System.IO;

namespace Velrero.Launcher
{
    public static class Messages
    {
        public static void ShowCfgError()
        {
            // The path comes from AppContext.BaseDirectory, so it names the config file next to
            // the running assembly whatever the current working directory is.
            string msg =
                "Update configuration error.\r\n\r\n" +
                "The update manifest Host is missing or invalid in:\r\n" +
                Path.Combine(AppContext.BaseDirectory, "config.cfg") +
                "\r\n\r\n" +
                "The entry in this file should look like:\r\n\r\n" +
                "Host=X-WEB-TEXT\r\n\r\n" +
                "Please check the configuration file.";

            MessageBox.Show(
                msg,
                "Configuration Error",
                MessageBoxButtons.OK,
                MessageBoxIcon.Error);
        }

        public static void ShowVersionCheckError()
        {
            string msg =
                "Update check failed.\r\n\r\n" +
                "The application could not retrieve information about the latest available version.\r\n\r\n" +
                "Please check your network connection and verify the update configuration in:\r\n" +
                Path.Combine(AppContext.BaseDirectory, "config.cfg") +
                "\r\n\r\n" +
                "The entry in this file should look like:\r\n\r\n" +
                "Host=X-WEB-TEXT";

            // Uses a warning icon, unlike the configuration error, and blocks until the user
            // presses OK.
            MessageBox.Show(
                msg,
                "Update Check Error",
                MessageBoxButtons.OK,
                MessageBoxIcon.Warning);
        }
    }
}
