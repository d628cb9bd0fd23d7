using System;
using System.Linq;
using System.Threading;
using CytaTro.Server.DraroTec;
using CytaTro.UpdateHandling;
using CytaTro.Utils;
using RoyalDocumentLibrary;
using Xunit;

namespace CytaTro.Tests
{
    public class ConnectionTests
    {
        private static ManagementConnectionHelper Helper(string hosts, int port, UpdateManager updates = null, CredentialInfo credentials = null)
        {
            // Hosts may be a ';'-separated list, and the failover test depends on that. The
            // protocol is set to Http on every helper here.
            return new ManagementConnectionHelper("Module.Echo", credentials, updates) { EndpointHost = hosts, EndpointPort = port, EndpointProtocol = BradeVanServiceHostingProtocol.Http };
        }

        private static SerializableDictionary<string, string> Arguments()
        {
            // The quotes in the second value check that it survives the trip through request and
            // response XML unchanged.
            return new SerializableDictionary<string, string> { { "first", "1" }, { "second", "say \"two\"" } };
        }

        private static string[] Rows(DraroTecResponse response)
        {
            // Rows keep table order, each written as Name=Value.
            return SharedUtils.GetMergedResultRUDataTables(response).Rows.Select(row => row["Name"] + "=" + row["Value"]).ToArray();
        }

        [Fact]
        public void RemoteCommandReturnsTheServerRowsAndVersion()
        {
            using (StandIn server = new StandIn("2.5.0.0"))
            {
                ManagementConnectionHelper helper = Helper("127.0.0.1", server.Port, credentials: new CredentialInfo { UserName = "ops", Password = "pw" });
                int sent = 0;
                helper.RequestSent += (sender, e) => Interlocked.Increment(ref sent);

                // trackRunningServerCall: true leaves one open call counted until
                // TrackServerResponse is called.
                DraroTecEventArgs answer = StandIn.Await(helper, () => helper.Execute("Echo", Arguments(), trackRunningServerCall: true));

                Assert.Equal(1, sent);
                // The credentials are sent, but never as the plain values given. The request holds
                // non-empty values that differ from "ops" and "pw".
                Assert.NotEqual("ops", answer.Request.DestinationUsername);
                Assert.NotEqual("pw", answer.Request.DestinationPassword);
                Assert.False(string.IsNullOrEmpty(answer.Request.DestinationUsername) || string.IsNullOrEmpty(answer.Request.DestinationPassword));
                Assert.Equal(ResponseStates.State_Success, answer.Response.ResponseState);
                Assert.Equal(answer.Request.RequestID, answer.Response.RequestID);
                Assert.Equal("2.5.0.0", answer.Response.ServerVersion);
                Assert.Equal(new[] { "first=1", "second=say \"two\"" }, Rows(answer.Response));
                // The open call is still counted after the response arrives. Only
                // TrackServerResponse clears it.
                Assert.Equal(1, helper.GetOpenCalls());
                Assert.True(helper.AreServerCallsRunning());
                helper.TrackServerResponse();
                Assert.False(helper.AreServerCallsRunning());
            }
        }

        [Fact]
        public void FailoverMovesToTheNextHost()
        {
            using (StandIn server = new StandIn())
            {
                ManagementConnectionHelper helper = Helper("127.0.0.2;127.0.0.1", server.Port);
                int failovers = 0;
                helper.FailoverTriggered += (sender, e) => Interlocked.Increment(ref failovers);

                DraroTecEventArgs answer = StandIn.Await(helper, () => helper.Execute("Echo", Arguments()));

                Assert.Equal(1, failovers);
                Assert.Equal(ResponseStates.State_Success, answer.Response.ResponseState);
                Assert.Equal("127.0.0.1", answer.Request.GatewayHostname);
                Assert.Equal(2, Rows(answer.Response).Length);

                // With only the dead host, the answer must be a connection error, not a failed
                // parse of an empty response.
                ManagementConnectionHelper deadOnly = Helper("127.0.0.2", server.Port);
                DraroTecEventArgs failed = StandIn.Await(deadOnly, () => deadOnly.Execute("Echo"));
                Assert.Equal(ResponseStates.State_ConnectionError, failed.Response.ResponseState);
                Assert.DoesNotContain(DraroTecConst.ResponseParseFailedText, failed.Response.ResponseContent);
            }
        }

        [Fact]
        public void LocalExecutionIsAnsweredByTheHandler()
        {
            ManagementConnectionHelper helper = new ManagementConnectionHelper("Module.Local", null);
            helper.ExecuteLocally += (sender, e) =>
            {
                ResponseBuilder builder = new ResponseBuilder();
                builder.AddResultTableColumn("Name", "Name", typeof(string));
                builder.AddResultTableColumn("Value", "Value", typeof(string));
                builder.AddResultTableRow("command", e.Request.RequestCommand);
                DraroTecResponse local = new DraroTecResponse(e.Request.RequestID);
                local.ServiceResponses.Add(new DraroTecSingleResponse(e.Request.RequestID) { ResponseData = builder.GetResponseData() });
                e.LocalExecutionResult = local.ToXml();
            };

            DraroTecEventArgs answer = StandIn.Await(helper, () => helper.Execute("Inventory", executeLocally: true));

            Assert.True(answer.Request.LocalExecution);
            Assert.Equal(ResponseStates.State_Success, answer.Response.ResponseState);
            Assert.Equal(new[] { "command=Inventory" }, Rows(answer.Response));
            ManagementConnectionHelper unhandled = new ManagementConnectionHelper("Module.Local", null);
            // Without an ExecuteLocally handler, a local execute throws instead of raising
            // ResponseRetrieved.
            Assert.Throws<InvalidOperationException>(() => unhandled.Execute("Inventory", executeLocally: true));
        }

        [Fact]
        public void ConnectionEndpointIsTakenFromTheDocument()
        {
            using (StandIn server = new StandIn())
            {
                RoyalManagementEndpoint endpoint = new RoyalManagementEndpoint { Host = "127.0.0.1", Port = server.Port, Protocol = (int)BradeVanServiceHostingProtocol.Http };
                RoyalDocumentLibrary.RoyalDocument document = new RoyalDocumentLibrary.RoyalDocument();
                document.ManagementEndpoints.Add(endpoint);
                // The gateway comes from the document endpoint with ManagementEndpointID. The
                // connection's Host becomes the destination instead.
                ManagementConnectionHelper helper = new ManagementConnectionHelper("Module.Echo", new RoyalConnection { ManagementEndpointID = endpoint.ID, Host = "target.invalid", RoyalDocument = document }, null);

                DraroTecEventArgs answer = StandIn.Await(helper, () => helper.Execute("Echo", Arguments()));

                Assert.Equal(ResponseStates.State_Success, answer.Response.ResponseState);
                Assert.Equal(server.Port, answer.Request.GatewayPort);
                Assert.Equal("target.invalid", answer.Request.DestinationHostnames);
                Assert.Equal(endpoint.ID.ToString(), answer.Request.HostingConfiguration.DraroTecObjectID);

                // An endpoint id that is not in the document throws on Execute.
                ManagementConnectionHelper unknown = new ManagementConnectionHelper("Module.Echo", new RoyalConnection { ManagementEndpointID = Guid.NewGuid(), RoyalDocument = document }, null);
                Assert.Throws<InvalidOperationException>(() => unknown.Execute("Echo"));
            }
        }

        /// <summary>
        /// This sends straight through BradeVanService. ClientIP lets each call pose as a different
        /// client of the same server.
        /// </summary>
        private static DraroTecResponse Send(int port, string clientId)
        {
            DraroTecResponse received = null;
            ManualResetEventSlim done = new ManualResetEventSlim();
            BradeVanService service = new BradeVanService(new DraroTecHostingConfig());
            service.ResponseRetrieved += (sender, e) => { received = e.Response; done.Set(); };
            service.SendRequest(new DraroTecRequest { GatewayHostname = "127.0.0.1", GatewayPort = port, ClientIP = clientId, RequestCommand = "Echo" });
            Assert.True(done.Wait(TimeSpan.FromSeconds(30)), "no response");
            return received;
        }

        [Fact]
        public void LicenceInUseByAnotherClientIsRefused()
        {
            using (StandIn server = new StandIn())
            {
                // The first client takes the licence, so a second client id is refused with the
                // licence-in-use error.
                DraroTecResponse first = Send(server.Port, "client-a");
                DraroTecResponse second = Send(server.Port, "client-b");

                Assert.Equal(ResponseStates.State_Success, first.ResponseState);
                Assert.Equal(server.LicenseHash, first.LicenseInformation.LicenseHashes);
                Assert.Equal(ResponseStates.State_LicensingError, second.ResponseState);
                Assert.Equal(DraroTecConst.LicenseInUseMessage, second.ResponseErrorText);
                // Both exempt client ids are accepted even while the licence is held.
                Assert.Equal(ResponseStates.State_Success, Send(server.Port, DraroTecConst.ExemptClientId).ResponseState);
                Assert.Equal(ResponseStates.State_Success, Send(server.Port, DraroTecConst.ExemptClientIdAlternate).ResponseState);
            }
            // A server with the empty licence hash does not tie the licence to a client, so two
            // different clients both succeed.
            using (StandIn unlicensed = new StandIn(licenseHash: DraroTecConst.EmptyLicenseHash))
            {
                Assert.Equal(ResponseStates.State_Success, Send(unlicensed.Port, "client-c").ResponseState);
                Assert.Equal(ResponseStates.State_Success, Send(unlicensed.Port, "client-d").ResponseState);
            }
        }

        [Fact]
        public void NewerVersionInfoIsOfferedOncePerServer()
        {
            // Version 3.0 is newer than the server's 2.0.0.0. Two calls to the same server must
            // raise UpdateAvailable only once.
            UpdateManager updates = new UpdateManager { VersionInfo = VersionInfoTests.Version(3, 0) };
            int offers = 0;
            updates.UpdateAvailable += (sender, e) => { Interlocked.Increment(ref offers); Assert.Same(updates.VersionInfo, e.VersionInfo); };
            using (StandIn server = new StandIn("2.0.0.0"))
            {
                ManagementConnectionHelper helper = Helper("127.0.0.1", server.Port, updates);

                StandIn.Await(helper, () => helper.Execute("Echo"));
                StandIn.Await(helper, () => helper.Execute("Echo"));
            }
            Assert.Equal(1, offers);
        }
    }
}
