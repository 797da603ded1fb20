// Stand-in for the ClickOnce class System.Deployment.Application.UpdateCheckInfo: the result of an
// update check.
using System;

namespace System.Deployment.Application
{
    /// <summary>
    /// Unlike the ClickOnce class, which adds AvailableVersion and UpdateSizeBytes, this stub holds
    /// only these three values.
    /// </summary>
    public class UpdateCheckInfo
    {
        private readonly bool updateAvailable;
        private readonly bool isUpdateRequired;
        private readonly Version minimumRequiredVersion;

        internal UpdateCheckInfo(bool updateAvailable, bool isUpdateRequired, Version minimumRequiredVersion)
        {
            this.updateAvailable = updateAvailable;
            this.isUpdateRequired = isUpdateRequired;
            this.minimumRequiredVersion = minimumRequiredVersion;
        }

        public bool UpdateAvailable
        {
            get
            {
                return updateAvailable;
            }
        }

        public bool IsUpdateRequired
        {
            get
            {
                return isUpdateRequired;
            }
        }

        public Version MinimumRequiredVersion
        {
            get
            {
                return minimumRequiredVersion;
            }
        }
    }
}
