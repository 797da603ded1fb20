/*
 * Tests repository generation from start to end. Mod folders under an input folder are listed,
 * archived with the configured download extension and described by a checksum list per folder and
 * a modfolders.txt index, which the download code then reads over HTTP. Each test works inside a
 * TempFolder and answers dialogs through a MessageBoxAnswerer; its All text is checked for the
 * messages that appeared. Generate drives the builder without any form, while other tests drive
 * MainForm and RepositryGenerator through FormHost. Properties.Settings.Default is a single shared
 * object, so tests set the values they rely on before building.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ArmaAddonSynchroniser.Tests
{
    public class RepositryTests
    {
        /// <summary>
        /// Gets the mod folders and builds the repository as RepositryGenerator does: GetAllModfolders, then
        /// RepositryBuilderWorker.BuildRepositryAll on a worker that reports progress.
        /// </summary>
        private static RepositryBuilder Generate(string input, string output, string webpage, string sequence)
        {
            RepositryBuilder builder = new RepositryBuilder();
            builder.InputDir = input;
            builder.OutputDir = output;
            builder.Webpage = webpage;
            builder.ModSequence = sequence;
            // The folder list is filled before the worker is created, because the worker gets this
            // same builder through RepositryBuilderWorkerInfo.
            builder.GetAllModfolders();
            BackgroundWorker bg = new BackgroundWorker();
            // BackgroundWorker.ReportProgress throws InvalidOperationException unless
            // WorkerReportsProgress is true.
            bg.WorkerReportsProgress = true;
            // BuildRepositryAll is called directly, not through RunWorkerAsync, so it runs on the
            // calling thread and the tests can read its files as soon as Generate returns.
            new RepositryBuilderWorker(new RepositryBuilderWorkerInfo(builder), bg).BuildRepositryAll();
            return builder;
        }

        [Fact]
        public void GeneratorBuildsModfolderListArchivesAndChecksumListsAfterConfirmation()
        {
            // The answerer starts with No, so the first build's question about the existing output
            // folder is declined.
            using (TempFolder temp = new TempFolder())
            using (MessageBoxAnswerer boxes = new MessageBoxAnswerer(DialogResult.No))
            {
                temp.Make("in/@one/addons/a.pbo", "alpha");
                // This archive from an earlier sync must not be carried into the output; the last
                // Zips assertion checks that.
                temp.Make("in/@one/addons/Zips/a.pbo.zip", "archive of an earlier sync");
                temp.Make("in/@two/addons/b.pbo", "bravo");
                // A name with an encoded separator is cleaned to one file of the folder.
                temp.Make("in/@two/read%2Fme.txt", "readme");
                // This top-level Zips folder contains a file but never shows up among the listed
                // folders.
                temp.Make("in/Zips/x.txt", "not a mod folder");
                // The stale file survives the declined run and is gone after the accepted one.
                string stale = temp.Make("out/stale.txt", "from the last run");
                // With .7z set, archives get that suffix and modfolders.txt gains the ':.7z:'
                // marker checked below.
                Properties.Settings.Default.DownloadExtension = ".7z";
                string input = Path.Combine(temp.Path, "in");
                string output = Path.Combine(temp.Path, "out");

                // Declining the removal of the output folder stops the build.
                Generate(input, output, "http://127.0.0.1/help", "@one;@two");
                // The stale file is still there, and a message names why the build stopped.
                Assert.True(File.Exists(stale));
                Assert.Contains("Cannot proceed", boxes.All);

                // From here on every question is answered Yes, so the output folder is cleared and
                // rebuilt.
                boxes.Answer = DialogResult.Yes;
                RepositryBuilder builder = Generate(input, output, "http://127.0.0.1/help", "@one;@two");
                // Getting the folders again lists each once.
                builder.GetAllModfolders();
                // The three entries are the folders that hold files. @one has only its addons
                // subfolder, so it gives only "@one/addons". @two has read_me.txt directly inside
                // it, so it gives "@two" as well as "@two/addons".
                Assert.Equal(3, builder.ModfoldersForRepositry.Count);
                Assert.False(File.Exists(stale));
                // Blank lines are dropped, so only the entries themselves are compared.
                string[] lines = File.ReadAllLines(Path.Combine(output, "modfolders.txt")).Where(l => l != "").ToArray();
                // Folder entries come first, written with forward slashes; their order among
                // themselves is not checked, so the first three are sorted before comparing.
                Assert.Equal(new[] { "@one/addons", "@two", "@two/addons" }, lines.Take(3).OrderBy(l => l));
                // The marker lines follow in a fixed order: help page, mod sequence, then
                // extension.
                Assert.Equal(new[] { ":hlp:http://127.0.0.1/help", ":seq:@one;@two", ":.7z:" }, lines.Skip(3));
                // The encoded name read%2Fme.txt is expected under the name read_me.txt.
                foreach (string file in new[] { "@one/addons/a.pbo", "@two/addons/b.pbo", "@two/read_me.txt" })
                {
                    Assert.True(File.Exists(Path.Combine(output, file + ".7z")), file);
                    // Each folder's Rem_MD5Sum.xml lists exactly one entry: the plain file name
                    // without the archive suffix, with the checksum of the input file rather than
                    // of the archive.
                    FilesFile listed = CalcMD5.GetMD5Sums(Path.Combine(output, Path.GetDirectoryName(file), "Rem_MD5Sum.xml")).Items.Single();
                    Assert.Equal(Path.GetFileName(file), listed.Name);
                    Assert.Equal(CalcMD5.GetMD5ChecksumForFile(Path.Combine(input, file)), listed.MD5);
                }
                // No Zips folder at any depth reaches the output.
                Assert.Empty(Directory.GetDirectories(output, "Zips", SearchOption.AllDirectories));

                // The same folder as input and output is refused before anything is deleted.
                Generate(input, input, "", "");
                // a.pbo is still present, so nothing in the input was removed.
                Assert.True(File.Exists(Path.Combine(input, "@one", "addons", "a.pbo")));
                Assert.Contains("Outputdirectory should not be the same as inputdirectory!", boxes.All);
            }
        }

        [Fact]
        public void GeneratedRepositoryServedOverHttpSyncsToOk()
        {
            // No answer is given to the answerer, and the test ends by asserting that no message
            // appeared at all.
            using (TempFolder temp = new TempFolder())
            using (MessageBoxAnswerer boxes = new MessageBoxAnswerer())
            {
                temp.Make("in/@one/addons/a.pbo", "alpha");
                temp.Make("in/@two/addons/b.pbo", "bravo");
                temp.Make("in/@two/addons/c.pbo", "charlie");
                string output = Path.Combine(temp.Path, "out");
                Generate(Path.Combine(temp.Path, "in"), output, "", "");

                using (StaticHttpServer server = new StaticHttpServer(output))
                {
                    // Each non-blank line is joined to the server address as a folder URL, and the
                    // same relative path under game is the local target.
                    foreach (string folder in File.ReadAllLines(Path.Combine(output, "modfolders.txt")).Where(l => l != ""))
                    {
                        string url = server.Url + "/" + folder;
                        string local = Path.Combine(temp.Path, "game", folder);
                        // Nothing is local yet, so every file on the server's list is reported as
                        // "new".
                        DataTable files = Synchronise.BuildFileList(url, local, false, "", "");
                        Assert.NotEmpty(files.Rows);
                        Assert.All(files.Rows.Cast<DataRow>(), row => Assert.Equal("new", row["Status"]));

                        // The downloader takes the table just built as its work list; archives go
                        // to a Zips subfolder and are unpacked into the folder itself.
                        DorvevanPboDownloader downloader = new DorvevanPboDownloader();
                        downloader.DT = files;
                        downloader.TargetUrl = url;
                        downloader.DestinationDir = local + @"\Zips";
                        downloader.UnzipDir = local;
                        downloader.StartDownload();

                        // A second comparison shows the result: as many rows as the server's
                        // checksum list has items, each of them "ok".
                        files = Synchronise.BuildFileList(url, local, false, "", "");
                        Assert.Equal(CalcMD5.GetMD5Sums(Path.Combine(output, folder, "Rem_MD5Sum.xml")).Items.Length, files.Rows.Count);
                        Assert.All(files.Rows.Cast<DataRow>(), row => Assert.Equal("ok", row["Status"]));
                    }
                }
                Assert.Equal("", boxes.All);
                // The file content is the original text, not an archive.
                Assert.Equal("alpha", File.ReadAllText(Path.Combine(temp.Path, "game", "@one", "addons", "a.pbo")));
            }
        }

        [Fact]
        public void AutoCommandLineGeneratesRepositoryAndCloses()
        {
            using (TempFolder temp = new TempFolder())
            using (MessageBoxAnswerer boxes = new MessageBoxAnswerer())
            {
                temp.Make("in/@one/addons/a.pbo", "alpha");
                string output = Path.Combine(temp.Path, "out");
                // These are the switches a saved batch file carries (see the next test), given
                // here as the program's arguments.
                string[] args = { "-auto", "-input=" + Path.Combine(temp.Path, "in"), "-output=" + output, "-webpage=http://127.0.0.1/help", "-modsequence=@one" };
                // Under Mono a string setting left at its default is saved empty; the generator saves settings.
                Properties.Settings.Default.DownloadExtension = ".7z";

                // The test waits up to 30 seconds for the window to dispose itself.
                using (FormHost<MainForm> host = new FormHost<MainForm>(() => new MainForm(args)))
                {
                    // MainForm_Load shows the generator as a dialog; when it has closed, MainForm closes too.
                    Assert.True(SpinWait.SpinUntil(() => host.Form.IsDisposed, 30000), "MainForm did not close");
                }
                // @one contains only addons/a.pbo, so there is a single folder entry before the
                // three markers.
                Assert.Equal(new[] { "@one/addons", ":hlp:http://127.0.0.1/help", ":seq:@one", ":.7z:" }, File.ReadAllLines(Path.Combine(output, "modfolders.txt")).Where(l => l != ""));
                Assert.True(File.Exists(Path.Combine(output, "@one", "addons", "a.pbo.7z")));
                // Without AutoRun the generator would first ask "Repositry generated!"; here only the failed explorer.exe start shows.
                Assert.DoesNotContain("Repositry generated", boxes.All);
            }
        }

        [Fact]
        public void GeneratorSavesParametersAsBatchFileInProgramFolder()
        {
            using (TempFolder temp = new TempFolder())
            using (MessageBoxAnswerer boxes = new MessageBoxAnswerer())
            {
                // Joined as the program joins it (the test host's BaseDirectory has no trailing separator).
                string batch = AppDomain.CurrentDomain.BaseDirectory + "AutoRunArmaSync.bat";
                // The current folder is process-wide, so it is saved here and restored in finally
                // for the tests that follow.
                string cwd = Environment.CurrentDirectory;
                try
                {
                    // The file is written where the generator then opens it, whatever the current folder.
                    Environment.CurrentDirectory = temp.Path;
                    using (FormHost<RepositryGenerator> host = new FormHost<RepositryGenerator>(() => new RepositryGenerator()))
                    {
                        host.Do(form =>
                        {
                            FormHost<RepositryGenerator>.Field<TextBox>(form, "txtInputDir").Text = "/in";
                            FormHost<RepositryGenerator>.Field<TextBox>(form, "txtOutputDir").Text = "/out";
                            FormHost<RepositryGenerator>.Field<TextBox>(form, "txtWebpage").Text = "http://127.0.0.1/help";
                            FormHost<RepositryGenerator>.Field<TextBox>(form, "txtModSequence").Text = "@one";
                            FormHost<RepositryGenerator>.Field<Button>(form, "btnSaveAsBatchFile").PerformClick();
                        });
                    }
                    // The expected line is the quoted program path, then -auto, then each field's
                    // value in quotes after its switch, in the order input, output, webpage,
                    // modsequence.
                    Assert.Equal("\"" + AppDomain.CurrentDomain.BaseDirectory + "ArmaAddonSynchroniser.exe\" -auto -input=\"/in\" -output=\"/out\" -webpage=\"http://127.0.0.1/help\" -modsequence=\"@one\"", File.ReadAllText(batch).Trim());
                }
                finally
                {
                    Environment.CurrentDirectory = cwd;
                    // The batch file sits in the shared program folder, so it is removed whatever
                    // the outcome.
                    File.Delete(batch);
                }
            }
        }

        [Fact]
        public void SignatureCheckFindsUnsignedMissingKeyAndChangedFilesUntilSignedWithCreatedKey()
        {
            using (TempFolder temp = new TempFolder())
            {
                // The executables of the three signing tools are copied into temp.AppDir before
                // any check is run.
                foreach (string tool in new[] { "DSCheckSignatures", "DSSignFile", "DSCreateKey" })
                {
                    File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "..", "stubs", tool, "bin", "Debug", "net48", tool + ".exe"), Path.Combine(temp.AppDir, tool + ".exe"));
                }
                string pbo = temp.Make("in/@one/addons/a.pbo", "alpha");
                string addons = Path.GetDirectoryName(pbo);
                string keys = Path.Combine(temp.Path, "keys");
                Directory.CreateDirectory(keys);
                // A unique key name keeps key files from separate runs apart in the shared program
                // folder.
                string name = "clan" + Guid.NewGuid().ToString("N");
                RepositryBuilder builder = new RepositryBuilder();
                // check gives one "Check Status File" line per failing file, or an empty string
                // when nothing failed.
                Func<string> check = () =>
                {
                    // As RepositryGenerator.CheckSignatures does before each check.
                    builder.DTFilesThatFailedSigCheck.Clear();
                    builder.PerformSignatureCheck(addons, keys);
                    return string.Join("\n", builder.DTFilesThatFailedSigCheck.Rows.Cast<DataRow>().Select(r => r["Check"] + " " + r["Status"] + " " + r["File"]));
                };
                string cwd = Environment.CurrentDirectory;
                try
                {
                    // The pbo is not signed yet, so it fails with Check True and status Unsigned.
                    Assert.Equal("True Unsigned " + pbo, check());

                    // The tool writes the key pair where the generator copies it from, whatever the current folder.
                    Environment.CurrentDirectory = temp.Path;
                    // An empty result from PerformCreateKey means success.
                    Assert.Equal("", builder.PerformCreateKey(name));
                    Environment.CurrentDirectory = cwd;
                    // The public key stays in the program folder until it is moved into keys; the
                    // private key is moved into the app folder.
                    string bikey = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name + ".bikey");
                    string privateKey = Path.Combine(temp.AppDir, name + ".biprivatekey");
                    File.Move(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name + ".biprivatekey"), privateKey);

                    // Signing with a private key that does not exist gives a non-empty result.
                    Assert.NotEqual("", builder.PerformSignFile(pbo, Path.Combine(temp.Path, "missing.biprivatekey")));
                    Assert.Equal("", builder.PerformSignFile(pbo, privateKey));
                    // Once the file is signed, the failure moves to the .bisign next to the pbo,
                    // with Check False, until its public key is in keys.
                    Assert.Equal("False Signed(missing public key) " + pbo + "." + name + ".bisign", check());
                    File.Move(bikey, Path.Combine(keys, name + ".bikey"));
                    // With the public key in the keys folder, nothing fails.
                    Assert.Equal("", check());
                    // Changing the pbo after signing makes it fail with status Fail, reported on
                    // the pbo itself.
                    File.AppendAllText(pbo, "changed");
                    Assert.Equal("True Fail " + pbo, check());
                }
                finally
                {
                    Environment.CurrentDirectory = cwd;
                    // File.Delete does nothing when a file is missing, so key files that were
                    // already moved do no harm here.
                    File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name + ".bikey"));
                    File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name + ".biprivatekey"));
                }
            }
        }
    }
}
