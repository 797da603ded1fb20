/*
 * Asks the user a Yes/No question about checking for updates. On Yes, it runs the full update
 * check from inside the constructor, so creating the object is the call itself.
 */
using System.Resources;
using System.Windows.Forms;
namespace ArmaAddonSynchroniser
{
    class DorvevanCheckUpdateWrapper
    {
        public DorvevanCheckUpdateWrapper(ResourceManager m_ResourceManager)
        {
            DialogResult dialog_return_value = MessageBox.Show(m_ResourceManager.GetString("msgCheckForUpdate"),
              m_ResourceManager.GetString("msgAskForUpdate"), MessageBoxButtons.YesNo);
            if (dialog_return_value == DialogResult.Yes)
            {
                DorvevanCheckUpdate checkUpdate = new DorvevanCheckUpdate();
                // The checker shows its messages through this same manager.
                checkUpdate.m_ResourceManager = m_ResourceManager;
                checkUpdate.InstallUpdateSyncWithInfo();
                checkUpdate = null;
            }
            else return;
        }
    }
}
