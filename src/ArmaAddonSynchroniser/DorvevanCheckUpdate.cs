/*
 * Checks the ClickOnce deployment for a newer version and, if one exists, downloads and installs
 * it synchronously, then restarts the application. An optional update is installed only after the
 * user confirms it. A required update is announced and installed with no way to decline. Every
 * text shown comes from m_ResourceManager, so the caller must set it before calling
 * InstallUpdateSyncWithInfo. When the application is not network-deployed, the method returns
 * without showing anything.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using System.Net.NetworkInformation;
using System.Deployment.Application;
namespace ArmaAddonSynchroniser
{
    #region DorvevanCheckUpdate Class

    /// <summary>
    /// Implements a class that allows you to compare the version of the
    /// ClickOnce application with that on a given Web server.
    /// </summary>
    class DorvevanCheckUpdate
    {
        #region Public Variables
            /// <summary>
            /// Each message is fetched by key with GetString. A null manager would fail at the
            /// first message shown.
            /// </summary>
            public ResourceManager m_ResourceManager;
        #endregion

        #region Public Methods
            #region InstallUpdateSyncWithInfo()
                /// <summary>
                /// Downloads and installs the latest version synchronously
                /// along with checking for mandatory updates. 
                /// </summary>
                public void InstallUpdateSyncWithInfo()
                {
                    UpdateCheckInfo info = null;

                    if (ApplicationDeployment.IsNetworkDeployed)
                    {
                        ApplicationDeployment ad = ApplicationDeployment.CurrentDeployment;

                        try
                        {
                            // Each catch below shows its message and returns, so info is never
                            // null once execution gets past this block. The exception message
                            // fills the resource string's {0} placeholder.
                            info = ad.CheckForDetailedUpdate();
                        }
                        catch (DeploymentDownloadException dde)
                        {
                            MessageBox.Show(String.Format(m_ResourceManager.GetString("msgDeploymentDownloadException"), dde.Message));
                            return;
                        }
                        catch (InvalidDeploymentException ide)
                        {
                            MessageBox.Show(String.Format(m_ResourceManager.GetString("msgInvalidDeploymentException"), ide.Message));
                            return;
                        }
                        catch (InvalidOperationException ioe)
                        {
                            MessageBox.Show(String.Format(m_ResourceManager.GetString("msgInvalidOperationException"), ioe.Message));
                            return;
                        }

                        if (info.UpdateAvailable)
                        {
                            Boolean doUpdate = true;
                            // In the optional case, any dialog result other than OK, such as
                            // Cancel or closing the box, skips the update.
                            if (!info.IsUpdateRequired)
                            {
                                DialogResult dr = MessageBox.Show(m_ResourceManager.GetString("msgUpdateAvailableDetail"), m_ResourceManager.GetString("msgUpdateAvailable"), MessageBoxButtons.OKCancel);
                                if (!(DialogResult.OK == dr))
                                {
                                    doUpdate = false;
                                }
                            }
                            else
                            {
                                // The update is required. Display the minimum required version.
                                MessageBox.Show(String.Format(m_ResourceManager.GetString("msgUpdateRequired"), info.MinimumRequiredVersion.ToString()),
                                    m_ResourceManager.GetString("msgUpdateAvailable"), MessageBoxButtons.OK,
                                    MessageBoxIcon.Information );
                            }

                            if (doUpdate)
                            {
                                try
                                {
                                    // Update downloads and installs synchronously.
                                    // Application.Restart then shuts down this instance and starts
                                    // a new one. Only download failures are caught here; other
                                    // exceptions from Update go to the caller.
                                    ad.Update();
                                    MessageBox.Show(m_ResourceManager.GetString("msgUpdateSucces"));
                                    Application.Restart();
                                }
                                catch (DeploymentDownloadException dde)
                                {
                                    // This formats the whole exception object, not just its
                                    // Message, so the text includes its ToString output.
                                    MessageBox.Show(String.Format(m_ResourceManager.GetString("msgUpdateFailed"), dde));
                                    return;
                                }
                            }
                        }
                        else
                        {
                            // This is reached only when the check succeeded and reported no newer
                            // version.
                            MessageBox.Show(m_ResourceManager.GetString("msgAllreadyUptodate"));
                        }
                    }
                }
            #endregion
        #endregion
    }
    #endregion
}
