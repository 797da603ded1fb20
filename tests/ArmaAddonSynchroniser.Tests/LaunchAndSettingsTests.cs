/*
 * Drives MainForm through launching the game and its tools, querying and watching a game server,
 * and the settings tab, and calls QueryArmaServer and the update-check wrapper directly. Launches
 * are detected by copying LaunchRecorder.exe under the expected exe names; each start adds to
 * launched.txt in that exe's folder a tab-separated line beginning with the exe name and ending
 * with its arguments, which WaitForLaunches reads back sorted. Game server replies come from
 * GameServer.exe on a loopback UDP port from FreeUdpPort, and message boxes are answered by
 * MessageBoxAnswerer, whose All text the tests compare with the messages expected.
 */
using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ArmaAddonSynchroniser.Tests
{
    public class LaunchAndSettingsTests
    {
        /// <summary>
        /// Path to the recording program copied beside the test assembly.
        /// </summary>
        private static readonly string Recorder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LaunchRecorder.exe");

        /// <summary>
        /// A game folder holding the launch stand-in as arma.exe and the mod folders @a and @b, set as the game
        /// folder and exe; the saved server "Alpha" at 127.0.0.1:port, with the voice server tsIp:8767 and the given
        /// launch mod folders, is the default server.
        /// </summary>
        private static string MakeGameAndServer(TempFolder temp, int port, string tsIp, params string[] mods)
        {
            string game = Path.Combine(temp.Path, "game");
            Directory.CreateDirectory(Path.Combine(game, "@a"));
            Directory.CreateDirectory(Path.Combine(game, "@b"));
            // Copying the recorder as arma.exe makes a game launch write its line into
            // game/launched.txt.
            File.Copy(Recorder, Path.Combine(game, "arma.exe"));
            Properties.Settings.Default.GameDir = game;
            Properties.Settings.Default.ArmaEXEPath = Path.Combine(game, "arma.exe");
            DorvevanServerList list = new DorvevanServerList();
            list.AddServer("Alpha", "", "127.0.0.1", port, "", new ArrayList(mods), tsIp, 8767, "", "", "", false, "", "", "", "", "", "");
            // Saved before MainForm is created, so the form can find the server when it loads.
            new DorvevanServerSerializer().SerializeNow(list);
            Properties.Settings.Default.DefaultServer = "Alpha";
            return game;
        }

        /// <summary>
        /// The main form with the default server selected and its buttons unlocked, on the given tab.
        /// </summary>
        private static FormHost<MainForm> OpenForm(string tab)
        {
            FormHost<MainForm> host = new FormHost<MainForm>(() => new MainForm(new string[0]));
            // The launch button is only enabled once the default server has been selected, so
            // waiting for it avoids clicking too early.
            host.WaitUntil(f => FormHost<MainForm>.Field<Button>(f, "btnLaunchArma").Enabled);
            host.Do(f => FormHost<MainForm>.Field<TabControl>(f, "MainTab").SelectedTab = FormHost<MainForm>.Field<TabPage>(f, tab));
            return host;
        }

        /// <summary>
        /// The lines of launched.txt in folder, sorted, once the stand-ins have written count lines.
        /// </summary>
        private static string[] WaitForLaunches(string folder, int count = 1)
        {
            string log = Path.Combine(folder, "launched.txt");
            DateTime end = DateTime.Now.AddSeconds(30);
            // Polls every 100 ms until the log holds at least count lines, failing after 30
            // seconds.
            while (!File.Exists(log) || File.ReadAllLines(log).Length < count)
            {
                Assert.True(DateTime.Now < end, "not everything was launched");
                Thread.Sleep(100);
            }
            string[] lines = File.ReadAllLines(log);
            // Tools started together may log in any order, so lines are sorted ordinally:
            // arma.exe, tir.exe, ts.exe, tso.exe ('i' comes before 's', '.' before 'o').
            Array.Sort(lines, StringComparer.Ordinal);
            return lines;
        }

        /// <summary>
        /// A UDP port on 127.0.0.1 that is free now.
        /// </summary>
        private static int FreeUdpPort()
        {
            Random random = new Random();
            while (true)
            {
                // Random.Next excludes its upper bound, so ports run from 20000 to 31999.
                int port = random.Next(20000, 32000);
                try
                {
                    // Binding and closing at once shows the port was free at that moment; nothing
                    // holds it afterwards.
                    new UdpClient(new IPEndPoint(IPAddress.Loopback, port)).Close();
                    return port;
                }
                catch (SocketException)
                {
                }
            }
        }

        /// <summary>
        /// Starts the stand-in game server on 127.0.0.1:port with the given values and players.
        /// </summary>
        private static Process StartGameServer(int port, string values)
        {
            // The server takes the port first and then the key=value words as its command line.
            ProcessStartInfo info = new ProcessStartInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GameServer.exe"), port + " " + values);
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            Process server = Process.Start(info);
            // Reading this first line both checks the banner and waits until the server listens
            // before any query is sent; it needs the redirected output.
            Assert.Equal("GameServer listening on 127.0.0.1:" + port, server.StandardOutput.ReadLine());
            return server;
        }

        [Fact]
        public void LaunchWithServerAndTwoCheckedModsStartsGameWithConnectPortAndMods()
        {
            using (TempFolder temp = new TempFolder())
            using (MessageBoxAnswerer boxes = new MessageBoxAnswerer())
            {
                // The server carries @a and @b, and the launch passes them in that order.
                string game = MakeGameAndServer(temp, 2302, "", "@a", "@b");
                using (FormHost<MainForm> host = OpenForm("tabLaunch"))
                {
                    host.Do(f => FormHost<MainForm>.Field<Button>(f, "btnLaunchArma").PerformClick());
                    // The connect address, port and mods joined with semicolons make up the game's
                    // arguments.
                    Assert.Equal("arma.exe\t" + game + "\t-connect=127.0.0.1 -port=2302 -mod=@a;@b", WaitForLaunches(game)[0]);
                }
                Assert.Equal("", boxes.All);
            }
        }

        [Fact]
        public void LaunchTakesTheCheckedOrderAndWithoutGameExeShowsSettings()
        {
            using (TempFolder temp = new TempFolder())
            using (MessageBoxAnswerer boxes = new MessageBoxAnswerer())
            {
                string game = MakeGameAndServer(temp, 2302, "");
                // The exe path is kept to be typed back later, then cleared so the first click
                // fails.
                string exe = Properties.Settings.Default.ArmaEXEPath;
                Properties.Settings.Default.ArmaEXEPath = "";
                using (FormHost<MainForm> host = OpenForm("tabLaunch"))
                {
                    host.Do(f =>
                    {
                        // Checked as the user does: the item is selected, then its box is checked.
                        CheckedListBox mods = FormHost<MainForm>.Field<CheckedListBox>(f, "chlLaunchArma");
                        // @b is ticked before @a, and the launch line expects @b;@a, so the order
                        // of ticking wins over the list order.
                        mods.SelectedIndex = mods.Items.IndexOf("@b");
                        mods.SetItemChecked(mods.SelectedIndex, true);
                        mods.SelectedIndex = mods.Items.IndexOf("@a");
                        mods.SetItemChecked(mods.SelectedIndex, true);
                        FormHost<MainForm>.Field<Button>(f, "btnLaunchArma").PerformClick();
                        // All equals exactly this one message, so the failed click showed nothing
                        // else and switched to the settings tab.
                        Assert.Equal(ArmaAddonSynchroniser.msgArmaExeNotSet, boxes.All);
                        Assert.Equal("tabSettings", FormHost<MainForm>.Field<TabControl>(f, "MainTab").SelectedTab.Name);
                        // Typing the path into the settings box is enough for the next launch to
                        // find the game.
                        FormHost<MainForm>.Field<TextBox>(f, "txtArmaEXEPath").Text = exe;
                        // Back on the launch tab so that the launch button can be clicked again.
                        FormHost<MainForm>.Field<TabControl>(f, "MainTab").SelectedTab = FormHost<MainForm>.Field<TabPage>(f, "tabLaunch");
                        FormHost<MainForm>.Field<Button>(f, "btnLaunchArma").PerformClick();
                    });
                    Assert.EndsWith("\t-connect=127.0.0.1 -port=2302 -mod=@b;@a", WaitForLaunches(game)[0]);
                }
            }
        }

        [Fact]
        public void ServerOrderWithoutTrailingSemicolonTakenThenAFolderTickedPassesEachFolderSeparately()
        {
            using (TempFolder temp = new TempFolder())
            using (MessageBoxAnswerer boxes = new MessageBoxAnswerer(DialogResult.Yes))
            {
                string game = MakeGameAndServer(temp, 2302, "");
                // @c is a mod folder the server does not list.
                Directory.CreateDirectory(Path.Combine(game, "@c"));
                using (FormHost<MainForm> host = OpenForm("tabLaunch"))
                {
                    host.Do(f =>
                    {
                        // What the mod folder fetch keeps of a server's ":seq:@b;@a" line.
                        Properties.Settings.Default.LastModFolderSequence = "@b;@a";
                        FormHost<MainForm>.Field<Button>(f, "btnLaunchArma").PerformClick();
                    });
                    WaitForLaunches(game);
                    // The first launch's boxes were answered Yes; from here they are answered No.
                    boxes.Answer = DialogResult.No;
                    host.Do(f =>
                    {
                        CheckedListBox mods = FormHost<MainForm>.Field<CheckedListBox>(f, "chlLaunchArma");
                        mods.SelectedIndex = mods.Items.IndexOf("@c");
                        mods.SetItemChecked(mods.SelectedIndex, true);
                        FormHost<MainForm>.Field<Button>(f, "btnLaunchArma").PerformClick();
                    });
                    // Both lines share the prefix ending "-mod=@b;@a", so the shorter one sorts
                    // first and the ticked @c is added after the server's order.
                    string[] launches = WaitForLaunches(game, 2);
                    Assert.EndsWith("-mod=@b;@a", launches[0]);
                    Assert.EndsWith("-mod=@b;@a;@c", launches[1]);
                }
            }
        }

        [Fact]
        public void LaunchStartsVoiceClientWithServerAddressItsOverlayAndTrackerWhenChosen()
        {
            using (TempFolder temp = new TempFolder())
            using (MessageBoxAnswerer boxes = new MessageBoxAnswerer())
            {
                string game = MakeGameAndServer(temp, 2302, "127.0.0.1", "@a");
                // The recorder copied under the three tool names makes their starts log into the
                // same file as the game.
                foreach (string tool in new string[] { "ts.exe", "tso.exe", "tir.exe" })
                {
                    File.Copy(Recorder, Path.Combine(game, tool));
                }
                Properties.Settings.Default.TeamspeakPath = Path.Combine(game, "ts.exe");
                Properties.Settings.Default.TeamspeakOverlayPath = Path.Combine(game, "tso.exe");
                Properties.Settings.Default.TIRPath = Path.Combine(game, "tir.exe");
                using (FormHost<MainForm> host = OpenForm("tabLaunch"))
                {
                    host.Do(f =>
                    {
                        // Only the tracker needs a tick here; the voice client and overlay start
                        // because their paths are set.
                        FormHost<MainForm>.Field<CheckBox>(f, "chkLTIR").Checked = true;
                        FormHost<MainForm>.Field<Button>(f, "btnLaunchArma").PerformClick();
                    });
                    // Four lines in sorted order: the tracker gets no arguments and the overlay
                    // gets /auto.
                    Assert.Equal(new string[]
                    {
                        "arma.exe\t" + game + "\t-connect=127.0.0.1 -port=2302 -mod=@a",
                        "tir.exe\t" + game + "\t",
                        "ts.exe\t" + game + "\tteamspeak://127.0.0.1:8767/",
                        "tso.exe\t" + game + "\t/auto"
                    }, WaitForLaunches(game, 4));
                }
                Assert.Equal("", boxes.All);
            }
        }

        [Fact]
        public void QueryButtonFillsServerInfoAndPlayerTable()
        {
            using (TempFolder temp = new TempFolder())
            using (MessageBoxAnswerer boxes = new MessageBoxAnswerer())
            {
                int port = FreeUdpPort();
                MakeGameAndServer(temp, port, "");
                // Each player is given as four colon-separated parts; Bob has the team Blue, Ann
                // an empty team.
                Process server = StartGameServer(port, "hostname=Test gamever=1.08 password=1 mission=Coop gametype=COOP mod=@a;@b mapname=Sara maxplayers=10 player=Bob:Blue:3:1 player=Ann::0:2");
                try
                {
                    // The expected summary: password=1 shows as USING PASSWORD and two players out
                    // of maxplayers 10 as 2/10; the Dedicated Server and Gamemode lines come from
                    // nothing in the given values.
                    string info = "HostName: Test\r\nArma Version: 1.08\r\nUSING PASSWORD\r\nDedicated Server\r\nMission: Coop\r\nGametype: COOP\r\n" +
                        "Gamemode: openplaying\r\nMods: @a;@b\r\nIsland: Sara\r\n2/10 players\r\n";
                    using (FormHost<MainForm> host = OpenForm("tabLaunch"))
                    {
                        host.Do(f => FormHost<MainForm>.Field<Button>(f, "btnQueryGameServer").PerformClick());
                        // The info box is filled later than the click, so the test waits for text
                        // before reading.
                        host.WaitUntil(f => FormHost<MainForm>.Field<TextBox>(f, "txtGameSpyServerInfo").Text != "");
                        host.Do(f =>
                        {
                            Assert.Equal(info, FormHost<MainForm>.Field<TextBox>(f, "txtGameSpyServerInfo").Text);
                            DataTable players = (DataTable)FormHost<MainForm>.Field<DataGridView>(f, "dgvGameSpyPlayers").DataSource;
                            // A player with a team shows as name(team) with a trailing space; Ann,
                            // with no team, shows as the name alone.
                            Assert.Equal(new object[] { "Bob(Blue) ", "3", "1" }, players.Rows[0].ItemArray);
                            Assert.Equal(new object[] { "Ann", "0", "2" }, players.Rows[1].ItemArray);
                        });
                    }
                    // A second query on the same instance gives the same summary and players, not twice as many.
                    QueryArmaServer query = new QueryArmaServer { IP = "127.0.0.1", port = port };
                    query.Perform();
                    query.Perform();
                    Assert.Equal(info, query.ServerText);
                    // Still two rows after two calls: Perform replaces the player table rather
                    // than adding to it.
                    Assert.Equal(2, query.PlayerList.Rows.Count);
                    Assert.Equal("", boxes.All);
                }
                finally
                {
                    // The server process is killed even when an assertion above fails.
                    server.Kill();
                }
            }
        }

        [Fact]
        public void QueryOfUnreachablePortSaysSoAndRaisesNoEvent()
        {
            using (TempFolder temp = new TempFolder())
            using (MessageBoxAnswerer boxes = new MessageBoxAnswerer())
            {
                QueryArmaServer query = new QueryArmaServer();
                query.IP = "127.0.0.1";
                // A fresh free port, so nothing answers the query.
                query.port = FreeUdpPort();
                bool finished = false;
                query.MyQueryFinishedEvent += (s, e) => finished = true;
                query.Perform();
                // Perform returns with the event not raised, and the only sign of failure is the
                // message box.
                Assert.False(finished);
                Assert.Equal("Server unreachable", boxes.All);
            }
        }

        [Fact]
        public void MonitorLaunchesWhenServerTurnsOpenWaitingAndStops()
        {
            using (TempFolder temp = new TempFolder())
            using (MessageBoxAnswerer boxes = new MessageBoxAnswerer())
            {
                int port = FreeUdpPort();
                string game = MakeGameAndServer(temp, port, "", "@a");
                // The server reports the mode openwaiting, which the monitor with chkLAuto treats
                // as the moment to launch.
                Process server = StartGameServer(port, "gamemode=openwaiting");
                try
                {
                    using (FormHost<MainForm> host = OpenForm("tabLaunch"))
                    {
                        host.Do(f =>
                        {
                            FormHost<MainForm>.Field<CheckBox>(f, "chkLAuto").Checked = true;
                            FormHost<MainForm>.Field<Button>(f, "btnMonitorServer").PerformClick();
                        });
                        Assert.EndsWith("\t-connect=127.0.0.1 -port=" + port + " -mod=@a", WaitForLaunches(game)[0]);
                        // TimerRunning is a private field of the form, read by reflection; the
                        // monitor stops itself after launching.
                        host.WaitUntil(f => !FormHost<MainForm>.Field<bool>(f, "TimerRunning"));
                        host.Do(f =>
                        {
                            Assert.False(FormHost<MainForm>.Field<CheckBox>(f, "chkLAuto").Checked);
                            // Stopping also unticks chkLAuto and returns the button to its
                            // resource text.
                            Assert.Equal(ArmaAddonSynchroniser.btnMonitorServer, FormHost<MainForm>.Field<Button>(f, "btnMonitorServer").Text);
                        });
                    }
                    Assert.Equal("", boxes.All);
                }
                finally
                {
                    server.Kill();
                }
            }
        }

        [Fact]
        public void MonitorWithAutoIfRoomAndNoGameExeShowsSettingsOnceAndStops()
        {
            using (TempFolder temp = new TempFolder())
            using (MessageBoxAnswerer boxes = new MessageBoxAnswerer())
            {
                int port = FreeUdpPort();
                MakeGameAndServer(temp, port, "", "@a");
                // Without a game exe, the monitor's launch fails the way a clicked launch does.
                Properties.Settings.Default.ArmaEXEPath = "";
                // One player out of 10 leaves room, so chkLAutoIfRoom wants to launch.
                Process server = StartGameServer(port, "maxplayers=10 player=Bob:Blue:3:1");
                try
                {
                    using (FormHost<MainForm> host = OpenForm("tabLaunch"))
                    {
                        host.Do(f =>
                        {
                            FormHost<MainForm>.Field<CheckBox>(f, "chkLAutoIfRoom").Checked = true;
                            FormHost<MainForm>.Field<Button>(f, "btnMonitorServer").PerformClick();
                        });
                        host.WaitUntil(f => !FormHost<MainForm>.Field<bool>(f, "TimerRunning"));
                        host.Do(f =>
                        {
                            Assert.False(FormHost<MainForm>.Field<CheckBox>(f, "chkLAutoIfRoom").Checked);
                            Assert.Equal("tabSettings", FormHost<MainForm>.Field<TabControl>(f, "MainTab").SelectedTab.Name);
                        });
                    }
                    // The message appears once in All, so the monitor stopped after the first
                    // failure instead of repeating it on later ticks.
                    Assert.Equal(ArmaAddonSynchroniser.msgArmaExeNotSet, boxes.All);
                }
                finally
                {
                    server.Kill();
                }
            }
        }

        [Fact]
        public void DefragAsksForContigThenRunsItOnTheGameFolder()
        {
            using (TempFolder temp = new TempFolder())
            using (MessageBoxAnswerer boxes = new MessageBoxAnswerer())
            {
                string game = MakeGameAndServer(temp, 2302, "");
                using (FormHost<MainForm> host = OpenForm("tabSettings"))
                {
                    // Under Mono a running managed arma.exe is named after mono, so the guard for a running game
                    // cannot be reached here; the one for the missing tool can.
                    host.Do(f => FormHost<MainForm>.Field<Button>(f, "btnDefragGameDir").PerformClick());
                    // With no contig.exe in the application folder, the click only asks for it to
                    // be installed.
                    Assert.Equal(ArmaAddonSynchroniser.msgPleaseInstallContig, boxes.All);
                    // Copying the recorder in as contig.exe makes the next click run it, logging
                    // into the application folder.
                    File.Copy(Recorder, Path.Combine(temp.AppDir, "contig.exe"));
                    host.Do(f => FormHost<MainForm>.Field<Button>(f, "btnDefragGameDir").PerformClick());
                    string line = WaitForLaunches(temp.AppDir)[0];
                    Assert.StartsWith("contig.exe\t", line);
                    // Contig gets -s and the game folder with \*.* appended.
                    Assert.EndsWith("\t-s " + game + "\\*.*", line);
                }
                // Still one message in all, so the second click showed no box.
                Assert.Equal(ArmaAddonSynchroniser.msgPleaseInstallContig, boxes.All);
            }
        }

        [Fact]
        public void DetectGameFolderWithoutRegistryWarnsAndKeepsTheFolder()
        {
            using (TempFolder temp = new TempFolder())
            using (MessageBoxAnswerer boxes = new MessageBoxAnswerer())
            {
                string game = MakeGameAndServer(temp, 2302, "");
                using (FormHost<MainForm> host = OpenForm("tabSettings"))
                {
                    host.Do(f =>
                    {
                        FormHost<MainForm>.Field<Button>(f, "btnDetectArmaDir").PerformClick();
                        Assert.Equal(ArmaAddonSynchroniser.msgWarnCannotFindArmaDir, boxes.All);
                        // The failed detection leaves the game folder text box unchanged.
                        Assert.Equal(game, FormHost<MainForm>.Field<TextBox>(f, "txtArmaDir").Text);
                    });
                }
                // The failure is written with "not implemented" into the file named by the LogFile
                // setting.
                Assert.Contains("not implemented", File.ReadAllText(Properties.Settings.Default.LogFile));
            }
        }

        [Fact]
        public void SettingsTabValuesAreSavedToUserConfigAndReadBackWithDefaultsForTheRest()
        {
            using (TempFolder temp = new TempFolder())
            using (MessageBoxAnswerer boxes = new MessageBoxAnswerer())
            {
                // Opened without OpenForm, since only the settings tab is used; the values are
                // saved by the time the form is gone.
                using (FormHost<MainForm> host = new FormHost<MainForm>(() => new MainForm(new string[0])))
                {
                    host.Do(f =>
                    {
                        FormHost<MainForm>.Field<TabControl>(f, "MainTab").SelectedTab = FormHost<MainForm>.Field<TabPage>(f, "tabSettings");
                        // The game folder and TryLocalCopy are set through the settings tab
                        // controls, not the settings object.
                        FormHost<MainForm>.Field<TextBox>(f, "txtArmaDir").Text = temp.Path;
                        FormHost<MainForm>.Field<CheckBox>(f, "chkTryLocalCopy").Checked = true;
                    });
                }
                // Reload reads the saved user.config again; the settings still at their defaults were saved as empty
                // and are read back as the defaults.
                Properties.Settings.Default.Reload();
                Assert.Equal(temp.Path, Properties.Settings.Default.GameDir);
                Assert.True(Properties.Settings.Default.TryLocalCopy);
                // These three values were never touched and come back as their defaults: ".zip", 7
                // days and cache off.
                Assert.Equal(".zip", Properties.Settings.Default.DownloadExtension);
                Assert.Equal(7, Properties.Settings.Default.CacheKeepDays);
                Assert.False(Properties.Settings.Default.UseCache);
                Assert.Equal("", boxes.All);
            }
        }

        [Fact]
        public void UpdateCheckAnsweredYesDoesNothingMoreWhenNotNetworkDeployed()
        {
            using (TempFolder temp = new TempFolder())
            using (MessageBoxAnswerer boxes = new MessageBoxAnswerer(DialogResult.Yes))
            {
                // Constructing the wrapper asks about the update at once; answered Yes, this
                // question is still the only box shown.
                new DorvevanCheckUpdateWrapper(ArmaAddonSynchroniser.ResourceManager);
                Assert.Equal(ArmaAddonSynchroniser.msgCheckForUpdate, boxes.All);
            }
        }
    }
}
