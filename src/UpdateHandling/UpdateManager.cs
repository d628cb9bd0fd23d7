using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Threading.Tasks;

namespace CytaTro.UpdateHandling
{
	/// <summary>
	/// Class to handel all Updates and the Updateprocess for RoyalTS and DraroTec.
	/// </summary>
	public class UpdateManager
	{
		#region Variables
		
		private WebClient webClient;
		private readonly List<string> cachedServerResponse = new List<string>();
		private bool updateDialogIsOpen;
		private int downloadProgress;
		private RoyalVersionInfo versionInfo;
		private RoyalVersionInfo versionInfoBeta;
		private RoyalVersionInfo infoCurrentDownload;
		private string fileNameDownloadedFile;
		private string versionInfoReleaseDownloadUrl;
		private string versionInfoBetaDownloadUrl;
		#endregion

		#region Constructor

		/// <summary>
		/// Constructor to create <see cref="UpdateManager"/>
		/// </summary>
		public UpdateManager()
		{
			this.DownloadProgress = 0;
			this.CurrentDownloadedFile = string.Empty;
		}

		#endregion

		#region Public Events

		/// <summary>
		/// Occurs when new Version is available.
		/// </summary>
		public event EventHandler<UpdateEventArgs> UpdateAvailable = delegate { };

		/// <summary>
		/// Occurs when no new Version is available.
		/// </summary>
		public event EventHandler<UpdateEventArgs> UpdateNotAvailable = delegate { };

		/// <summary>
		/// Occurs when an HTTP Error occurs.
		/// </summary>
		public event EventHandler<UpdateEventArgs> UpdateCheckFailed = delegate { };

		/// <summary>
		/// Occurs when update Download Started.
		/// </summary>
		public event EventHandler<UpdateEventArgs> UpdateDownloadStarted = delegate { };

		/// <summary>
		/// Occurs when update Download Progress.
		/// </summary>
		public event EventHandler<UpdateEventArgs> UpdateDownloadProgress = delegate { };

		/// <summary>
		/// Occurs when update Download Completed.
		/// </summary>
		public event EventHandler<UpdateEventArgs> UpdateDownloadCompleted = delegate { };

		/// <summary>
		/// Occurs when update Download was canceled or failed.
		/// </summary>
		public event EventHandler<UpdateEventArgs> UpdateDownloadFinished = delegate { };

		#endregion

		#region Public Methods

		/// <summary>
		/// Check for Update
		/// </summary>
		/// <param name="isManualCheck">Is a Manual Check.</param>
		/// <param name="includeBetaVersion">Should the Check include Beta Version.</param>
		/// <param name="versionToSkip">The Version to Skip.</param>
		/// <param name="webProxy">The <see cref="WebProxy"/> to use while <see cref="CheckForUpdate"/>.</param>
		/// <param name="processAndCompareVersionInfo">Should the downloaded version infos be processed and compared.</param>
		public void CheckForUpdate(bool isManualCheck, bool includeBetaVersion, long versionToSkip, WebProxy webProxy = null, bool processAndCompareVersionInfo = true)
		{
			var listTasks = new List<Task>();

			// Check the release Version Info
			var checkVersionInfoReleaseTask = Task.Factory.StartNew(() =>
			{
				var versionInfo = new RoyalVersionInfo
				{
					ManualCheck = isManualCheck,
					IsBetaVersion = false,
					VersionToSkip = versionToSkip,
					WebProxyConfiguration = webProxy,
					VersionInfoDownloadUrl = this.VersionInfoReleaseDownloadUrl
				};

				this.CheckVersionInfoRelease(versionInfo);
			});

			listTasks.Add(checkVersionInfoReleaseTask);

			// Cleared before the beta task may start, so a beta result from an earlier check is
			// not compared when this check excludes beta.
			this.VersionInfoBeta = null;

			// Check the beta Version Info
			if(includeBetaVersion)
			{
				var checkVersionInfoBetaTask = Task.Factory.StartNew(() =>
				{
					var versionInfoBeta = new RoyalVersionInfo
					{
						ManualCheck = isManualCheck,
						IsBetaVersion = true,
						VersionToSkip = versionToSkip,
						WebProxyConfiguration = webProxy,
						VersionInfoDownloadUrl = this.VersionInfoBetaDownloadUrl
					};

					this.CheckVersionInfoBeta(versionInfoBeta);
				});

				listTasks.Add(checkVersionInfoBetaTask);
			}

			if(processAndCompareVersionInfo)
			{
				// Runs once all started checks have finished, even if one of them faulted. The
				// task argument is ignored, and the results are read back from VersionInfo and
				// VersionInfoBeta.
				Task.WhenAll(listTasks).ContinueWith(this.ProcessAndCompareVersionInfo);
			}
		}

		/// <summary>
		/// Check for Update
		/// </summary>
		/// <param name="serverName">The server name.</param>
		/// <param name="version">The version.</param>
		public void CheckForUpdate(string serverName, string version)
		{
			// Versioninfo is null then there is no update
			if(this.VersionInfo == null)
			{
				// Nothing is cached, so a later call after the check completes is still evaluated.
				return;
			}

			// Lowercased so the cache ignores case. A null serverName throws here.
			serverName = serverName.ToLower();

			// Return if an update check for this server is already done.
			if(this.cachedServerResponse.Contains(serverName))
			{
				return;
			}

			// Dots are stripped and the digits read as one number, so "5.1.20" becomes 5120. This
			// only compares correctly with LongVersion if both use the same digit layout. A
			// non-numeric part throws FormatException.
			var latestVersion = Convert.ToInt64(version.Replace(".", string.Empty));

			// Download version Numbers.
			var versionInfoReleaseVersion = this.VersionInfo.LongVersion;
			// 0 stands for no beta, and the null test below keeps it from being offered.
			var versionInfoBetaVersion = this.VersionInfoBeta != null ? this.VersionInfoBeta.LongVersion : 0;

			// Beta version is newest
			if(this.VersionInfoBeta != null && versionInfoBetaVersion > latestVersion)
			{
				this.cachedServerResponse.Add(serverName);
				this.UpdateAvailable?.Invoke(this, new UpdateEventArgs(this.VersionInfoBeta));

				return;
			}

			if(versionInfoReleaseVersion > latestVersion)
			{
				this.cachedServerResponse.Add(serverName);
				this.UpdateAvailable?.Invoke(this, new UpdateEventArgs(this.VersionInfo));
			}
		}

		/// <summary>
		/// Start the download of an update.
		/// </summary>
		/// <param name="downloadVersionInfo">The <see cref="RoyalVersionInfo"/> to download.</param>
		public void StartUpdateDownload(RoyalVersionInfo downloadVersionInfo)
		{
			// Cleared so the previous download's path is not reported for this one.
			this.CurrentDownloadedFile = string.Empty;

			this.CurrentDownload = downloadVersionInfo;

			this.DownloadVersionInfo();

			// Started is raised after the download call. A synchronous error therefore raises
			// UpdateDownloadFinished before this.
			this.UpdateDownloadStarted?.Invoke(this, new UpdateEventArgs(downloadVersionInfo));
		}

		/// <summary>
		/// Cancels the update download.
		/// </summary>
		public void CancelUpdateDownload()
		{
			// Cleared at once. The completion handler clears it again when it sees the cancel.
			this.CurrentDownloadedFile = string.Empty;

			// Cancel Download async.
			this.webClient?.CancelAsync();
		}

		/// <summary>
		/// Cleanups the RoyalTS installer.
		/// </summary>
		public void CleanupRoyalTSInstaller()
		{
			try
			{
				// The outer try covers a missing TEMP variable, where GetFiles throws. Each delete
				// is tried on its own so one locked file does not stop the rest.
				var installerFilesTs = Directory.GetFiles(Environment.GetEnvironmentVariable("TEMP"), "Royal TS Setup *.exe");

				foreach(var filePath in installerFilesTs)
				{
					try
					{
						File.Delete(filePath);
					}
					catch(Exception)
					{
						// Ignore
					}
				}
			}
			catch(Exception)
			{
				// Ignore
			}
		}

		/// <summary>
		/// Cleanups the DraroTec installer.
		/// </summary>
		public void CleanupDraroTecInstaller()
		{
			// Errors from GetFiles reach the caller. Only single deletes are ignored.
			var installerFilesTs = Directory.GetFiles(Environment.GetEnvironmentVariable("TEMP"), "RoyalDocument *.exe");

			foreach(var filePath in installerFilesTs)
			{
				try
				{
					File.Delete(filePath);
				}
				catch(Exception)
				{
					// Ignore
				}
			}
		}

		#endregion
		#region Private Methods

		private void CheckVersionInfoRelease(RoyalVersionInfo versionCheck)
		{
			this.VersionInfo = RoyalVersionInfo.GetOnlineVersionInfo(versionCheck);
		}

		private void CheckVersionInfoBeta(RoyalVersionInfo versionCheck)
		{
			this.VersionInfoBeta = RoyalVersionInfo.GetOnlineVersionInfo(versionCheck);
		}

		private void ProcessAndCompareVersionInfo(Task task)
		{
			this.PerformProcessUpdateInformation();
		}

		private void PerformProcessUpdateInformation()
		{
			// Error checking
			if(this.VersionInfo == null)
			{
				// With no release info, no event is raised at all.
				return;
			}

			if(this.VersionInfo.LastException != null)
			{
				// Check if it is an 404 Error, then it is probable because they changed the Name of the VersionInfo File in an Update.
				var webException = this.VersionInfo.LastException as WebException;
				// Response is null for errors with no HTTP reply, such as a failed connection.
				// Those fall through to UpdateCheckFailed.
				HttpWebResponse httpResponse = webException?.Response as HttpWebResponse;
				if(httpResponse != null && httpResponse.StatusCode == HttpStatusCode.NotFound)
				{
					this.UpdateNotAvailable?.Invoke(this, new UpdateEventArgs(this.VersionInfo));

					return;
				}

				this.UpdateCheckFailed?.Invoke(this, new UpdateEventArgs(this.VersionInfo));
				return;
			}

			bool isBetaVersionNewerThanReleaseOrStable = false;
			bool isReleaseVersionNewerThanStable = false;

			// Normalize RoyalVersionInfo's
			if(this.VersionInfoBeta != null && this.VersionInfoBeta.LastException == null)
			{
				// A skipped version is not offered; the other one still is.
				if(this.VersionInfoBeta.IsPublished && (this.VersionInfoBeta.ManualCheck || this.VersionInfoBeta.LongVersion != this.VersionInfoBeta.VersionToSkip))
				{
					isBetaVersionNewerThanReleaseOrStable = true;
				}
			}

			// A manual check offers the version even when it equals VersionToSkip. These flags
			// test only IsPublished and the skip value.
			if(this.VersionInfo.IsPublished && (this.VersionInfo.ManualCheck || this.VersionInfo.LongVersion != this.VersionInfo.VersionToSkip))
			{
				isReleaseVersionNewerThanStable = true;
			}

			// Update is available.
			if(isReleaseVersionNewerThanStable && isBetaVersionNewerThanReleaseOrStable)
			{
				// When both qualify, the higher LongVersion is offered. On a tie, release is
				// offered.
				this.UpdateAvailable?.Invoke(this, new UpdateEventArgs(this.VersionInfoBeta.LongVersion > this.VersionInfo.LongVersion ? this.VersionInfoBeta : this.VersionInfo));
				return;
			}

			if(isBetaVersionNewerThanReleaseOrStable)
			{
				this.UpdateAvailable?.Invoke(this, new UpdateEventArgs(this.VersionInfoBeta));
				return;
			}

			if(isReleaseVersionNewerThanStable)
			{
				this.UpdateAvailable?.Invoke(this, new UpdateEventArgs(this.VersionInfo));
				return;
			}

			this.UpdateNotAvailable?.Invoke(this, new UpdateEventArgs(this.VersionInfo));
		}

		private void DownloadVersionInfo()
		{
			using(this.webClient = new WebClient())
			{
				this.webClient.DownloadFileCompleted += this.OnDownloadFileCompleted;
				this.webClient.DownloadProgressChanged += this.OnDownloadProgressChanged;

				try
				{
					var downloadUri = new Uri(this.CurrentDownload.DownloadURL);
					// The file is saved in TEMP under a .tmp name and renamed on completion. For
					// example, "Setup.exe" becomes "Setup.tmp". Replace changes every ".exe" in
					// the path.
					string localFilePath = Path.Combine(Environment.GetEnvironmentVariable("TEMP"), Path.GetFileName(downloadUri.LocalPath));
					localFilePath = localFilePath.Replace(".exe", ".tmp");

					this.webClient.DownloadFileAsync(downloadUri, localFilePath);
					// During the download this holds the .tmp path. It becomes the final path only
					// after a successful move.
					this.CurrentDownloadedFile = localFilePath;
				}
				catch(Exception ex)
				{
					this.CurrentDownload.LastException = ex;
					this.UpdateDownloadFinished?.Invoke(this, new UpdateEventArgs(this.CurrentDownload));
				}
			}
		}

		private void OnDownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
		{
			this.DownloadProgress = e.ProgressPercentage;

			this.UpdateDownloadProgress?.Invoke(this, new UpdateEventArgs(this.CurrentDownload));
		}

		private void OnDownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
		{
			// The handlers are detached so a later download with a new client does not reach this
			// one's handlers.
			if(this.webClient != null)
			{
				this.webClient.DownloadFileCompleted -= this.OnDownloadFileCompleted;
				this.webClient.DownloadProgressChanged -= this.OnDownloadProgressChanged;
			}

			if(e.Cancelled)
			{
				// LastException is cleared so listeners can tell a cancel from a failure.
				this.CurrentDownload.LastException = null;
				this.CurrentDownloadedFile = string.Empty;
				this.UpdateDownloadFinished?.Invoke(this, new UpdateEventArgs(this.CurrentDownload));
				// CurrentDownload is dropped on cancel or failure but kept after success.
				this.CurrentDownload = null;
				return;
			}

			// Both paths are rebuilt from DownloadURL exactly as in DownloadVersionInfo. The two
			// derivations must stay identical or the move misses the file.
			var downloadUri = new Uri(this.CurrentDownload.DownloadURL);
			string localFilePath = Path.Combine(Environment.GetEnvironmentVariable("TEMP"), Path.GetFileName(downloadUri.LocalPath));
			string temporaryFilePath = localFilePath.Replace(".exe", ".tmp");

			try
			{
				// A failed download is not moved into place; its error goes to LastException.
				if(e.Error != null)
				{
					throw e.Error;
				}

				// File.Move throws if the target already exists, which sends this download to the
				// failure path.
				File.Move(temporaryFilePath, localFilePath);
			}
			catch(Exception ex)
			{
				this.CurrentDownload.LastException = ex;
				this.CurrentDownloadedFile = string.Empty;
				this.UpdateDownloadFinished?.Invoke(this, new UpdateEventArgs(this.CurrentDownload));
				this.CurrentDownload = null;
				return;
			}

			this.CurrentDownloadedFile = localFilePath;
			this.CurrentDownload.LastException = null;
			this.UpdateDownloadCompleted?.Invoke(this, new UpdateEventArgs(this.CurrentDownload));
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// Get or Set a value indication if an update dialog is already open.
		/// </summary>
		public bool UpdateDialogIsOpen
		{
			get
			{
				return this.updateDialogIsOpen;
			}

			set
			{
				this.updateDialogIsOpen = value;
			}
		}

		/// <summary>
		/// Get or Set the download progress.
		/// </summary>
		public int DownloadProgress
		{
			get
			{
				return this.downloadProgress;
			}

			set
			{
				this.downloadProgress = value;
			}
		}

		/// <summary>
		/// Get or Set the version info.
		/// </summary>
		public RoyalVersionInfo VersionInfo
		{
			get
			{
				return this.versionInfo;
			}

			set
			{
				this.versionInfo = value;
			}
		}

		/// <summary>
		/// Get or Set the version info for Beta.
		/// </summary>
		public RoyalVersionInfo VersionInfoBeta
		{
			get
			{
				return this.versionInfoBeta;
			}

			set
			{
				this.versionInfoBeta = value;
			}
		}

		/// <summary>
		/// Get or Set the current Download.
		/// </summary>
		public RoyalVersionInfo CurrentDownload
		{
			get
			{
				return this.infoCurrentDownload;
			}

			set
			{
				this.infoCurrentDownload = value;
			}
		}

		/// <summary>
		/// Get or Set the VersionInfo release download URI.
		/// </summary>
		public string VersionInfoReleaseDownloadUrl
		{
			get
			{
				return this.versionInfoReleaseDownloadUrl;
			}

			set
			{
				this.versionInfoReleaseDownloadUrl = value;
			}
		}

		/// <summary>
		/// Get or Set the VersionInfo beta download URI.
		/// </summary>
		public string VersionInfoBetaDownloadUrl
		{
			get
			{
				return this.versionInfoBetaDownloadUrl;
			}

			set
			{
				this.versionInfoBetaDownloadUrl = value;
			}
		}

		/// <summary>
		/// Get or Set the path of the currently downloaded file.
		/// </summary>
		public string CurrentDownloadedFile
		{
			get
			{
				return this.fileNameDownloadedFile;
			}

			set
			{
				this.fileNameDownloadedFile = value;
			}
		}

		#endregion
	}
}
