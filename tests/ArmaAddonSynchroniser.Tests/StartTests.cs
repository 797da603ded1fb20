/*
 * Starts MainForm with one saved server and a few settings, then checks several things. The window
 * shows resource captions, the saved settings and the server, and drops the upload tab. The launch
 * button must be enabled on the thread that built the form. The factory given to FormHost records
 * that thread, slows the Load event down and records the thread on which btnLaunchArma becomes
 * enabled, so the two threads can be compared.
 */
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ArmaAddonSynchroniser.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainFormStartsWithResourceCaptionsSettingsAndSavedServers()
        {
            using (TempFolder temp = new TempFolder())
            using (MessageBoxAnswerer boxes = new MessageBoxAnswerer())
            {
                DorvevanServerList list = new DorvevanServerList();
                list.AddServer("Alpha", "", "127.0.0.1", 2302, "", new System.Collections.ArrayList(), "", 8767, "", "", "", false, "", "", "", "", "", "");
                new DorvevanServerSerializer().SerializeNow(list);
                Properties.Settings.Default.GameDir = temp.Path;
                Properties.Settings.Default.LaunchWorld = true;
                Properties.Settings.Default.DownloadExtension = ".7z";
                Properties.Settings.Default.DefaultServer = "Alpha";

                // uiThread is the thread that runs the factory; unlockedOn is the last thread on
                // which the launch button became enabled.
                Thread uiThread = null, unlockedOn = null;
                using (FormHost<MainForm> host = new FormHost<MainForm>(() =>
                {
                    MainForm form = new MainForm(new string[0]);
                    Button launch = FormHost<MainForm>.Field<Button>(form, "btnLaunchArma");
                    uiThread = Thread.CurrentThread;
                    // The default server's fetch thread starts while the window loads; a slow load must not let it
                    // unlock the buttons on its own thread.
                    form.Load += (s, e) => Thread.Sleep(300);
                    // Only the change to enabled is recorded, and a later change overwrites an
                    // earlier one.
                    launch.EnabledChanged += (s, e) => { if (launch.Enabled) unlockedOn = Thread.CurrentThread; };
                    return form;
                }))
                {
                    // This waits until the launch button is enabled, which comes after the default
                    // server's fetch.
                    host.WaitUntil(form => FormHost<MainForm>.Field<Button>(form, "btnLaunchArma").Enabled);
                    // The button must have been enabled on the thread that built the form.
                    Assert.Same(uiThread, unlockedOn);
                    host.Do(form =>
                    {
                        Assert.Equal(ArmaAddonSynchroniser.btnCheckFiles, FormHost<MainForm>.Field<Button>(form, "btnCheckFiles").Text);
                        Assert.Equal(ArmaAddonSynchroniser.tabSettings, FormHost<MainForm>.Field<TabPage>(form, "tabSettings").Text);
                        Assert.Equal(ArmaAddonSynchroniser.btnAbout, FormHost<MainForm>.Field<ToolStripMenuItem>(form, "btnAboutToolStripMenuItem").Text);
                        // The saved settings appear in the settings controls: game folder, world
                        // launch and compression.
                        Assert.Equal(temp.Path, FormHost<MainForm>.Field<TextBox>(form, "txtArmaDir").Text);
                        Assert.True(FormHost<MainForm>.Field<CheckBox>(form, "chkLWorld").Checked);
                        Assert.Equal(".7z", FormHost<MainForm>.Field<ComboBox>(form, "cmbCompression").Text);
                        Assert.Equal("Alpha", FormHost<MainForm>.Field<ToolStripComboBox>(form, "cmbServers").Items[0].ToString());
                        // Without ShowUpload the upload tab is removed.
                        Assert.False(FormHost<MainForm>.Field<TabControl>(form, "MainTab").TabPages.Contains(FormHost<MainForm>.Field<TabPage>(form, "tabUpload")));
                    });
                }
                Assert.Equal("", boxes.All);
                // The app folder exists once the window has run.
                Assert.True(Directory.Exists(temp.AppDir));
            }
        }
    }
}
