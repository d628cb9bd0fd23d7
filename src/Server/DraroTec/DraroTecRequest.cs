using System;

namespace CytaTro.Server.DraroTec
{
    /// <summary>
    /// This class represents a custom message format for
    /// messages that are sent to the Server from
    /// server-side pipe operations.
    /// </summary>
    public class DraroTecRequest
    {
        /// <summary>
        /// Represents the current contract version
        /// produced by this assembly. Requests with a lower
        /// contract version, can be upgraded to meet this version.
        /// </summary>
        public const int AssemblyContractVersion = 2;

        /// <summary>
        /// Gets/Sets a global unique ID for this request.  If not
        /// set, then a unique request ID is generated.
        /// </summary>
        public Guid RequestID
		{
			get { return _requestID; }
			set { _requestID = value; }
		} private Guid _requestID = Guid.NewGuid();

        /// <summary>
        /// Specifies the hostname for the gateway server. This is
        /// a required element that is used when launching the actual
        /// server for SSH remote endpoints.
        /// </summary>
        public string GatewayHostname
		{
			get { return _gatewayHostname; }
			set { _gatewayHostname = value; }
		} private string _gatewayHostname = string.Empty;

        /// <summary>
        /// Specifies the management port number for the gateway
        /// server.  This is a required element that is used when
        /// launching the actual server for SSH remote endpoints.
        /// </summary>
        public int GatewayPort
		{
			get { return _gatewayPort; }
			set { _gatewayPort = value; }
		} private int _gatewayPort = 0;

        /// <summary>
        /// Specifies the management username for the gateway
        /// server.  This is a required element that is used when
        /// launching the actual server for SSH remote endpoints.
        /// </summary>
        public string GatewayUsername
		{
			get { return _gatewayUsername; }
			set { _gatewayUsername = value; }
		} private string _gatewayUsername = string.Empty;

        /// <summary>
        /// Specifies the management password for the gateway
        /// server.  This is a required element that is used when
        /// launching the actual server for SSH remote endpoints.
        /// </summary>
        public string GatewayPassword
		{
			get { return _gatewayPassword; }
			set { _gatewayPassword = value; }
		} private string _gatewayPassword = string.Empty;

        /// <summary>
        /// Contains a list of host names that must participate in
        /// the request when launching a server.  If the user names
        /// or passwords are invalid, then this request will fail.
        /// </summary>
        public string DestinationHostnames
		{
			get { return _destinationHostnames; }
			set { _destinationHostnames = value; }
		} private string _destinationHostnames = string.Empty;

        /// <summary>
        /// Contains the username to use when communicating with any
        /// of the destination hostnames.  This is used for non-local
        /// launching of servers.
        /// </summary>
        public string DestinationUsername
		{
			get { return _destinationUsername; }
			set { _destinationUsername = value; }
		} private string _destinationUsername = string.Empty;

        /// <summary>
        /// Contains the password to use when communicating with any
        /// of the destination hostnames.  This is used for non-local
        /// launching of servers.
        /// </summary>
        public string DestinationPassword
		{
			get { return _destinationPassword; }
			set { _destinationPassword = value; }
		} private string _destinationPassword = string.Empty;

        /// <summary>
        /// Specifies the module ID.
        /// </summary>
        public string ManagementModuleID
		{
			get { return _managementModuleID; }
			set { _managementModuleID = value; }
		} private string _managementModuleID = string.Empty;

        /// <summary>
        /// Specifies the command to send to the server for
        /// execution.  This represents a custom command, which
        /// gets inserted into the execution routing to locate a handler.
        /// </summary>
        public string RequestCommand
		{
			get { return _requestCommand; }
			set { _requestCommand = value; }
		} private string _requestCommand = string.Empty;

        /// <summary>
        /// Represents optional scalar key/value pair parameters to the server
        /// that will be received during the request processing. Argument names
        /// represent the unique identifer of the item in the collection, and
        /// are not case sensitive.
        /// </summary>
        public SerializableDictionary<string, string> RequestArguments
		{
			get { return _requestArguments; }
			set { _requestArguments = value; }
		} private SerializableDictionary<string, string> _requestArguments = new SerializableDictionary<string, string>();

        /// <summary>
        /// Specifies how many records to retrieve from a database request, or how many
        /// results to return from a querying a collection of objects in managed scripts.
        /// </summary>
        public long RequestMaxRecords
		{
			get { return _requestMaxRecords; }
			set { _requestMaxRecords = value; }
		} private long _requestMaxRecords = 0;

        /// <summary>
        /// Specifies the number of record offsets to the first valid record
        /// collected for a query, or the number of records from the current
        /// database scrollers EOF offset. For instance, a 0 offset is the
        /// beginning of the recordset.  Offsets can also be negative values
        /// to indicate an offset from the end of the(as of yet)-undetermined
        /// recordset.
        /// </summary>
        public long RequestRecordOffset
		{
			get { return _requestRecordOffset; }
			set { _requestRecordOffset = value; }
		} private long _requestRecordOffset = 0;

        /// <summary>
        /// EndpointAction has no initializer and stays null until it is set.
        /// </summary>
        public string EndpointAction
		{
			get { return _endpointAction; }
			set { _endpointAction = value; }
		} private string _endpointAction;

        /// <summary>
        /// EndpointVerb has no initializer and stays null until it is set.
        /// </summary>
        public string EndpointVerb
		{
			get { return _endpointVerb; }
			set { _endpointVerb = value; }
		} private string _endpointVerb;

        /// <summary>
        /// Specifies that the server should emulate file system and process
        /// features for local execution using normal system namespaces, rather
        /// than specialized namespaces invoked through security evidence and
        /// permissions.
        /// </summary>
        public bool LocalExecution
		{
			get { return _localExecution; }
			set { _localExecution = value; }
		} private bool _localExecution = false;

        /// <summary>
        /// Contains the username to use for activity logging, as defined by the
        /// user, or process requesting the action.
        /// </summary>
        public string RequestUsername
		{
			get { return _requestUsername; }
			set { _requestUsername = value; }
		} private string _requestUsername;

        /// <summary>
        /// Contains the IP address of the person or process making the request to
        /// the managed server.  Remote hops through the client API, will identify
        /// their public IP address as part of this property. IP addresses that come
        /// into the server will either be IPv4 or IPv6. 
        /// </summary>
        public string ClientIP
		{
			get { return _clientIP; }
			set { _clientIP = value; }
		} private string _clientIP = GetIP();

        /// <summary>
        /// Contains the version of the request change for user interfaces that react
        /// and take advantage of new contract versions. Contract versions are always
        /// accepted by the server, and always upgraded to the latest contract version
        /// for processing.  Using a contract that is higher than the current contract
        /// version for this assembly will result in an error as the server is not
        /// compatible with clients that claim to using a higher-version contract.
        /// </summary>
        public int ContractVersion
		{
			get { return _contractVersion; }
			set { _contractVersion = value; }
		} private int _contractVersion = 1;

        /// <summary>
        /// Indiciates that the call toward the server should be monitored from
        /// the collection made in the server monitor's get_running_server_calls
        /// method.
        /// </summary>
        public bool TrackRunningServerCall
		{
			get { return _trackRunningServerCall; }
			set { _trackRunningServerCall = value; }
		} private bool _trackRunningServerCall = true;

        /// <summary>
        /// Represents a specific host name that must be chosen for the destination
        /// target for a request, rather than allowing the request handler to to take
        /// the internal load- balancing mechanism and automatically determine the 
        /// target host.
        ///
        /// This can be useful for requests that must force a server correction that
        /// would normally be disallowed for normal server execution.
        ///
        /// This must be explicitly set.
        /// </summary>
        public string ForceDestinationHost
		{
			get { return _forceDestinationHost; }
			set { _forceDestinationHost = value; }
		} private string _forceDestinationHost;

        /// <summary>
        /// Represents a comma-delimited list of simple hostnames to use for failover 
        /// processing.  If the primary connection is unavailable, the original host 
        /// name will be automatically changed to the host specified in this search
        /// list.
        /// </summary>
        public string FailoverHosts
		{
			get { return _failoverHosts; }
			set { _failoverHosts = value; }
		} private string _failoverHosts;

        /// <summary>
        /// Counter for the failover host list
        /// </summary>
        public int FailoverHostIndex
		{
			get { return _failoverHostIndex; }
			set { _failoverHostIndex = value; }
		} private int _failoverHostIndex = 0;

        /// <summary>
        /// The hosting configuration the request is sent under.
        /// </summary>
        public DraroTecHostingConfig HostingConfiguration
		{
			get { return _hostingConfiguration; }
			set { _hostingConfiguration = value; }
		} private DraroTecHostingConfig _hostingConfiguration;

        /// <summary>
        /// Clones an existing instance of a request into a new instance
        /// with its own request ID
        /// </summary>
        /// <param name="original"></param>
        /// <returns></returns>
        public static DraroTecRequest Clone(DraroTecRequest original)
        {
            // Every field initializer runs for the new instance, so a fresh RequestID is generated
            // and GetIP is called before any value is copied from the original.
            DraroTecRequest clone = new DraroTecRequest();

            clone.ClientIP = original.ClientIP;
            clone.ContractVersion = original.ContractVersion;
            clone.DestinationHostnames = original.DestinationHostnames;
            clone.DestinationPassword = original.DestinationPassword;
            clone.DestinationUsername = original.DestinationUsername;
            clone.EndpointAction = original.EndpointAction;
            clone.EndpointVerb = original.EndpointVerb;
            clone.FailoverHostIndex = original.FailoverHostIndex;
            clone.FailoverHosts = original.FailoverHosts;
            clone.ForceDestinationHost = original.ForceDestinationHost;
            clone.GatewayHostname = original.GatewayHostname;
            clone.GatewayPassword = original.GatewayPassword;
            clone.GatewayPort = original.GatewayPort;
            clone.GatewayUsername = original.GatewayUsername;
            clone.HostingConfiguration = original.HostingConfiguration;
            clone.LocalExecution = original.LocalExecution;
            clone.ManagementModuleID = original.ManagementModuleID;
            // The argument dictionary is copied, so changing an argument on the clone leaves the
            // original as it is.
            clone.RequestArguments = new SerializableDictionary<string, string>(original.RequestArguments);
            clone.RequestCommand = original.RequestCommand;
            clone.RequestMaxRecords = original.RequestMaxRecords;
            clone.RequestRecordOffset = original.RequestRecordOffset;
            clone.RequestUsername = original.RequestUsername;
            clone.TrackRunningServerCall = original.TrackRunningServerCall;
            // The new identifier is assigned last, so the clone never carries the original's
            // RequestID even though every other copied value matches.
            clone.RequestID = Guid.NewGuid();

            return clone;
        }

        /// <summary>
        /// Method to create a request instance from an xml serialized
        /// string.
        /// </summary>
        /// <param name="xml"></param>
        /// <returns></returns>
        public static DraroTecRequest FromXml(string xml)
        {
            // Whatever the shared deserializer returns is passed through unchanged; no version
            // upgrade or validation of the request is done here.
            return SharedUtils.Deserialize<DraroTecRequest>(xml);
        }

        /// <summary>
        /// Converts the current message instance to an xml
        /// string representation.
        /// </summary>
        /// <returns></returns>
        public string ToXml()
        {
            // Only these two exact namespace declarations, each with one leading space, are
            // removed from the serialized text; any other spelling or spacing of them stays in the
            // output.
            return SharedUtils.Serialize<DraroTecRequest>(this).Replace(" xmlns:xsi=\"" + "http://www.w3.org/2001/XMLSchema-instance\"", "").Replace(" xmlns:xsd=\"" + "http://www.w3.org/2001/XMLSchema\"", "");
        }

        /// <summary>
        /// Returns a minimal, yet detailed log entry message.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Destination and gateway passwords are never written into this log line; only the
            // destination username, host names and arguments are.
            return 
               "" + "ID" + "=[" + 
               this.RequestID.ToString() + "] " + "Module" + "=[" +
               this.ManagementModuleID + "] " + "Request" + "=[" +
               this.RequestCommand + "] " + "Request User" + "=[" +
               this.RequestUsername + "] " + "Request IP" + "=[" +
               this.ClientIP + "] " + "Destination Hosts" + "=[" +
               this.DestinationHostnames + "] " + "Destination User" + "=[" +
               this.DestinationUsername + "] " + this.ArgumentsToString();
        }

        private string ArgumentsToString()
        {
            string retVal = "";

            string maskedVal;

            // Each argument is looked up by key again inside the loop; the dictionary must not be
            // modified while this runs, or the enumeration throws.
            foreach (string key in this.RequestArguments.Keys)
            {
                // Shorten long values so the log entry stays compact
                maskedVal = DraroTecRequest.SafeSubstring(this.RequestArguments[key] ?? "", 0, 50);
                // This compares the cut value's length with the full value's length, so it is true
                // only when the value was actually shortened.
                if (maskedVal.Length != (this.RequestArguments[key] ?? "").Length)
                {
                    // Appending the empty string leaves the shortened value unchanged, so a cut
                    // value looks the same in the log as one that was exactly 50 characters.
                    maskedVal = maskedVal + "";
                }

                // Every argument, including the last, is followed by ", ", so two arguments give
                // "a=[[1]], b=[[2]], ..." and no arguments give just "...".
                retVal += key + "=" + "[[" + maskedVal + "]]" + ", ";
            }

            return retVal + "...";
        }

        /// <summary>
        /// Utility method to return everything between the tags listed
        /// </summary>
        /// <param name="request"></param>
        /// <param name="tag"></param>
        /// <returns></returns>
        public static string Strip(string request, string tag)
        {
            string openTag, closeTag;

            // Both markers are built the same way, so the opening and closing markers are always
            // the same text as the tag argument.
            openTag = "" + tag;
            closeTag = "" + tag;

            return SharedUtils.ExtractTextBetween(request, openTag, closeTag);
        }

        /// <summary>
        /// Returns the IP address to use in this gateway log for each Web Request
        /// </summary>
        /// <returns></returns>
        private static string GetIP()
        {
            System.Net.IPAddress[] allHosts;
            System.Net.IPAddress addr;
            int ipCount;

            try
            {
                // Looking up the local host can throw, for example when name resolution fails;
                // every exception is caught below and the result falls back to the empty string.
                allHosts = System.Net.Dns.GetHostEntry("").AddressList;

                for (ipCount = 0; ipCount < allHosts.Length; ipCount++)
                {
                    addr = allHosts[ipCount];

                    // Only IPv4 addresses are used, and the first one in the resolved list wins; a
                    // host with only IPv6 addresses gets the empty string.
                    if (addr.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                    {
                        return addr.ToString();
                    }
                }
            }
            catch (Exception)
            {
            }

            // Reached when the lookup failed or no IPv4 address was found, so ClientIP is never
            // null by default, but it may be empty.
            return "";
        }

        /// <summary>
        /// Safe substring function from array start to array length specification
        /// </summary>
        public static string SafeSubstring(string input, int startIndex, int length)
        {
            // The first case returns exactly length characters; with startIndex 0 and length 50, a
            // 60-character input gives its first 50 characters.
            if (input.Length >= startIndex + length)
            {
                return input.Substring(startIndex, length);
            }
            // Input shorter than startIndex + length but longer than startIndex returns everything
            // from startIndex on; with startIndex 0, a 30-character input is returned whole.
            if (input.Length > startIndex)
            {
                return input.Substring(startIndex);
            }

            // Input no longer than startIndex returns the empty string instead of throwing; a null
            // input still throws on the Length check, and a negative startIndex or length still
            // throws in Substring.
            return "";
        }
    }
}
