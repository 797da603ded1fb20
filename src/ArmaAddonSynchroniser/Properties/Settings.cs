using System;

namespace ArmaAddonSynchroniser.Properties
{
    // Handles the settings events that a fixed default value cannot express.
    internal sealed partial class Settings
    {
        public Settings()
        {
            this.SettingsLoaded += this.SettingsLoadedEventHandler;
        }

        private void SettingsLoadedEventHandler(object sender, System.Configuration.SettingsLoadedEventArgs e)
        {
            // The log lives in the ArmaAddonSync folder under LocalApplicationData, which depends on the user.
            if (this.LogFile == "")
            {
                this.LogFile = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\ArmaAddonSync\\ArmaAddonSync.log";
            }
            // Mono stores a string setting still at its default as empty; the archive extension must not be.
            if (this.DownloadExtension == "")
            {
                this.DownloadExtension = ".zip";
            }
        }
    }
}
