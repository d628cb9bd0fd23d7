using System;
using System.Collections.Generic;
using CytaTro.Server.DraroTec;
using CytaTro.Server.DraroTec.Helper;
using RoyalDocumentLibrary;
using Xunit;

namespace CytaTro.Tests
{
    public class FilterAndNetworkTests
    {
        /// <summary>
        /// Time range mode that adds no TimeCreated clause; mode 0 (relative) and mode 1 (specific
        /// dates) are exercised below.
        /// </summary>
        private const int NoTimeRange = 2;

        /// <summary>
        /// Each test names only what it changes; the defaults give no log, level 0, EventID mode 0
        /// with ID 0 and no time range.
        /// </summary>
        private static string Generate(string log = null, int level = 0, int idMode = 0, int id1 = 0, int id2 = 0, int timeMode = NoTimeRange, int unit = 0, int value = 0,
            bool fromEnabled = false, DateTime from = default(DateTime), bool toEnabled = false, DateTime to = default(DateTime), string advanced = null)
        {
            return WindowsEventsFilterStringGenerator.GenerateFilterString(log, level, idMode, id1, id2, timeMode, unit, value, fromEnabled, from, toEnabled, to, advanced);
        }

        [Fact]
        public void LogLevelAndIdsAreJoinedWithAnd()
        {
            // Clauses are joined with " and ", in the order log, level, ID, time, advanced; in
            // mode 0 the ID is a plain EventID test.
            Assert.Equal("log='Application/Admin' and level=2 and EventID=4624", Generate("Application/Admin", 2, 0, 4624));
            // A log without a slash adds nothing; ID mode 1 writes id1 as Qualifiers and id2 as
            // the EventID element.
            Assert.Equal("level=5 and <EventID Qualifiers=16384>7036</EventID>", Generate("NoSlash", 5, 1, 16384, 7036));
            // Level 9 adds nothing, and neither does mode 1 with id2 0, so every clause can drop
            // out and leave an empty string.
            Assert.Equal("", Generate(level: 9, idMode: 1, id1: 1));
        }

        [Fact]
        public void TimeRangesAndAdvancedFilter()
        {
            // Relative mode with unit 2 and value 5 means five minutes back, so the start time
            // must fall between two clock reads made before and after the call.
            DateTime before = DateTime.UtcNow.AddMinutes(-5);
            string relative = Generate(level: 1, timeMode: 0, unit: 2, value: 5);
            DateTime after = DateTime.UtcNow.AddMinutes(-5);
            // The comparison operators come out entity-escaped, as &gt; and &lt;.
            string prefix = "level=1 and TimeCreated[@SystemTime&gt;='";
            Assert.StartsWith(prefix, relative);
            // Cuts the prefix and the closing "']" (two characters); RoundtripKind keeps the UTC
            // kind for the range check.
            DateTime since = DateTime.Parse(relative.Substring(prefix.Length, relative.Length - prefix.Length - 2), null, System.Globalization.DateTimeStyles.RoundtripKind);
            Assert.InRange(since, before, after);

            DateTime from = new DateTime(2026, 1, 2, 3, 4, 5), to = from.AddHours(1);
            // Specific dates are read as local time, shifted to UTC by the local offset and
            // written in "o" format; "from" uses >= and "to" uses <=.
            Assert.Equal("TimeCreated[@SystemTime&gt;='" + (from - TimeZoneInfo.Local.GetUtcOffset(from)).ToString("o") + "'] and TimeCreated[@SystemTime&lt;='" + (to - TimeZoneInfo.Local.GetUtcOffset(to)).ToString("o") + "']",
                Generate(timeMode: 1, fromEnabled: true, from: from, toEnabled: true, to: to));

            // An advanced filter is wrapped as *[System[...]] unless it already starts with "*",
            // as on the next line.
            Assert.Equal("EventID=1 and *[System[Level=2]]", Generate(id1: 1, advanced: "Level=2"));
            Assert.Equal("*[System/Level = 2]", Generate(advanced: "*[System/Level = 2]"));
        }

        [Fact]
        public void BadRelativeUnitThrowsRoyalException()
        {
            // Only some relative units are accepted; unit 3 must raise RoyalException.
            Assert.Throws<RoyalException>(() => Generate(timeMode: 0, unit: 3, value: 1));
        }

        [Fact]
        public void ConnectionOverloadGivesTheSameString()
        {
            RoyalWindowsEventsConnection connection = new RoyalWindowsEventsConnection
            {
                Log = "System/Operational", FilterLevel = 3, FilterIDMode = 0, FilterID1 = 41, FilterTimeRangeMode = 1,
                FilterTimeRangeSpecificDateTimeFromEnabled = true, FilterTimeRangeSpecificDateTimeFrom = new DateTime(2026, 5, 1), FilterAdvancedFilter = "Task=1"
            };

            // The connection's unset properties have to map to these same defaults: id2 0, unit
            // and value 0, "to" disabled.
            Assert.Equal(Generate("System/Operational", 3, 0, 41, 0, 1, 0, 0, true, new DateTime(2026, 5, 1), false, default(DateTime), "Task=1"),
                WindowsEventsFilterStringGenerator.GenerateFilterString(connection));
        }

        [Fact]
        public void NetworkHelperRecognisesIPv6AndLocalHosts()
        {
            Assert.True(NetworkHelper.IsIPV6("::1"));
            Assert.False(NetworkHelper.IsIPV6("127.0.0.1"));
            // An unparsable string gives false rather than an exception.
            Assert.False(NetworkHelper.IsIPV6("not-an-address"));

            List<string> loopback = new List<string> { "127.0.0.1", "::1" };
            Assert.True(NetworkHelper.DestinationIsLocalhost(loopback, "::1"));
            Assert.False(NetworkHelper.DestinationIsLocalhost(loopback, "remote.invalid"));
        }

        [Fact]
        public void OlderContractVersionIsThePreviousOne()
        {
            Assert.True(ManagementConnectionHelper.IsOlderContractVersion(new DraroTecResponse { ContractVersion = DraroTecResponse.PreviousContractVersion }));
            Assert.False(ManagementConnectionHelper.IsOlderContractVersion(new DraroTecResponse { ContractVersion = DraroTecRequest.AssemblyContractVersion }));
            // Only the exact previous contract version counts as older; 0 does not.
            Assert.False(ManagementConnectionHelper.IsOlderContractVersion(new DraroTecResponse { ContractVersion = 0 }));
        }

        [Fact]
        public void ResponseMessageTakesDetailsFromTheServerErrorInfo()
        {
            DraroTecRequest request = new DraroTecRequest { GatewayHostname = "remote.invalid" };
            DraroTecResponse failed = new DraroTecResponse { ResponseState = ResponseStates.State_ConnectionError, ResponseErrorInfo = new SerializableException("host down") };
            DraroTecResponse other = new DraroTecResponse { ResponseState = ResponseStates.State_LicensingError, ResponseErrorText = "in use", ResponseErrorInfo = new SerializableException("x") };
            string caption, details, help;

            ManagementConnectionHelper.CreateResponseMessage(new DraroTecEventArgs(request, failed), out caption, out details, out help);
            // For a connection error the details are just the error info's message.
            Assert.Equal("host down", details);

            ManagementConnectionHelper.CreateResponseMessage(new DraroTecEventArgs(request, other), out caption, out details, out help);
            // For other states the error text is followed directly by the error info's type name,
            // with no separator and without its message "x".
            Assert.Equal("in use" + typeof(Exception).FullName, details);
        }
    }
}
