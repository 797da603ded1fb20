/*
 * Exercises the add-on cache end to end against a throwaway folder: the cache generator form run
 * unattended, the recursive file search and the cache query tool form, with every result read back
 * through dbAddons. RunGenerator hosts one CacheGenerator pass, waits for the form to be disposed
 * and then flushes the UI thread, so work the generator does after closing has ended before the
 * database is read. Each test runs inside a TempFolder and a MessageBoxAnswerer and checks at the
 * end that boxes.All is empty, meaning no message box was shown.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ArmaAddons;
using Xunit;

namespace ArmaAddonSynchroniser.Tests
{
    public class CacheTests
    {
        /// <summary>
        /// One unattended pass of the cache generator over the folder (or the queued folders), as MainForm starts
        /// it at start-up; gives the number of cache records when the generator closed.
        /// </summary>
        private static int RunGenerator(string basePath, params string[] queued)
        {
            // Stays -1 when the FormClosed handler never ran.
            int recordsWhenClosed = -1;
            Func<CacheGenerator> create = () =>
            {
                // AutoRun starts the pass without a click; with no queued folders FoldersToDo is
                // an empty list and BasePath alone names what to scan.
                CacheGenerator generator = new CacheGenerator { BasePath = basePath, AutoRun = true, FoldersToDo = new System.Collections.ArrayList(queued) };
                // Counted inside FormClosed, so the number is taken before the duplicate removal
                // that follows the close; empty name and MD5 filters with a 1900 date are how the
                // tests ask for every record.
                generator.FormClosed += (s, e) => recordsWhenClosed = new dbAddons().QueryAddonsDT_Name_MD5_Date("", "", "", new DateTime(1900, 1, 1)).Rows.Count;
                return generator;
            };
            using (FormHost<CacheGenerator> host = new FormHost<CacheGenerator>(create))
            {
                // Polls for disposal for up to 30000 ms, failing the test with the message if the
                // pass never finishes.
                Assert.True(SpinWait.SpinUntil(() => host.Form.IsDisposed, 30000), "the cache generator did not finish");
                // The generator closes first and then removes the duplicates.
                LastingUiThread.Flush();
            }
            return recordsWhenClosed;
        }

        /// <summary>
        /// Three passes over one folder: a full pass, a full pass after a delete and an edit, then
        /// a quick pass.
        /// </summary>
        [Fact]
        public void GeneratorRecordsFilesForgetsDeletedOnesAndKeepsNewestDuplicate()
        {
            using (TempFolder temp = new TempFolder())
            using (MessageBoxAnswerer boxes = new MessageBoxAnswerer())
            {
                string game = Path.Combine(temp.Path, "game");
                string a = temp.Make("game/@Mod/Addons/a.pbo", "alpha");
                string b = temp.Make("game/@Mod/Addons/b.pbo", "bravo");
                string c = temp.Make("game/@Mod/c.txt", "charlie");
                // The archive under Addons/Zips is not cached: the first pass is expected to hold
                // only a, b and c.
                temp.Make("game/@Mod/Addons/Zips/a.pbo.zip", "archive");

                RunGenerator(game);
                DataTable first = new dbAddons().QueryAddonsDT_Name_MD5_Date("", "", "", new DateTime(1900, 1, 1));
                Assert.Equal(new[] { a, b, c }, first.Rows.Cast<DataRow>().Select(r => (string)r["Path"]).OrderBy(p => p));
                Assert.Equal(new[] { "a.pbo", "b.pbo", "c.txt" }, first.Rows.Cast<DataRow>().Select(r => (string)r["Addon"]).OrderBy(p => p));
                // The stored MD5 must equal the checksum CalcMD5 gives for the file on disk.
                Assert.Equal(CalcMD5.GetMD5ChecksumForFile(a), first.Rows.Cast<DataRow>().Single(r => (string)r["Path"] == a)["MD5"]);
                // The query tool's filters: part of a name, and files changed since a date.
                Assert.Equal(b, new dbAddons().QueryAddonsDT_Name_MD5_Date("b.p", "", "", new DateTime(1900, 1, 1)).Rows.Cast<DataRow>().Single()["Path"]);
                // A date one day ahead matches nothing, because every file was written moments
                // ago.
                Assert.Empty(new dbAddons().QueryAddonsDT_Name_MD5_Date("", "", "", DateTime.Now.AddDays(1)).Rows);
                // The first record id of a, compared after the next pass to show a new record
                // replaced it.
                long firstA = new dbAddons().FetchByPath(a).Single().AddId;
                // The pass stamps the CacheLastRefresh setting, so it must lie within the last
                // minute.
                Assert.True(Properties.Settings.Default.CacheLastRefresh > DateTime.Now.AddMinutes(-1));

                // The next pass stores every file again; the duplicate removal keeps the newest record of a
                // path and MD5, a changed file keeps its old MD5 too, and the deleted file's record goes.
                string oldB = CalcMD5.GetMD5ChecksumForFile(b);
                File.Delete(c);
                File.WriteAllText(b, "bravo 2");
                RunGenerator(game);
                // The second pass stored a again under a higher id, and the duplicate removal kept
                // only that newer record.
                Assert.True(new dbAddons().FetchByPath(a).Single().AddId > firstA);
                // b now has two records, its new MD5 first and its old one second, and the
                // assertion depends on FetchByPath giving them in that order.
                Assert.Equal(new[] { CalcMD5.GetMD5ChecksumForFile(b), oldB }, new dbAddons().FetchByPath(b).Select(r => r.AddMd5));
                Assert.Empty(new dbAddons().FetchByPath(c));
                // Three records remain: a, b's new one and b's old one, with c's gone.
                Assert.Equal(3, new dbAddons().QueryAddonsDT_Name_MD5_Date("", "", "", new DateTime(1900, 1, 1)).Rows.Count);

                // A quick refresh does not store again a file whose newest record has its write time.
                Properties.Settings.Default.UseQuickAutoRefreshCache = true;
                long secondA = new dbAddons().FetchByPath(a).Single().AddId;
                RunGenerator(game);
                // An unchanged id shows the quick pass wrote no new record for a.
                Assert.Equal(secondA, new dbAddons().FetchByPath(a).Single().AddId);
                Assert.Equal("", boxes.All);
            }
        }

        [Fact]
        public void FileSearchListsEachFileOnceAndUnattendedRunDoesEveryQueuedFolderBeforeClosing()
        {
            using (TempFolder temp = new TempFolder())
            using (MessageBoxAnswerer boxes = new MessageBoxAnswerer())
            {
                string a = temp.Make("game/@a/Addons/x.pbo", "x");
                string b = temp.Make("game/@b/Addons/Sub/y.pbo", "y");
                string c = temp.Make("game/@b/z.txt", "z");
                // The worker is never started; SearchInDir below runs directly on the test thread.
                BackgroundWorker worker = new BackgroundWorker { WorkerReportsProgress = true };
                AddonsListWorker search = new AddonsListWorker(new AddonsListWorkerInfo(Path.Combine(temp.Path, "game"), "*.*"), worker);
                search.SearchInDir(Path.Combine(temp.Path, "game"), "*.*");
                // Each FileList entry is an ArrayList whose first item is the full path; the Sub
                // folder under @b is searched too, and every file appears once.
                Assert.Equal(new[] { a, b, c }, search.FileList.Cast<System.Collections.ArrayList>().Select(f => (string)f[0]).OrderBy(p => p));

                // An empty BasePath with two queued folders: both folders are done before the form
                // closes, so all three records already exist when the count is taken.
                Assert.Equal(3, RunGenerator("", Path.Combine(temp.Path, "game", "@a"), Path.Combine(temp.Path, "game", "@b")));
                Assert.Equal(new[] { a, b, c }, new dbAddons().QueryAddonsDT_Name_MD5_Date("", "", "", new DateTime(1900, 1, 1)).Rows.Cast<DataRow>().Select(r => (string)r["Path"]).OrderBy(p => p));
                Assert.Equal("", boxes.All);
            }
        }

        [Fact]
        public void QueryToolFindsAFileOfTwoModFoldersByItsMD5AndNothingOnceTheCacheIsCleared()
        {
            using (TempFolder temp = new TempFolder())
            using (MessageBoxAnswerer boxes = new MessageBoxAnswerer())
            {
                // The same content in two mod folders gives both files one MD5, while y.pbo
                // differs.
                string a = temp.Make("game/@a/Addons/x.pbo", "shared");
                string b = temp.Make("game/@b/Addons/x.pbo", "shared");
                temp.Make("game/@b/Addons/y.pbo", "other");
                RunGenerator(Path.Combine(temp.Path, "game"));

                using (FormHost<CacheQueryTool> host = new FormHost<CacheQueryTool>(() => new CacheQueryTool()))
                {
                    // Clicks the query button and returns the grid's DataTable paths, sorted for a
                    // stable comparison.
                    Func<CacheQueryTool, string[]> query = f =>
                    {
                        FormHost<CacheQueryTool>.Field<Button>(f, "btnQueryCache").PerformClick();
                        DataTable rows = (DataTable)FormHost<CacheQueryTool>.Field<DataGridView>(f, "dgvAddonsResults").DataSource;
                        return rows.Rows.Cast<DataRow>().Select(r => (string)r["Path"]).OrderBy(p => p).ToArray();
                    };
                    host.Do(f =>
                    {
                        FormHost<CacheQueryTool>.Field<TextBox>(f, "txtAddonMD5").Text = CalcMD5.GetMD5ChecksumForFile(a);
                        Assert.Equal(new[] { a, b }, query(f));
                        Assert.Equal("2 results", FormHost<CacheQueryTool>.Field<Label>(f, "lblQueryResults").Text);

                        // PerformClick does nothing for a button that cannot be selected, and a
                        // button on a tab page that is not shown cannot be, so the maintenance tab
                        // is brought up first and the query tab afterwards.
                        FormHost<CacheQueryTool>.Field<TabControl>(f, "tabMain").SelectedTab = FormHost<CacheQueryTool>.Field<TabPage>(f, "tabMaintenance");
                        FormHost<CacheQueryTool>.Field<Button>(f, "btnClearEntireCache").PerformClick();
                        FormHost<CacheQueryTool>.Field<TabControl>(f, "tabMain").SelectedTab = FormHost<CacheQueryTool>.Field<TabPage>(f, "tabQuery");
                        // With the MD5 filter cleared the query would match every record, so an
                        // empty result shows the cache itself was emptied.
                        FormHost<CacheQueryTool>.Field<TextBox>(f, "txtAddonMD5").Text = "";
                        Assert.Empty(query(f));
                    });
                }
                Assert.Equal("", boxes.All);
            }
        }
    }
}
