using System;
using CytaTro.Server.DraroTec;
using CytaTro.Utils;
using Xunit;

namespace CytaTro.Tests
{
    public class RequestResponseTests
    {
        /// <summary>
        /// One row in a two-column result table; false keeps Count out of the visible columns (see
        /// SharedUtilsTests).
        /// </summary>
        internal static RUDataSet BuildDataSet(string name, int count)
        {
            ResponseBuilder builder = new ResponseBuilder();
            builder.AddResultTableColumn("Name", "Name", typeof(string));
            builder.AddResultTableColumn("Count", "Count", typeof(int), false);
            builder.AddResultTableRow(name, count);
            return builder.GetResponseData();
        }

        [Fact]
        public void RequestXmlRoundTripKeepsCommandArgumentsAndHosts()
        {
            DraroTecRequest request = new DraroTecRequest { RequestCommand = "List", GatewayHostname = "gw", GatewayPort = 8080, DestinationHostnames = "a;b" };
            // A value that needs XML escaping has to survive the round trip.
            request.RequestArguments["Filter"] = "x<y";

            DraroTecRequest read = DraroTecRequest.FromXml(SharedUtils.RemovePreamble(request.ToXml()));

            // The round trip keeps the RequestID, unlike Clone below.
            Assert.Equal(request.RequestID, read.RequestID);
            Assert.Equal("List", read.RequestCommand);
            Assert.Equal("x<y", read.RequestArguments["Filter"]);
            Assert.Equal("gw", read.GatewayHostname);
            Assert.Equal(8080, read.GatewayPort);
            Assert.Equal("a;b", read.DestinationHostnames);
        }

        [Fact]
        public void CloneGetsNewIdAndItsOwnArguments()
        {
            DraroTecRequest original = new DraroTecRequest { RequestCommand = "Run" };
            DraroTecRequest clone = DraroTecRequest.Clone(original);

            clone.RequestArguments["added"] = "1";

            // Clone issues a new ID and its own argument dictionary, so the clone's additions
            // never reach the original.
            Assert.NotEqual(original.RequestID, clone.RequestID);
            Assert.Equal("Run", clone.RequestCommand);
            Assert.False(original.RequestArguments.ContainsKey("added"));
        }

        [Fact]
        public void ToStringListsModuleCommandUserAndEachArgument()
        {
            DraroTecRequest request = new DraroTecRequest { ManagementModuleID = "mod", RequestCommand = "cmd", RequestUsername = "user" };
            request.RequestArguments["a"] = "1";
            request.RequestArguments["b"] = new string('z', 60);

            string text = request.ToString();

            Assert.Contains("Module=[mod]", text);
            Assert.Contains("Request=[cmd]", text);
            Assert.Contains("Request User=[user]", text);
            // Each argument is shown as name=[[value]]; the 60-character value is cut to its first
            // 50 and the text ends with ", ...".
            Assert.EndsWith("a=[[1]], b=[[" + new string('z', 50) + "]], ...", text);
        }

        [Fact]
        public void ResponseXmlRoundTripKeepsTheDataSet()
        {
            DraroTecResponse response = new DraroTecResponse(Guid.NewGuid()) { ServerVersion = "1.2.3.4", ResponseState = ResponseStates.State_ModuleError };
            DraroTecSingleResponse single = new DraroTecSingleResponse(response.RequestID) { ResponseData = BuildDataSet("alpha", 7) };
            single.ResponseWarningsList.Add("careful");
            response.ServiceResponses.Add(single);

            DraroTecResponse read = DraroTecResponse.FromXml(SharedUtils.RemovePreamble(response.ToXml()));

            Assert.Equal(response.RequestID, read.RequestID);
            // A non-default state shows that FromXml reads the state back rather than resetting
            // it.
            Assert.Equal(ResponseStates.State_ModuleError, read.ResponseState);
            Assert.Equal("1.2.3.4", read.ServerVersion);
            RUDataTable result = SharedUtils.GetResultTable(read.ServiceResponses[0].ResponseData);
            Assert.Equal("alpha", result.Rows[0]["Name"]);
            // Count comes back as int, not string, so column types survive the XML.
            Assert.Equal(7, result.Rows[0]["Count"]);
            Assert.Equal("careful", read.ServiceResponses[0].ResponseWarningsList[0]);
        }

        [Fact]
        public void SingleResponseFromXmlChecksTheLicensedServerVersion()
        {
            DraroTecSingleResponse single = new DraroTecSingleResponse(Guid.NewGuid()) { ResponseData = BuildDataSet("beta", 1) };
            single.LicenseInformation = new BradeVanLicenseInformation { ServerVersion = "2.1.0.0", MaxServerVersion = "2.1.0.0" };

            // Reading back succeeds when MaxServerVersion equals ServerVersion.
            DraroTecSingleResponse read = DraroTecSingleResponse.FromXml(SharedUtils.RemovePreamble(single.ToXml()));
            Assert.Equal("beta", SharedUtils.GetResultTable(read.ResponseData).Rows[0][0]);

            single.LicenseInformation.MaxServerVersion = "2.0.9.9";
            // A MaxServerVersion below the server version, or none at all, makes FromXml throw
            // DraroTecException.
            Assert.Throws<DraroTecException>(() => DraroTecSingleResponse.FromXml(SharedUtils.RemovePreamble(single.ToXml())));

            single.LicenseInformation.MaxServerVersion = null;
            Assert.Throws<DraroTecException>(() => DraroTecSingleResponse.FromXml(SharedUtils.RemovePreamble(single.ToXml())));
        }
    }
}
