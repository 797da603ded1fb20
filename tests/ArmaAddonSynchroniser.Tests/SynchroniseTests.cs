/*
 * Tests the player's side of synchronising. It covers comparing a local mod folder with a server's
 * Rem_MD5Sum.xml, downloading and unpacking changed and new archives, deleting extra local files,
 * copying matching files from other game folders, and building upload archives. Every test starts
 * from the fixture made by MakeAddonServer: a repository written by CalcMD5 and a local folder
 * with one file in each state, ok, changed, new and new local. Check and Download drive the
 * Synchronize tab through FormHost, and Download waits until the table shows the expected statuses
 * and DownloadThread has ended.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ArmaAddonSynchroniser.Tests
{
    public class SynchroniseTests
    {
        /// <summary>
        /// Builds temp\repo\@mod from a server-side source folder with the program's own repository code (archives
        /// with the given extension and Rem_MD5Sum.xml), writes temp\repo\modfolders.txt and makes the player's
        /// folder game\@mod: a.pbo unchanged, b.pbo changed, c.pbo only on the server, d.pbo only local.
        /// </summary>
        private static string MakeAddonServer(TempFolder temp, string extension)
        {
            temp.Make("source/a.pbo", "same");
            temp.Make("source/b.pbo", "server b");
            temp.Make("source/c.pbo", "server c");
            Properties.Settings.Default.DownloadExtension = extension;
            // Archives and the checksum list are written straight into repo/@mod, which
            // StaticHttpServer then serves as /@mod.
            CalcMD5.CalcMD5SumsForDirectoryRepositry(Path.Combine(temp.Path, "source"), true, false, Path.Combine(temp.Path, "repo", "@mod"));
            // The player's own choice of extension does not matter: the server's list decides.
            Properties.Settings.Default.DownloadExtension = ".zip";
            // The ':.7z:' marker is written only for the .7z extension.
            temp.Make("repo/modfolders.txt", "@mod\r\n" + (extension == ".7z" ? ":.7z:\r\n" : ""));
            temp.Make("game/@mod/a.pbo", "same");
            temp.Make("game/@mod/b.pbo", "old b");
            temp.Make("game/@mod/d.pbo", "local d");
            // GameDir points at the temp game folder.
            Properties.Settings.Default.GameDir = Path.Combine(temp.Path, "game");
            return Path.Combine(temp.Path, "game", "@mod");
        }

        private static string Statuses(DataTable table)
        {
            // Rows are read as "FileName Status" and sorted, so the result does not depend on the
            // table's row order.
            return string.Join(", ", table.Rows.Cast<DataRow>().Select(r => r["FileName"] + " " + r["Status"]).OrderBy(s => s));
        }

        private static string Statuses(MainForm form)
        {
            return Statuses((DataTable)FormHost<MainForm>.Field<DataGridView>(form, "dgvFilesForDownload").DataSource);
        }

        private static T Part<T>(MainForm form, string name)
        {
            return FormHost<MainForm>.Field<T>(form, name);
        }

        /// <summary>Opens the Synchronize tab, fills the address and the folder and checks the files.</summary>
        private static void Check(FormHost<MainForm> host, string url, string folder)
        {
            host.Do(form =>
            {
                Part<TabControl>(form, "MainTab").SelectedTab = Part<TabPage>(form, "tabSynchronize");
                Part<TextBox>(form, "txtAddonURL").Text = url;
                Part<TextBox>(form, "txtLocalFolder").Text = folder;
                Part<Button>(form, "btnCheckFiles").PerformClick();
            });
        }

        /// <summary>Downloads the marked files and waits until the download thread has finished.</summary>
        private static void Download(FormHost<MainForm> host, string expectedAfterwards)
        {
            host.Do(form => Part<Button>(form, "btnDownloadCheckedFiles").PerformClick());
            // The wait ends only when the statuses match and the download thread is no longer
            // alive.
            host.WaitUntil(form => Statuses(form) == expectedAfterwards && !Part<Thread>(form, "DownloadThread").IsAlive);
        }

        [Fact]
        public void BuildFileListComparesLocalFolderWithServerList()
        {
            using (TempFolder temp = new TempFolder())
            using (MessageBoxAnswerer boxes = new MessageBoxAnswerer())
            {
                string local = MakeAddonServer(temp, ".zip");
                using (StaticHttpServer server = new StaticHttpServer(Path.Combine(temp.Path, "repo")))
                {
                    DataTable table = Synchronise.BuildFileList(server.Url + "/@mod", local, false, "", "");

                    // Every name carries the archive suffix, even d.pbo, which exists only
                    // locally.
                    Assert.Equal("a.pbo.zip ok, b.pbo.zip changed, c.pbo.zip new, d.pbo.zip new local", Statuses(table));
                    // The two files to fetch are marked for download and carry the checksum and
                    // size of the server's source file.
                    foreach (string name in new[] { "b", "c" })
                    {
                        DataRow row = table.Rows.Cast<DataRow>().Single(r => (string)r["FileName"] == name + ".pbo.zip");
                        Assert.True((bool)row["Download"]);
                        Assert.Equal(CalcMD5.GetMD5ChecksumForFile(Path.Combine(temp.Path, "source", name + ".pbo")), row["MD5"]);
                        // "server b" and "server c" are 8 characters each, so both rows give the
                        // size "8", stored as a string.
                        Assert.Equal("8", row["Size"]);
                    }
                    Assert.Equal("", boxes.All);
                }
            }
        }

        [Fact]
        public void BuildFileListWithoutServerListGivesEmptyTable()
        {
            using (TempFolder temp = new TempFolder())
            using (MessageBoxAnswerer boxes = new MessageBoxAnswerer())
            {
                string local = MakeAddonServer(temp, ".zip");
                using (StaticHttpServer server = new StaticHttpServer(Path.Combine(temp.Path, "repo")))
                {
                    DataTable table = Synchronise.BuildFileList(server.Url + "/@missing", local, false, "", "");

                    // A missing list gives no rows, and the load failure is reported by a message.
                    Assert.Equal(0, table.Rows.Count);
                    Assert.Contains("Unable to load remote xml", boxes.All);
                }
            }
        }

        [Theory]
        [InlineData(".zip")]
        [InlineData(".7z")]
        public void RunFetchesChangedAndNewFilesOnceUnpacksThemAndCountsThem(string extension)
        {
            using (TempFolder temp = new TempFolder())
            using (MessageBoxAnswerer boxes = new MessageBoxAnswerer())
            {
                string local = MakeAddonServer(temp, extension);
                // Set again because MakeAddonServer leaves the setting at .zip.
                Properties.Settings.Default.DownloadExtension = extension;
                string cwd = Environment.CurrentDirectory;
                using (StaticHttpServer server = new StaticHttpServer(Path.Combine(temp.Path, "repo")))
                {
                    try
                    {
                        // Run fetches the archives into the current folder's Zips.
                        Environment.CurrentDirectory = temp.Path;
                        Synchronise.Run(server.Url + "/@mod", local, "", "");
                    }
                    finally
                    {
                        Environment.CurrentDirectory = cwd;
                    }
                }
                Assert.Equal("server b", File.ReadAllText(Path.Combine(local, "b.pbo")));
                Assert.Equal("server c", File.ReadAllText(Path.Combine(local, "c.pbo")));
                // d.pbo exists only locally and is left as it was.
                Assert.Equal("local d", File.ReadAllText(Path.Combine(local, "d.pbo")));
                // b counts as changed and updated, c as new, so there are 2 changed files in all,
                // 1 updated and 1 new.
                Assert.Equal("Synchronisation complete! \r\nChanged files: 2\r\nUpdated files: 1\r\nNew files: 1", boxes.All);
            }
        }

        [Fact]
        public void CheckAndDownloadUnpacksChangedAndNewZipFiles()
        {
            using (TempFolder temp = new TempFolder())
            using (MessageBoxAnswerer boxes = new MessageBoxAnswerer())
            {
                string local = MakeAddonServer(temp, ".zip");
                // Without the local-only file there is no "new local" row, so after the download
                // every row is ok.
                File.Delete(Path.Combine(local, "d.pbo"));
                using (StaticHttpServer server = new StaticHttpServer(Path.Combine(temp.Path, "repo")))
                using (FormHost<MainForm> host = new FormHost<MainForm>(() => new MainForm(new string[0])))
                {
                    Check(host, server.Url + "/@mod", local);
                    Assert.Equal("a.pbo.zip ok, b.pbo.zip changed, c.pbo.zip new", host.Get(Statuses));

                    Download(host, "a.pbo.zip ok, b.pbo.zip ok, c.pbo.zip ok");
                }
                Assert.Equal("server b", File.ReadAllText(Path.Combine(local, "b.pbo")));
                Assert.Equal("server c", File.ReadAllText(Path.Combine(local, "c.pbo")));
                Assert.Equal("", boxes.All);
            }
        }

        [Fact]
        public void ServerIn7zModeIsSynchronisedFromItsFolderRow()
        {
            using (TempFolder temp = new TempFolder())
            using (MessageBoxAnswerer boxes = new MessageBoxAnswerer())
            {
                string local = MakeAddonServer(temp, ".7z");
                using (StaticHttpServer server = new StaticHttpServer(Path.Combine(temp.Path, "repo")))
                {
                    DorvevanServerList list = new DorvevanServerList();
                    // The server's address is the repository root, whose modfolders.txt lists @mod
                    // and the ':.7z:' marker.
                    list.AddServer("Addons", server.Url, "127.0.0.1", 2302, "", new System.Collections.ArrayList(), "", 8767, "", "", "", false, "", "", "", "", "", "");
                    new DorvevanServerSerializer().SerializeNow(list);
                    using (FormHost<MainForm> host = new FormHost<MainForm>(() => new MainForm(new string[0])))
                    {
                        host.Do(form => Part<ToolStripComboBox>(form, "cmbServers").SelectedIndex = 0);
                        // One folder row and an enabled check button show that the fetch has been
                        // handled.
                        host.WaitUntil(form => Part<DataGridView>(form, "dgvAddonFolders").Rows.Count == 1 && Part<Button>(form, "btnCheckFiles").Enabled);
                        // The user clicks the folder's name: the Synchronize tab opens and checks that folder.
                        host.Do(form =>
                        {
                            // The only row is already the current one; setting CurrentCell would scroll the grid, which
                            // under Mono can wait forever for an X event that another UI thread of the test run takes.
                            DataGridView folders = Part<DataGridView>(form, "dgvAddonFolders");
                            Assert.Equal(0, folders.CurrentRow.Index);
                            // OnCellClick is not public, so it is invoked by reflection for column
                            // 2 of row 0.
                            typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(folders, new object[] { new DataGridViewCellEventArgs(2, 0) });
                        });
                        // The .7z suffix comes from the server's marker, even though the player's
                        // setting is .zip.
                        Assert.Equal("a.pbo.7z ok, b.pbo.7z changed, c.pbo.7z new, d.pbo.7z new local", host.Get(Statuses));

                        // The "new local" row is still there after the download, and d.pbo is not
                        // touched.
                        Download(host, "a.pbo.7z ok, b.pbo.7z ok, c.pbo.7z ok, d.pbo.7z new local");
                    }
                }
                Assert.Equal("server b", File.ReadAllText(Path.Combine(local, "b.pbo")));
                Assert.Equal("server c", File.ReadAllText(Path.Combine(local, "c.pbo")));
                Assert.Equal("", boxes.All);
            }
        }

        [Fact]
        public void SyncDeleteRemovesNewLocalFilesButNotInDefaultFolders()
        {
            using (TempFolder temp = new TempFolder())
            using (MessageBoxAnswerer boxes = new MessageBoxAnswerer(DialogResult.OK))
            {
                string local = MakeAddonServer(temp, ".zip");
                // A default game folder, named the way the program joins it.
                string addons = Properties.Settings.Default.GameDir + "\\AddOns";
                temp.Make("game/AddOns/x.pbo", "game's own");
                using (StaticHttpServer server = new StaticHttpServer(Path.Combine(temp.Path, "repo")))
                using (FormHost<MainForm> host = new FormHost<MainForm>(() => new MainForm(new string[0])))
                {
                    Check(host, server.Url + "/@mod", local);
                    // SyncDelete removes d.pbo, the only "new local" file. c.pbo is still only on
                    // the server, so a.pbo and b.pbo are the files left on disk.
                    host.Do(form => Part<Button>(form, "btnSyncDelete").PerformClick());
                    Assert.Equal("a.pbo.zip ok, b.pbo.zip changed, c.pbo.zip new", host.Get(Statuses));
                    Assert.Equal(new[] { "a.pbo", "b.pbo" }, Directory.GetFiles(local).Select(Path.GetFileName).OrderBy(s => s));

                    // The same action on the game's AddOns folder is refused with a message, and
                    // x.pbo stays.
                    Check(host, server.Url + "/@mod", addons);
                    host.Do(form => Part<Button>(form, "btnSyncDelete").PerformClick());
                    Assert.True(File.Exists(Path.Combine(temp.Path, "game", "AddOns", "x.pbo")));
                }
                Assert.Contains("Extra Files Deleted", boxes.All);
                Assert.Contains("This is a default Arma folder", boxes.All);
            }
        }
        [Theory]
        [InlineData(DialogResult.Yes)]
        [InlineData(DialogResult.No)]
        public void TryLocalCopyTakesMatchingGameFileOrOnNoDownloadsIt(DialogResult answer)
        {
            using (TempFolder temp = new TempFolder())
            using (MessageBoxAnswerer boxes = new MessageBoxAnswerer(answer))
            {
                string local = MakeAddonServer(temp, ".zip");
                File.Delete(Path.Combine(local, "d.pbo"));
                // The new file is in another mod folder of the game; for Yes the server has lost its archive, so it
                // can only be copied.
                temp.Make("game/@other/c.pbo", "server c");
                // For No the archive stays on the server, so c.pbo is downloaded instead of
                // copied.
                if (answer == DialogResult.Yes)
                    File.Delete(Path.Combine(temp.Path, "repo", "@mod", "c.pbo.zip"));
                // With TryLocalCopy on, the download first looks for a matching file elsewhere in
                // the game folder.
                Properties.Settings.Default.TryLocalCopy = true;
                using (StaticHttpServer server = new StaticHttpServer(Path.Combine(temp.Path, "repo")))
                using (FormHost<MainForm> host = new FormHost<MainForm>(() => new MainForm(new string[0])))
                {
                    Check(host, server.Url + "/@mod", local);
                    // Either answer ends in the same state: every row ok and c.pbo holding the
                    // server's content.
                    Download(host, "a.pbo.zip ok, b.pbo.zip ok, c.pbo.zip ok");
                }
                Assert.Equal("server c", File.ReadAllText(Path.Combine(local, "c.pbo")));
                // The copy question is the only message with either answer.
                Assert.Equal("Do you want to copy these files?", boxes.All);
            }
        }

        [Fact]
        public void UploadTabZipsMarkedFilesOrWholeFolderWithServerList()
        {
            using (TempFolder temp = new TempFolder())
            using (MessageBoxAnswerer boxes = new MessageBoxAnswerer())
            {
                string local = MakeAddonServer(temp, ".zip");
                File.Delete(Path.Combine(temp.Path, "repo", "@mod", "c.pbo.zip"));
                // ShowUpload keeps the upload tab on the form.
                Properties.Settings.Default.ShowUpload = true;
                string zips = Path.Combine(local, "Zips");
                using (StaticHttpServer server = new StaticHttpServer(Path.Combine(temp.Path, "repo")))
                using (FormHost<MainForm> host = new FormHost<MainForm>(() => new MainForm(new string[0])))
                {
                    host.Do(form =>
                    {
                        Part<TabControl>(form, "MainTab").SelectedTab = Part<TabPage>(form, "tabUpload");
                        Part<TextBox>(form, "txtAddonURL").Text = server.Url + "/@mod";
                        Part<TextBox>(form, "txtDirectory").Text = local;
                        Part<Button>(form, "btnCheckUploadFiles").PerformClick();
                        DataTable files = (DataTable)Part<DataGridView>(form, "dgvFilesForUpload").DataSource;
                        // Upload rows use the plain file names, without the archive suffix.
                        Assert.Equal("a.pbo ok, b.pbo changed, c.pbo new, d.pbo new local", Statuses(files));
                        // The user ticks the "new local" file too.
                        files.Rows.Cast<DataRow>().Single(r => (string)r["FileName"] == "d.pbo")["Download"] = true;
                        Part<Button>(form, "btnZipFiles").PerformClick();
                    });
                    // Only the marked "changed" file is archived; the marked "new local" one is unmarked first.
                    Assert.Equal(new[] { "Rem_MD5Sum.xml", "b.pbo.zip" }, Directory.GetFiles(zips).Select(Path.GetFileName).OrderBy(n => n, System.StringComparer.Ordinal));
                    // The checksum list covers every local file, a, b and d, not only the archived
                    // one.
                    Assert.Equal(new[] { "a.pbo", "b.pbo", "d.pbo" }, CalcMD5.GetMD5Sums(Path.Combine(zips, "Rem_MD5Sum.xml")).Items.Select(f => f.Name).OrderBy(n => n));
                    Assert.Contains("Zips Created.", boxes.All);

                    // Zips is deleted first, so the next button must build it again from nothing.
                    Directory.Delete(zips, true);
                    host.Do(form => Part<Button>(form, "btnMd5Zip").PerformClick());
                    // The whole-folder button archives every local file, a, b and d, and writes
                    // the list alongside them.
                    Assert.Equal(new[] { "Rem_MD5Sum.xml", "a.pbo.zip", "b.pbo.zip", "d.pbo.zip" }, Directory.GetFiles(zips).Select(Path.GetFileName).OrderBy(n => n, System.StringComparer.Ordinal));
                }
            }
        }
    }
}
