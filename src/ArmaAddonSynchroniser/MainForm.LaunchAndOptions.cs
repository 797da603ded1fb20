/*
 * Launches the game and its side programs, polls the selected server, keeps the mod order and
 * saves the options for the main window. LaunchArma builds a command line from the launch controls
 * and the checked mod folders, then starts the game, the LaunchTS client and the LaunchTIR
 * program. Polling runs through StartOrStopTimer, StartTimer and a 30-second timer whose ticks
 * each start a worker thread. That thread raises a finished event, which is marshalled to the UI
 * thread and can call LaunchArma itself. TimerRunning, GameStatus, GameQueryThread and
 * mySelectedServer are shared across these paths, and most option handlers save their control's
 * value to Settings as soon as it changes.
 */
using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using ArmaAddonSynchroniser.Properties;

namespace ArmaAddonSynchroniser
{
	public partial class MainForm : Form
	{
		/// <summary>
		/// Steps run in a fixed order: settle the mod order, save the default server, check the exe
		/// path, then build the arguments and start the process.
		/// </summary>
		private void LaunchArma()
		{
			// An empty saved sequence skips the prompt. Otherwise the user is asked only when the
			// text box differs from the saved value.
			if (Settings.Default.LastModFolderSequence != "" && this.txtModSequence.Text != Settings.Default.LastModFolderSequence)
			{
				DialogResult dialogResult = MessageBox.Show(this.m_ResourceManager.GetString("msgServerSpecifiedAddonSequence"), this.m_ResourceManager.GetString("msgWarningDifferentAddonSequence"), MessageBoxButtons.YesNo);
				if (dialogResult == DialogResult.Yes)
				{
					// Unhooking ItemCheck stops each programmatic check change from running
					// ModifyModSequence and SaveServerList and rewriting the sequence being
					// restored. It is hooked again once the folders are rechecked.
					this.chlLaunchArma.ItemCheck -= this.chlLaunchArma_ItemCheck;
					for (int i = 0; i < this.chlLaunchArma.Items.Count; i++)
					{
						this.chlLaunchArma.SetItemChecked(i, false);
					}
					this.txtModSequence.Text = Settings.Default.LastModFolderSequence;
					this.mySelectedServer.ModSequence = Settings.Default.LastModFolderSequence;
					foreach (string folderName in Settings.Default.LastModFolderSequence.Split(';'))
					{
						try
						{
							// A name not in the list, including the empty entry after a trailing
							// ';', gives IndexOf -1. SetItemChecked then throws, and the catch
							// lets the remaining names still be checked.
							this.chlLaunchArma.SetItemChecked(this.chlLaunchArma.Items.IndexOf(folderName), true);
						}
						catch (Exception ex)
						{
							ex.Message.ToString();
						}
					}
					this.chlLaunchArma.ItemCheck += this.chlLaunchArma_ItemCheck;
				}
			}
			ArmaIsRunning(this.m_ResourceManager);
			// The combo's placeholder text, read from resources, is never saved as the default
			// server.
			if (this.cmbServers.Text != this.m_ResourceManager.GetString("cmbServers"))
			{
				Settings.Default.DefaultServer = this.cmbServers.Text;
				Settings.Default.Save();
			}
			if (!File.Exists(Settings.Default.ArmaEXEPath))
			{
				MessageBox.Show(this.m_ResourceManager.GetString("msgArmaExeNotSet"));
				// Auto-join and monitoring are switched off here too, so the next poll does not
				// show this again.
				this.chkLAuto.Checked = false;
				this.chkLAutoIfRoom.Checked = false;
				if (this.TimerRunning)
				{
					this.StartOrStopTimer();
				}
				this.MainTab.SuspendLayout();
				// The tab index chosen moves from 3 to 4 when ShowUpload is set.
				if (Settings.Default.ShowUpload)
				{
					this.MainTab.SelectedTab = this.MainTab.TabPages[4];
				}
				else
				{
					this.MainTab.SelectedTab = this.MainTab.TabPages[3];
				}
				this.MainTab.BringToFront();
				this.MainTab.ResumeLayout();
			}
			else
			{
				if (this.chkLTS.Checked)
				{
					this.LaunchTS();
				}
				if (this.chkLTIR.Checked)
				{
					this.LaunchTIR();
				}
				string arguments = "";
				// With local connect checked, the IP and port are left out even when filled in.
				if (!this.chkLConnectLocal.Checked)
				{
					if (this.txtGameServerIP.Text != "")
					{
						arguments = arguments + " -connect=" + this.txtGameServerIP.Text;
					}
					if (this.txtGameServerPort.Text != "")
					{
						arguments = arguments + " -port=" + this.txtGameServerPort.Text;
					}
				}
				if (this.txtGamePwd.Text != "" && this.chkLWithPwd.Checked)
				{
					arguments = arguments + " -password=" + this.txtGamePwd.Text;
				}
				// The extra parameters go in as typed, unquoted and unchecked.
				if (this.txtLaunchExtraParam.Text != "" && this.chkLExtraParameter.Checked)
				{
					arguments = arguments + " " + this.txtLaunchExtraParam.Text;
				}
				if (this.chkLMaxMem.Checked && this.txtLaunchMaxMem.Text != "")
				{
					arguments = arguments + " -maxmem=" + this.txtLaunchMaxMem.Text;
				}
				if (this.chkLNoSplash.Checked)
				{
					arguments += " -nosplash";
				}
				if (this.chkLWorld.Checked)
				{
					arguments += " -world=empty";
				}
				// GameModFolders is rebuilt from the checked items on every launch rather than
				// merged with older entries.
				if (this.mySelectedServer.GameModFolders == null)
				{
					this.mySelectedServer.GameModFolders = new ArrayList();
				}
				this.mySelectedServer.GameModFolders.Clear();
				// Checked items are joined in list order with a ';' after each, so "@a" and "@b"
				// give " -mod=@a;@b;". With nothing checked it stays " -mod=".
				string modArgument = " -mod=";
				if (this.chlLaunchArma.CheckedItems.Count > 0)
				{
					foreach (string folderName in this.chlLaunchArma.CheckedItems)
					{
						modArgument = modArgument + folderName + ";";
						this.mySelectedServer.AddGameModFolder(folderName);
					}
				}
				// The rebuilt folder list is saved before the launch attempt, so it is kept even
				// if the start fails.
				this.SaveServerList();
				// A non-empty ModSequence replaces the checked-item list completely, so the saved
				// order decides the -mod value.
				if (this.mySelectedServer.ModSequence != "")
				{
					modArgument = " -mod=";
					modArgument += this.mySelectedServer.ModSequence;
				}
				Process process = new Process();
				try
				{
					process.StartInfo.FileName = Settings.Default.ArmaEXEPath;
					// GetFullPath throws on an empty GameDir. That exception lands in the catch
					// below and is logged, and the game is not started.
					process.StartInfo.WorkingDirectory = Path.GetFullPath(Settings.Default.GameDir);
					process.StartInfo.Arguments = arguments + modArgument;
					// This strips the trailing separator, so " -mod=@a;@b;" becomes " -mod=@a;@b".
					// If no mods are checked and there is no sequence, the line ends in a bare "
					// -mod=".
					process.StartInfo.Arguments = process.StartInfo.Arguments.TrimEnd(';');
					process.Start();
				}
				catch (Exception ex)
				{
					DorvevanErrorClass.Print(ex, Settings.Default.LogFile);
				}
				finally
				{
					// This runs whether or not the start succeeded. Clearing both auto-join boxes
					// and stopping monitoring keeps a later poll from launching again.
					this.chkLAuto.Checked = false;
					this.chkLAutoIfRoom.Checked = false;
					if (this.TimerRunning)
					{
						this.StartOrStopTimer();
					}
					// Close releases this component's hold on the process. The started game keeps
					// running.
					process.Close();
					process = null;
				}
			}
		}

		private void LaunchTS()
		{
			string teamSpeakUrl = "teamspeak://" + this.txtTSIP.Text + ":" + this.txtTSPort.Text + "/";
			if (this.txtTSNick.Text.Trim() != "")
			{
				teamSpeakUrl = teamSpeakUrl + "?nickname=" + this.txtTSNick.Text;
			}
			// When anonymous is checked, the login name and password are left out of the URL.
			if (!this.chkTSAnonimous.Checked)
			{
				if (this.txtTSLogin.Text.Trim() != "")
				{
					teamSpeakUrl = teamSpeakUrl + "?loginname=" + this.txtTSLogin.Text;
				}
				if (this.txtTSPwd.Text.Trim() != "")
				{
					teamSpeakUrl = teamSpeakUrl + "?password=" + this.txtTSPwd.Text;
				}
			}
			if (this.txtTSChannel.Text.Trim() != "")
			{
				teamSpeakUrl = teamSpeakUrl + "?channel=" + this.txtTSChannel.Text;
			}
			if (this.txtTSChannelPwd.Text.Trim() != "")
			{
				teamSpeakUrl = teamSpeakUrl + "?channelpassword=" + this.txtTSChannelPwd.Text;
			}
			Process process = new Process();
			try
			{
				// The working directory is the folder holding the configured exe. An empty or
				// invalid path throws and is only logged.
				FileInfo fileInfo = new FileInfo(Settings.Default.TeamspeakPath);
				process.StartInfo.FileName = Settings.Default.TeamspeakPath;
				process.StartInfo.WorkingDirectory = fileInfo.DirectoryName;
				process.StartInfo.Arguments = teamSpeakUrl;
				process.Start();
			}
			catch (Exception ex)
			{
				DorvevanErrorClass.Print(ex, Settings.Default.LogFile);
			}
			finally
			{
				process.Close();
				process = null;
			}
			// The overlay is started even when the client start above failed, because that failure
			// was already caught.
			if (this.chkLTSOverlay.Checked)
			{
				this.LaunchTSOverlay();
			}
		}

		/// <summary>
		/// Starts the overlay program from its own folder with the "/auto" argument. Any failure is
		/// logged and nothing else happens.
		/// </summary>
		private void LaunchTSOverlay()
		{
			Process process = new Process();
			try
			{
				FileInfo fileInfo = new FileInfo(Settings.Default.TeamspeakOverlayPath);
				process.StartInfo.FileName = Settings.Default.TeamspeakOverlayPath;
				process.StartInfo.WorkingDirectory = fileInfo.DirectoryName;
				process.StartInfo.Arguments = " /auto";
				process.Start();
			}
			catch (Exception ex)
			{
				DorvevanErrorClass.Print(ex, Settings.Default.LogFile);
			}
			finally
			{
				process.Close();
				process = null;
			}
		}

		/// <summary>
		/// Starts the program at TIRPath from its own folder with no arguments. Failures are logged
		/// only.
		/// </summary>
		private void LaunchTIR()
		{
			Process process = new Process();
			try
			{
				FileInfo fileInfo = new FileInfo(Settings.Default.TIRPath);
				process.StartInfo.FileName = Settings.Default.TIRPath;
				process.StartInfo.WorkingDirectory = fileInfo.DirectoryName;
				process.Start();
			}
			catch (Exception ex)
			{
				DorvevanErrorClass.Print(ex, Settings.Default.LogFile);
			}
			finally
			{
				process.Close();
				process = null;
			}
		}

		private void LaunchBrowser()
		{
			try
			{
				// The shell opens LastHelpFile with its associated program, so either a file path
				// or a web address works.
				Process.Start(Settings.Default.LastHelpFile);
			}
			catch (Exception ex)
			{
				DorvevanErrorClass.Print(ex, Settings.Default.LogFile);
			}
		}

		private void btnLaunchArma_Click(object sender, EventArgs e)
		{
			this.LaunchArma();
		}

		/// <summary>
		/// Like the option handlers below, this saves at once and then reloads. Each change is
		/// stored on disk without a separate save step.
		/// </summary>
		private void chkLaunchNoSplash_CheckedChanged(object sender, EventArgs e)
		{
			Settings.Default.LaunchSplash = this.chkLNoSplash.Checked;
			Settings.Default.Save();
			Settings.Default.Reload();
		}

		private void chkLaunchMaxMem_CheckedChanged(object sender, EventArgs e)
		{
			Settings.Default.LaunchMaxMem = this.chkLMaxMem.Checked;
			// This handler and the TextChanged one below both store the flag and the value
			// together, so the two settings stay in step.
			Settings.Default.LaunchMaxMemValue = this.txtLaunchMaxMem.Text;
			Settings.Default.Save();
			Settings.Default.Reload();
		}

		/// <summary>
		/// TextChanged fires on every keystroke, so each typed character triggers a save.
		/// </summary>
		private void txtLaunchMaxMem_TextChanged(object sender, EventArgs e)
		{
			Settings.Default.LaunchMaxMem = this.chkLMaxMem.Checked;
			Settings.Default.LaunchMaxMemValue = this.txtLaunchMaxMem.Text;
			Settings.Default.Save();
			Settings.Default.Reload();
		}

		private void chkLaunchWorld_CheckedChanged(object sender, EventArgs e)
		{
			Settings.Default.LaunchWorld = this.chkLWorld.Checked;
			Settings.Default.Save();
			Settings.Default.Reload();
		}

		private void chkLaunchExtraParameter_CheckedChanged(object sender, EventArgs e)
		{
			Settings.Default.LaunchUseExtraParameter = this.chkLExtraParameter.Checked;
			Settings.Default.LaunchExtraParameter = this.txtLaunchExtraParam.Text;
			Settings.Default.Save();
			Settings.Default.Reload();
		}

		private void txtLaunchExtraParam_TextChanged(object sender, EventArgs e)
		{
			Settings.Default.LaunchUseExtraParameter = this.chkLExtraParameter.Checked;
			Settings.Default.LaunchExtraParameter = this.txtLaunchExtraParam.Text;
			Settings.Default.Save();
			Settings.Default.Reload();
		}

		private void chkEnableOpenServerHlp_CheckedChanged(object sender, EventArgs e)
		{
			Settings.Default.ViewServerHelpFile = this.chkEnableOpenServerHlp.Checked;
			Settings.Default.Save();
			Settings.Default.Reload();
		}

		private void chkAutoDownload_CheckedChanged(object sender, EventArgs e)
		{
			Settings.Default.AutoDownloadAll = this.chkAutoDownload.Checked;
			Settings.Default.Save();
			Settings.Default.Reload();
		}

		private void cmbCompression_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The combo text becomes DownloadExtension, which OpenPboInfo strips from upload file
			// names.
			Settings.Default.DownloadExtension = this.cmbCompression.Text;
			Settings.Default.Save();
			Settings.Default.Reload();
		}

		private void txtTeamSpeakPath_TextChanged(object sender, EventArgs e)
		{
			Settings.Default.TeamspeakPath = this.txtTeamSpeakPath.Text;
			Settings.Default.Save();
			Settings.Default.Reload();
		}

		private void txtTSOverlayPath_TextChanged(object sender, EventArgs e)
		{
			Settings.Default.TeamspeakOverlayPath = this.txtTSOverlayPath.Text;
			Settings.Default.Save();
			Settings.Default.Reload();
		}

		private void btnQueryGameServer_Click(object sender, EventArgs e)
		{
			this.StartGameQueryThread();
		}

		private void StartGameQueryThread()
		{
			// Each call makes a new thread and overwrites GameQueryThread. StopQueryThread can only
			// abort the latest one.
			this.GameQueryThread = new Thread(new ThreadStart(this.StartGameQuery));
			this.GameQueryThread.Start();
		}

		/// <summary>
		/// Runs on a worker thread and reads the text boxes on the UI thread. An empty or
		/// non-numeric port throws in Convert.ToInt32 and is only logged.
		/// </summary>
		private void StartGameQuery()
		{
			try
			{
				QueryArmaServer queryArmaServer = new QueryArmaServer();
				string ip = "", port = "";
				// Invoke runs the read on the UI thread and blocks this worker until both values
				// are copied.
				this.Invoke(new MethodInvoker(delegate { ip = this.txtGameServerIP.Text; port = this.txtGameServerPort.Text; }));
				queryArmaServer.IP = ip;
				queryArmaServer.port = Convert.ToInt32(port);
				// The handler is attached only for the duration of Perform, which raises the
				// finished event on this worker thread.
				queryArmaServer.MyQueryFinishedEvent += this.myQuery_MyQueryFinishedEvent;
				queryArmaServer.Perform();
				queryArmaServer.MyQueryFinishedEvent -= this.myQuery_MyQueryFinishedEvent;
			}
			catch (ThreadAbortException ex)
			{
				// An abort from StopQueryThread lands here and is not logged. The runtime still
				// ends the thread after this catch.
				ex.ToString();
			}
			catch (Exception ex)
			{
				DorvevanErrorClass.Print(ex, Settings.Default.LogFile);
			}
		}

		/// <summary>
		/// Runs on the UI thread. GameStatus remembers the last state announced, so each sound
		/// plays only when the state changes. Polls reading waiting, waiting, playing play
		/// Waiting.wav once and then Playing.wav once.
		/// </summary>
		private void QueryGameServerFinished(QueryFinishedArguments e)
		{
			this.dgvGameSpyPlayers.DataSource = e.PlayerList;
			this.txtGameSpyServerInfo.Text = e.ServerText;
			if (e.ServerText.Contains("openwaiting") && this.GameStatus != "openwaiting")
			{
				System.Media.SoundPlayer soundPlayer = new System.Media.SoundPlayer(AppDomain.CurrentDomain.BaseDirectory + "Waiting.wav");
				soundPlayer.Play();
				this.GameStatus = "openwaiting";
				if (this.chkLAuto.Checked)
				{
					// Returning here skips the room check below, so one result cannot launch
					// twice.
					this.LaunchArma();
					return;
				}
			}
			if (e.ServerText.Contains("openplaying") && this.GameStatus != "openplaying")
			{
				System.Media.SoundPlayer soundPlayer = new System.Media.SoundPlayer(AppDomain.CurrentDomain.BaseDirectory + "Playing.wav");
				soundPlayer.Play();
				this.GameStatus = "openplaying";
			}
			// Unlike the sounds, this fires on any poll with a free slot, such as 10 of 12.
			// LaunchArma clears both auto boxes, so it launches only once.
			if (this.chkLAutoIfRoom.Checked && e.CurrentPlayers < e.MaximumPlayers)
			{
				this.LaunchArma();
			}
		}

		private void myQuery_MyQueryFinishedEvent(object sender, QueryFinishedArguments e)
		{
			// The worker waits in Invoke until QueryGameServerFinished has finished on the UI
			// thread.
			this.Invoke(new MainForm.QueryServerCallBack(this.QueryGameServerFinished), e);
		}

		private void StopQueryThread()
		{
			if (this.GameQueryThread != null && this.GameQueryThread.IsAlive)
			{
				// Only the thread last stored in GameQueryThread can be aborted here.
				this.GameQueryThread.Abort();
			}
		}

		private void StartTimer()
		{
			// The TimerRunning guard keeps a second Clock from being made while one is running.
			if (!this.TimerRunning)
			{
				this.Clock = new System.Windows.Forms.Timer();
				// The interval is 30000 ms, so the server is polled every 30 seconds.
				this.Clock.Interval = 30000;
				this.Clock.Tick += this.Clock_Tick;
				this.TimerRunning = true;
				this.Clock.Start();
				// The first query starts at once instead of waiting 30 seconds for the first tick.
				this.StartGameQueryThread();
			}
		}

		private void Clock_Tick(object sender, EventArgs e)
		{
			this.StartGameQueryThread();
		}

		private void StopTimer()
		{
			if (this.TimerRunning)
			{
				this.Clock.Stop();
				// The timer is stopped before the running query is aborted.
				this.StopQueryThread();
				this.TimerRunning = false;
			}
		}

		private void btnMonitorServer_Click(object sender, EventArgs e)
		{
			this.StartOrStopTimer();
		}

		private void StartOrStopTimer()
		{
			// The button label shows the action of the next click. LaunchArma calls this only
			// while TimerRunning is true, so there it always stops monitoring.
			if (!this.TimerRunning)
			{
				this.btnMonitorServer.Text = this.m_ResourceManager.GetString("btnMonitorServerOff");
				this.StartTimer();
			}
			else
			{
				this.btnMonitorServer.Text = this.m_ResourceManager.GetString("btnMonitorServer");
				this.StopTimer();
			}
		}

		private void txtGameServerPort_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Lets digits and Backspace through. Pasted text is not filtered, so the port can
			// still be non-numeric.
			if (!char.IsDigit(e.KeyChar) && e.KeyChar != '\b')
			{
				e.Handled = true;
			}
		}

		private void txtLaunchMaxMem_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (!char.IsDigit(e.KeyChar) && e.KeyChar != '\b')
			{
				e.Handled = true;
			}
		}

		private void txtFTPPort_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Only digits pass. Unlike the two handlers above, Backspace is not exempted.
			if (!char.IsDigit(e.KeyChar))
			{
				e.Handled = true;
			}
		}

		/// <summary>
		/// Takes the current row's file name and strips the extension from it. The result replaces
		/// "#KEYWORD#" in AddonsExtraInfoURL, which is then opened. For example, "mod.pbo.zip" with
		/// extension ".zip" gives "mod.pbo". Replace strips every occurrence, not only a suffix.
		/// </summary>
		private void OpenPboInfo(bool Upload)
		{
			try
			{
				if (Upload)
				{
					if (this.dgvFilesForUpload.Rows.Count > 0)
					{
						string infoUrl = Settings.Default.AddonsExtraInfoURL;
						// For uploads the extension comes from Settings.DownloadExtension. A null
						// CurrentRow throws here and is logged.
						string keyword = this.dgvFilesForUpload.CurrentRow.Cells["UplFileName"].Value.ToString().Replace(Settings.Default.DownloadExtension, "");
						infoUrl = infoUrl.Replace("#KEYWORD#", keyword);
						Process.Start(infoUrl);
					}
				}
				else
				{
					if (this.dgvFilesForDownload.Rows.Count > 0)
					{
						string infoUrl = Settings.Default.AddonsExtraInfoURL;
						// For downloads the extension comes from ServerCompression.Mode.
						string keyword = this.dgvFilesForDownload.CurrentRow.Cells["FileName"].Value.ToString().Replace(ServerCompression.Mode, "");
						infoUrl = infoUrl.Replace("#KEYWORD#", keyword);
						Process.Start(infoUrl);
					}
				}
			}
			catch (Exception ex)
			{
				DorvevanErrorClass.Print(ex, Settings.Default.LogFile);
			}
		}

		private void dgvFilesForDownload_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			this.OpenPboInfo(false);
		}

		private void dgvFilesForUpload_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			this.OpenPboInfo(true);
		}

		private void MainForm_Resize(object sender, EventArgs e)
		{
			// Minimising hides the window and shows the tray icon. RestoreToWindow reverses both.
			if (base.WindowState == FormWindowState.Minimized)
			{
				base.Visible = false;
				this.TrayIcon.Visible = true;
			}
		}

		private void RestoreToWindow()
		{
			base.Show();
			base.WindowState = FormWindowState.Normal;
			this.TrayIcon.Visible = false;
		}

		private void TrayIconRestore_Click(object sender, EventArgs e)
		{
			this.RestoreToWindow();
		}

		private void TrayIconClose_Click(object sender, EventArgs e)
		{
			base.Close();
		}

		private void TrayIcon_DoubleClick(object sender, EventArgs e)
		{
			this.RestoreToWindow();
		}

		private void btnSelectAll_Click(object sender, EventArgs e)
		{
			if (this.dgvFilesForDownload.Rows.Count == 0)
			{
				return;
			}
			// The button label doubles as the toggle state, so this works only while the label
			// matches one of the two resource strings.
			if (this.btnSelectAll.Text == this.m_ResourceManager.GetString("btnSelectAll"))
			{
				foreach (DataGridViewRow row in this.dgvFilesForDownload.Rows)
				{
					row.Cells["Download"].Value = true;
				}
				this.btnSelectAll.Text = this.m_ResourceManager.GetString("btnSelectAllOff");
			}
			else
			{
				foreach (DataGridViewRow row in this.dgvFilesForDownload.Rows)
				{
					row.Cells["Download"].Value = false;
				}
				this.btnSelectAll.Text = this.m_ResourceManager.GetString("btnSelectAll");
			}
		}

		private void MenuItemApplicationFolder_Click(object sender, EventArgs e)
		{
			MessageBox.Show(AppDomain.CurrentDomain.BaseDirectory);
		}

		private void MenuItemUpdate_Click(object sender, EventArgs e)
		{
			new DorvevanCheckUpdateWrapper(this.m_ResourceManager);
		}

		private void txtArmaDir_TextChanged(object sender, EventArgs e)
		{
			Settings.Default.GameDir = this.txtArmaDir.Text;
			Settings.Default.Save();
			Settings.Default.Reload();
		}

		private void txtArmaEXEPath_TextChanged(object sender, EventArgs e)
		{
			Settings.Default.ArmaEXEPath = this.txtArmaEXEPath.Text;
			Settings.Default.Save();
			Settings.Default.Reload();
		}

		private void txtTIRPath_TextChanged(object sender, EventArgs e)
		{
			Settings.Default.TIRPath = this.txtTIRPath.Text;
			Settings.Default.Save();
			Settings.Default.Reload();
		}

		private void txtAddonsExtraInfoURL_TextChanged(object sender, EventArgs e)
		{
			Settings.Default.AddonsExtraInfoURL = this.txtAddonsExtraInfoURL.Text;
			Settings.Default.Save();
			Settings.Default.Reload();
		}

		private void chkUseCache_CheckedChanged(object sender, EventArgs e)
		{
			Settings.Default.UseCache = this.chkUseCache.Checked;
			Settings.Default.Save();
			Settings.Default.Reload();
		}

		private void chkUseCacheAutoRefresh_CheckedChanged(object sender, EventArgs e)
		{
			Settings.Default.UseAutoRefreshCache = this.chkUseCacheAutoRefresh.Checked;
			Settings.Default.Save();
			Settings.Default.Reload();
		}

		private void numCacheKeepDays_ValueChanged(object sender, EventArgs e)
		{
			// The decimal Value is stored as it is, with no rounding.
			Settings.Default.CacheKeepDays = this.numCacheKeepDays.Value;
			Settings.Default.Save();
			Settings.Default.Reload();
		}

		private void chkTryLocalCopy_CheckedChanged(object sender, EventArgs e)
		{
			Settings.Default.TryLocalCopy = this.chkTryLocalCopy.Checked;
			Settings.Default.Save();
			Settings.Default.Reload();
		}

		private void chkUseQuickAutoRefreshCache_CheckedChanged(object sender, EventArgs e)
		{
			Settings.Default.UseQuickAutoRefreshCache = this.chkUseQuickAutoRefreshCache.Checked;
			Settings.Default.Save();
			Settings.Default.Reload();
		}

		private void btnSyncDelete_Click(object sender, EventArgs e)
		{
			// Controls are disabled while the deletion runs synchronously on the UI thread. They
			// are re-enabled afterwards.
			this.SwitchButtons(false);
			DorvevanFileDeleter dorvevanFileDeleter = new DorvevanFileDeleter();
			dorvevanFileDeleter.ModDir = this.txtDirectory.Text;
			dorvevanFileDeleter.FilesToDelete = (DataTable)this.dgvFilesForDownload.DataSource;
			dorvevanFileDeleter.DeleteFiles();
			this.SwitchButtons(true);
			// Clicking the check button rebuilds the download list after the deletion.
			this.btnCheckFiles.PerformClick();
		}

		private void btnAddServer_Click(object sender, EventArgs e)
		{
			// Shows the server tab and clears the fields for a new entry. Both port boxes get
			// default values.
			this.MainTab.SuspendLayout();
			this.MainTab.SelectedTab = this.tabServers;
			this.MainTab.BringToFront();
			this.MainTab.ResumeLayout();
			this.txtServerName.Text = "";
			this.txtServerURL.Text = "";
			this.txtTSIP.Text = "";
			this.txtTSLogin.Text = "";
			this.txtTSNick.Text = "";
			this.txtTSPort.Text = "8767";
			this.txtTSPwd.Text = "";
			this.txtGamePwd.Text = "";
			this.txtGameServerIP.Text = "";
			this.txtGameServerPort.Text = "2302";
			this.chkTSAnonimous.Checked = false;
			this.txtServerName.Focus();
		}

		private void txtGenModPWD_TextChanged(object sender, EventArgs e)
		{
			// This is recomputed on every keystroke. The output is ":pwd:" followed by CalcMD5's
			// result for the typed text.
			this.txtOutputModPWD.Text = ":pwd:" + CalcMD5.GetMd5SumFromString(this.txtGenModPWD.Text);
		}

		/// <summary>
		/// Enables or disables the controls that start server or file work. While they are
		/// disabled, the status item shows the waiting text.
		/// </summary>
		private void SwitchButtons(bool Enabled)
		{
			this.btnBrowse1.Enabled = Enabled;
			this.btnBrowse2.Enabled = Enabled;
			this.btnCheckFiles.Enabled = Enabled;
			this.btnCheckUploadFiles.Enabled = Enabled;
			this.btnDownloadAllMods.Enabled = Enabled;
			this.btnDownloadCheckedFiles.Enabled = Enabled;
			this.btnLaunchArma.Enabled = Enabled;
			this.btnMd5Zip.Enabled = Enabled;
			this.btnSelectAll.Enabled = Enabled;
			this.btnSyncDelete.Enabled = Enabled;
			this.btnZipFiles.Enabled = Enabled;
			this.btnSaveServer.Enabled = Enabled;
			this.btnRemoveServer.Enabled = Enabled;
			this.btnLoadServerList.Enabled = Enabled;
			this.btnExportServerList.Enabled = Enabled;
			this.btnAddServer.Enabled = Enabled;
			this.cmbServers.Enabled = Enabled;
			this.txtAddonURL.Enabled = Enabled;
			this.txtArmaDir.Enabled = Enabled;
			this.txtDirectory.Enabled = Enabled;
			this.txtLocalFolder.Enabled = Enabled;
			this.txtServerURL.Enabled = Enabled;
			this.txtServerName.Enabled = Enabled;
			if (Enabled)
			{
				this.btnStatusToolStripMenuItem.Text = "";
				return;
			}
			this.btnStatusToolStripMenuItem.Text = "...Please be patient, contacting server...";
		}

		private void chlLaunchArma_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			// ItemCheck fires before the check state changes, so CheckedItems still holds the old
			// state. The item acted on is SelectedIndex, not e.Index.
			string modEntry = this.chlLaunchArma.Items[this.chlLaunchArma.SelectedIndex].ToString() + ";";
			// If the item is still counted as checked, it is being unchecked, so it is removed
			// from the sequence. Otherwise it is added.
			if (this.chlLaunchArma.CheckedItems.Contains(this.chlLaunchArma.Items[this.chlLaunchArma.SelectedIndex]))
			{
				this.ModifyModSequence(modEntry, false);
				return;
			}
			this.ModifyModSequence(modEntry, true);
		}

		private void ModifyModSequence(string Mod, bool Add)
		{
			string sequence = this.txtModSequence.Text;
			// Entries are added and removed as "name;", so the last one must end in ';' too. A
			// server's order may be written without it.
			if (sequence != "" && !sequence.EndsWith(";"))
			{
				sequence += ";";
			}
			if (Add)
			{
				if (!sequence.Contains(Mod))
				{
					sequence += Mod;
				}
				else
				{
					sequence = sequence.Replace(Mod, "");
					sequence += Mod;
				}
			}
			else
			{
				sequence = sequence.Replace(Mod, "");
			}
			this.txtModSequence.Text = sequence;
			this.mySelectedServer.ModSequence = sequence;
			// Every change is written through SaveServerList, so each toggle is saved at once.
			this.SaveServerList();
		}

		private void dgvFilesForDownload_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
		{
			// Rows are coloured by their Status text. A value other than the four handled keeps
			// its current style.
			string status = this.dgvFilesForDownload.Rows[e.RowIndex].Cells["Status"].Value.ToString();
			if (status == "ok")
			{
				this.dgvFilesForDownload.Rows[e.RowIndex].DefaultCellStyle = this.StyleOk;
				return;
			}
			if (status == "new local")
			{
				this.dgvFilesForDownload.Rows[e.RowIndex].DefaultCellStyle = this.StyleNewLocal;
				return;
			}
			// "new" and "changed" share one style. The single '|' evaluates both comparisons.
			if (status == "new" | status == "changed")
			{
				this.dgvFilesForDownload.Rows[e.RowIndex].DefaultCellStyle = this.StyleNew;
			}
		}
	}
}
