using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using CytaTro.Server.DraroTec;
using DraroTecServer;
using Xunit;

// The licence map of BradeVanService is process-wide; tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CytaTro.Tests
{
    /// <summary>
    /// Starts the server stand-in on 127.0.0.1 and a free port, with a licence hash of its own.
    /// </summary>
    internal sealed class StandIn : IDisposable
    {
        public readonly int Port = FreePort();
        public readonly string LicenseHash;
        private readonly DraroTecServerStandIn server;

        public StandIn(string serverVersion = "2.0.0.0", string licenseHash = null)
        {
            LicenseHash = licenseHash ?? Guid.NewGuid().ToString("N");
            server = new DraroTecServerStandIn(Port, serverVersion, LicenseHash);
            server.Start();
        }

        public static int FreePort()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        public void Dispose()
        {
            server.Dispose();
        }

        /// <summary>
        /// Runs the call and returns the arguments of the first ResponseRetrieved it raises.
        /// </summary>
        public static DraroTecEventArgs Await(ManagementConnectionHelper helper, Action call)
        {
            DraroTecEventArgs received = null;
            ManualResetEventSlim done = new ManualResetEventSlim();
            EventHandler<DraroTecEventArgs> handler = (sender, e) => { received = e; done.Set(); };
            helper.ResponseRetrieved += handler;
            call();
            Assert.True(done.Wait(TimeSpan.FromSeconds(30)), "no response");
            helper.ResponseRetrieved -= handler;
            return received;
        }
    }
}
