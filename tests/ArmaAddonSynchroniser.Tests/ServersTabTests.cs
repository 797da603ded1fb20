/*
 * Tests the main window's server list. It covers saving, removing and deleting servers and what a
 * freshly started MainForm then lists. It also covers fetching a server's mod folder list and
 * marker lines over HTTP when the server is selected. Each window runs inside a FormHost: Do and
 * Get run code against the form, and WaitUntil polls it. WaitForServer holds the test until the
 * save button is enabled and ModFolderThread has ended, because the fetch runs on that separate
 * thread. ListedAfterRestart opens a new window to read what was stored in ServerList.dat.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ArmaAddonSynchroniser.Tests
{
    public class ServersTabTests
    {
        private static T Part<T>(MainForm form, string name)
        {
            return FormHost<MainForm>.Field<T>(form, name);
        }

        /// <summary>The servers a freshly started window lists.</summary>
        private static string ListedAfterRestart()
        {
            using (FormHost<MainForm> host = new FormHost<MainForm>(() => new MainForm(new string[0])))
            {
                // Items are joined with commas, so an empty list reads as an empty string.
                return host.Get(form => string.Join(",", Part<ToolStripComboBox>(form, "cmbServers").Items.Cast<object>()));
            }
        }

        /// <summary>Waits until the server's folder list has been fetched and the buttons are back.</summary>
        private static void WaitForServer(FormHost<MainForm> host)
        {
            // Both conditions must hold together: the save button is enabled and the fetch thread
            // is no longer alive.
            host.WaitUntil(form => Part<Button>(form, "btnSaveServer").Enabled && !Part<System.Threading.Thread>(form, "ModFolderThread").IsAlive);
        }

        [Fact]
        public void SaveRemoveAndDeleteListChangeWhatTheNextStartLists()
        {
            using (TempFolder temp = new TempFolder())
            using (MessageBoxAnswerer boxes = new MessageBoxAnswerer(DialogResult.Yes))
            {
                Properties.Settings.Default.GameDir = temp.Path;
                // The server list is expected in the app folder.
                string dat = Path.Combine(temp.AppDir, "ServerList.dat");
                using (FormHost<MainForm> host = new FormHost<MainForm>(() => new MainForm(new string[0])))
                {
                    foreach (string name in new[] { "Alpha", "Beta" })
                    {
                        host.Do(form =>
                        {
                            // Each server is added from the menu, named, given a local game
                            // address and saved, with no repository address.
                            Part<ToolStripMenuItem>(form, "btnAddServer").PerformClick();
                            Part<TextBox>(form, "txtServerName").Text = name;
                            Part<TextBox>(form, "txtGameServerIP").Text = "127.0.0.1";
                            Part<Button>(form, "btnSaveServer").PerformClick();
                        });
                        // Saving starts a fetch, which must finish before the next server is
                        // added.
                        WaitForServer(host);
                    }
                }
                Assert.True(File.Exists(dat));
                // Saved servers are listed in the order they were added.
                Assert.Equal("Alpha,Beta", ListedAfterRestart());

                using (FormHost<MainForm> host = new FormHost<MainForm>(() => new MainForm(new string[0])))
                {
                    // Index 0 is Alpha; its fetch is awaited before Remove is clicked.
                    host.Do(form => Part<ToolStripComboBox>(form, "cmbServers").SelectedIndex = 0);
                    WaitForServer(host);
                    host.Do(form => Part<Button>(form, "btnRemoveServer").PerformClick());
                }
                // Only Beta is left after removing Alpha.
                Assert.Equal("Beta", ListedAfterRestart());

                using (FormHost<MainForm> host = new FormHost<MainForm>(() => new MainForm(new string[0])))
                {
                    host.Do(form =>
                    {
                        Part<TabControl>(form, "MainTab").SelectedTab = Part<TabPage>(form, "tabSettings");
                        Part<Button>(form, "btnDeleteServersDat").PerformClick();
                        // The combo box is emptied at once, not only on the next start.
                        Assert.Empty(Part<ToolStripComboBox>(form, "cmbServers").Items);
                    });
                }
                Assert.False(File.Exists(dat));
                Assert.Equal("", ListedAfterRestart());
                // The delete confirmation, built from the button's resource text plus a question
                // mark, is the only message shown.
                Assert.Equal(ArmaAddonSynchroniser.btnDeleteServersDat + "?", boxes.All);
            }
        }

        [Fact]
        public void SelectingServerFetchesFoldersAndMarkersOnlyWithRightModPassword()
        {
            using (TempFolder temp = new TempFolder())
            using (MessageBoxAnswerer boxes = new MessageBoxAnswerer())
            {
                Properties.Settings.Default.GameDir = temp.Path;
                // The list holds two folders and four marker lines: the password checksum from
                // GetMd5SumFromString of "secret", the mod sequence, the help page and the .7z
                // mode.
                temp.Make("repo/modfolders.txt", "@one\r\n@two\r\n:pwd:" + CalcMD5.GetMd5SumFromString("secret") + "\r\n:seq:@one;@two;\r\n:hlp:http://127.0.0.1/help.html\r\n:.7z:\r\n");
                using (StaticHttpServer server = new StaticHttpServer(Path.Combine(temp.Path, "repo")))
                {
                    DorvevanServerList list = new DorvevanServerList();
                    // Three servers: Right with the matching mod password, Wrong with another one,
                    // and NoUrl with no repository address.
                    list.AddServer("Right", server.Url, "127.0.0.1", 2302, "", new ArrayList(), "", 8767, "", "", "", false, "secret", "", "", "", "", "");
                    list.AddServer("Wrong", server.Url, "127.0.0.1", 2302, "", new ArrayList(), "", 8767, "", "", "", false, "guess", "", "", "", "", "");
                    list.AddServer("NoUrl", "", "127.0.0.1", 2302, "", new ArrayList(), "", 8767, "", "", "", false, "", "", "", "", "", "");
                    // The list is serialised before the window starts, so MainForm loads these
                    // three servers.
                    new DorvevanServerSerializer().SerializeNow(list);
                    using (FormHost<MainForm> host = new FormHost<MainForm>(() => new MainForm(new string[0])))
                    {
                        Func<MainForm, string> folders = form => string.Join(",", ((DataTable)Part<DataGridView>(form, "dgvAddonFolders").DataSource).Rows.Cast<DataRow>().Select(r => r["FolderName"]));

                        host.Do(form => Part<ToolStripComboBox>(form, "cmbServers").SelectedIndex = 0);
                        WaitForServer(host);
                        // Marker lines are not folder entries; their values go to settings and to
                        // ServerCompression instead.
                        Assert.Equal("@one,@two", host.Get(folders));
                        Assert.Equal("@one;@two;", Properties.Settings.Default.LastModFolderSequence);
                        Assert.Equal("http://127.0.0.1/help.html", Properties.Settings.Default.LastHelpFile);
                        Assert.Equal(".7z", ServerCompression.Mode);
                        Assert.Equal("", boxes.All);

                        // A server with nothing to fetch first: the next fetch is still handled once.
                        host.Do(form => Part<ToolStripComboBox>(form, "cmbServers").SelectedIndex = 2);
                        WaitForServer(host);
                        host.Do(form => Part<ToolStripComboBox>(form, "cmbServers").SelectedIndex = 1);
                        WaitForServer(host);
                        // Wrong's password does not match the list, so no folders are shown.
                        Assert.Equal("", host.Get(folders));
                        // The invalid-password message is the only message, shown once.
                        Assert.Equal(ArmaAddonSynchroniser.msgInvalidAddonPassword, boxes.All);
                    }
                }
            }
        }

        [Fact]
        public void FailedFetchAfterAGoodOneLeavesNoFoldersOrPasswordOfTheOtherServer()
        {
            using (TempFolder temp = new TempFolder())
            using (MessageBoxAnswerer boxes = new MessageBoxAnswerer())
            {
                temp.Make("repo/modfolders.txt", "@one\r\n:pwd:abc\r\n");
                string downUrl;
                // This server is disposed as soon as its address has been read, so that address no
                // longer answers.
                using (StaticHttpServer down = new StaticHttpServer(temp.Path))
                {
                    downUrl = down.Url;
                }
                DorvevanModFolderFetcher fetcher = new DorvevanModFolderFetcher();
                int raised = 0;
                // Counts each ModFoldersDownloaded event.
                fetcher.ModFoldersDownloaded += sender => raised++;
                using (StaticHttpServer server = new StaticHttpServer(Path.Combine(temp.Path, "repo")))
                {
                    fetcher.ModsUrl = server.Url;
                    fetcher.GetModFolders();
                }
                // The marker line gives the password as written; only "@one" is a folder.
                Assert.Equal(new object[] { "@one" }, fetcher.ModFolders.ToArray());
                Assert.Equal("abc", fetcher.ModsPwd);

                fetcher.ModsUrl = downUrl;
                fetcher.GetModFolders();
                // The failed fetch clears the earlier folders and password instead of keeping the
                // first server's.
                Assert.Empty(fetcher.ModFolders);
                Assert.Equal("", fetcher.ModsPwd);
                // The event is raised for the failed fetch too: two fetches, two events.
                Assert.Equal(2, raised);
                // The failure is reported by a message naming ConnectFailure.
                Assert.Contains("ConnectFailure", boxes.All);
            }
        }
    }
}
