using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Xml.Serialization;
using CytaTro.UpdateHandling;
using Xunit;

namespace CytaTro.Tests
{
    public class UpdateManagerTests : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly Dictionary<string, byte[]> files = new Dictionary<string, byte[]>();
        private readonly string url;
        /// <summary>
        /// A new folder per test instance; Dispose deletes it and restores TEMP, which is
        /// process-wide.
        /// </summary>
        private readonly string temp = Path.Combine(Path.GetTempPath(), "cytatro-" + Guid.NewGuid().ToString("N"));
        private readonly string oldTemp = Environment.GetEnvironmentVariable("TEMP");
        private readonly UpdateManager updates = new UpdateManager();
        private readonly List<string> raised = new List<string>();
        private readonly ManualResetEventSlim decided = new ManualResetEventSlim();
        private RoyalVersionInfo offered;

        /// <summary>
        /// Serves the files by path on 127.0.0.1 (any other path: 404, "/error": 500), with TEMP set
        /// to a new folder.
        /// </summary>
        public UpdateManagerTests()
        {
            int port = StandIn.FreePort();
            url = "http://127.0.0.1:" + port + "/";
            listener.Prefixes.Add(url);
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    HttpListenerContext context;
                    // Once Dispose closes the listener GetContext throws, which ends this thread.
                    try { context = listener.GetContext(); } catch (Exception) { return; }
                    byte[] body;
                    context.Response.StatusCode = files.TryGetValue(context.Request.Url.AbsolutePath, out body) ? 200 : context.Request.Url.AbsolutePath == "/error" ? 500 : 404;
                    // 404 and 500 answers go out with an empty body and an explicit zero length.
                    body = body ?? new byte[0];
                    context.Response.ContentLength64 = body.Length;
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                }
            }) { IsBackground = true }.Start();
            Directory.CreateDirectory(temp);
            // Downloads and installer cleanup work under TEMP, so they land in this folder.
            Environment.SetEnvironmentVariable("TEMP", temp);
            updates.VersionInfoReleaseDownloadUrl = url + "release.xml";
            updates.VersionInfoBetaDownloadUrl = url + "beta.xml";
            updates.UpdateAvailable += (sender, e) => Decide("available", e.VersionInfo);
            updates.UpdateNotAvailable += (sender, e) => Decide("not available", e.VersionInfo);
            updates.UpdateCheckFailed += (sender, e) => Decide("failed", e.VersionInfo);
        }

        public void Dispose()
        {
            listener.Close();
            Environment.SetEnvironmentVariable("TEMP", oldTemp);
            Directory.Delete(temp, true);
        }

        private void Decide(string what, RoyalVersionInfo info)
        {
            // Update events may arrive on another thread; offered is set before the event is
            // signalled so the waiting test sees it.
            lock (raised) raised.Add(what);
            offered = info;
            decided.Set();
        }

        private void Serve(string path, int major, int minor)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                new XmlSerializer(typeof(RoyalVersionInfo)).Serialize(stream, VersionInfoTests.Version(major, minor));
                files[path] = stream.ToArray();
            }
        }

        private string Check(bool includeBeta, long versionToSkip = 0, bool manual = true)
        {
            raised.Clear();
            decided.Reset();
            updates.CheckForUpdate(manual, includeBeta, versionToSkip);
            // The timeout yields "nothing" so a missing event fails the assert instead of hanging;
            // Single fails if more than one event came.
            return decided.Wait(TimeSpan.FromSeconds(30)) ? raised.Single() : "nothing";
        }

        [Fact]
        public void ReleaseCheckComparesWithTheLibrary()
        {
            Serve("/release.xml", 2, 0);
            Assert.Equal("available", Check(false));
            Assert.Equal(2000, offered.LongVersion);

            Serve("/release.xml", 0, 9);
            Assert.Equal("not available", Check(false));

            // A missing version file (404) counts as "not available", while a server error (500)
            // counts as "failed".
            files.Clear();
            Assert.Equal("not available", Check(false));

            updates.VersionInfoReleaseDownloadUrl = url + "error";
            Assert.Equal("failed", Check(false));
        }

        [Fact]
        public void NewerBetaIsOfferedUnlessSkipped()
        {
            Serve("/release.xml", 2, 0);
            Serve("/beta.xml", 2, 1);

            Assert.Equal("available", Check(true));
            Assert.Equal(2100, offered.LongVersion);
            // In an automatic check with 2100 skipped, the release version is offered instead of
            // the beta.
            Assert.Equal("available", Check(true, 2100, manual: false));
            Assert.Equal(2000, offered.LongVersion);
        }

        [Fact]
        public void DownloadLandsInTempWithProgress()
        {
            // The byte pattern repeats every 256 bytes, so a truncated or misordered copy fails
            // the comparison.
            byte[] installer = Enumerable.Range(0, 200000).Select(i => (byte)i).ToArray();
            files["/Setup.exe"] = installer;
            List<string> events = new List<string>();
            ManualResetEventSlim completed = new ManualResetEventSlim();
            updates.UpdateDownloadStarted += (sender, e) => { lock (events) events.Add("started"); };
            updates.UpdateDownloadProgress += (sender, e) => { lock (events) events.Add("progress"); };
            updates.UpdateDownloadCompleted += (sender, e) => { lock (events) events.Add("completed"); completed.Set(); };

            updates.StartUpdateDownload(new RoyalVersionInfo { DownloadURL = url + "Setup.exe" });

            Assert.True(completed.Wait(TimeSpan.FromSeconds(30)), "download not completed");
            // Started is raised on this thread, the others on the download's: only their own order holds.
            Assert.Contains("started", events);
            Assert.Contains("progress", events);
            // Only the relative order of progress and completed is checked, since started is
            // raised on a different thread.
            Assert.Equal("completed", events.Last(e => e != "started"));
            Assert.Equal(Path.Combine(temp, "Setup.exe"), updates.CurrentDownloadedFile);
            Assert.Equal(installer, File.ReadAllBytes(updates.CurrentDownloadedFile));
            // Cancelling after completion clears CurrentDownloadedFile to an empty string.
            updates.CancelUpdateDownload();
            Assert.Equal(string.Empty, updates.CurrentDownloadedFile);
        }

        [Fact]
        public void CleanupRemovesOnlyInstallers()
        {
            string[] installers = { "Royal TS Setup 7.0.exe", "RoyalDocument 4.1.exe" };
            // Kept: names without a version, with another extension, or with another prefix.
            string[] others = { "keep.exe", "Royal TS Setup notes.txt", "RoyalDocument.exe" };
            foreach (string name in installers.Concat(others))
            {
                File.WriteAllText(Path.Combine(temp, name), name);
            }

            updates.CleanupRoyalTSInstaller();
            updates.CleanupDraroTecInstaller();

            Assert.Equal(others.OrderBy(n => n), Directory.GetFiles(temp).Select(Path.GetFileName).OrderBy(n => n));
        }
    }
}
