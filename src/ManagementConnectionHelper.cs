using System;
using System.Collections.Generic;
using System.Linq;

using CytaTro.UpdateHandling;

using RoyalUtils;
using RoyalDocumentLibrary;



namespace CytaTro
{
    namespace Server.DraroTec
    {

        /// <summary>
        /// Assists the development with make DraroTec.exe calls.
        /// </summary>
        public class ManagementConnectionHelper : IDisposable
        {
            private readonly object openCallsSync = new object();

            /// <summary>
            /// Number of calls that are currently running on the DraroTec.
            /// </summary>
            private int openCalls;

            private readonly UpdateManager updateManager;
            private static string staticRequestUserName;
            private static IRoyalSecurityInterface securityInterface;

            /// <summary>
            /// ID of current module.
            /// </summary>
            private string moduleId;

            /// <summary>
            /// Host of the management endpoint.
            /// </summary>
            private string endpointHost = string.Empty;

            /// <summary>
            /// Current username
            /// </summary>
            private string requestUserName = string.Empty;

            /// <summary>
            /// Connection of current network node.
            /// </summary>
            private RoyalConnection connection;

            private CredentialInfo destinationCredentials;

            private RoyalManagementEndpoint managementEndpoint;

            private int endpointPort;

            private BradeVanServiceHostingProtocol endpointProtocol;

            private string endpointUsername;

            private string endpointPassword;

            private string destinationHost;

            /// <summary>
            /// Creates helper object.
            /// </summary>
            /// <param name="moduleId">ID of current module.</param>
            /// <param name="connection">Current network node.</param>
            /// <param name="effectiveDestinationCredentials">Credentials used on the destination host.</param>
            /// <param name="updateManager">UpdateManager object that will be used to 
            /// reflect gotten changes in response. If this parameter is null, those 
            /// will not be reflected.</param>
            /// <param name="requestUserName">User name sent with the requests.</param>
            public ManagementConnectionHelper(string moduleId, RoyalConnection connection,
                CredentialInfo effectiveDestinationCredentials, UpdateManager updateManager = null, string requestUserName = "")
            {
                // The connection is stored first. Most properties read through it, and it decides
                // the hosting mode.
                Connection = connection;
                DestinationCredentials = effectiveDestinationCredentials;
                ModuleID = moduleId;
                this.updateManager = updateManager;

                RequestUserName = requestUserName;
            }

            /// <summary>
            /// Without a connection, hosting is decided by the endpoint properties, which must be
            /// set before the first Execute.
            /// </summary>
            public ManagementConnectionHelper(string moduleId, CredentialInfo effectiveDestinationCredentials, UpdateManager updateManager = null, string requestUserName = "")
            {

                ModuleID = moduleId;
                DestinationCredentials = effectiveDestinationCredentials;
                this.updateManager = updateManager;

                RequestUserName = requestUserName;
            }

            #region Ostale privatne i zasticene metode.
            /// <summary>
            /// User name of the destination credentials.
            /// </summary>
            /// <returns>User name if destination credentials are set, else empty string.</returns>
            private string DestinationUserName
            {
                get
                {
                    if (DestinationCredentials != null)
                    {
                        return DestinationCredentials.UserName;
                    }
                    return string.Empty;
                }
            }

            /// <summary>
            /// Password of the destination credentials.
            /// </summary>
            /// <returns>Password if destination credentials are set, else empty string.</returns>
            private string DestinationPassword
            {
                get
                {
                    if (DestinationCredentials != null)
                    {
                        return DestinationCredentials.Password;
                    }
                    return string.Empty;
                }
            }

            /// <summary>
            /// Service proxy created for the current hosting configuration.
            /// </summary>
            private BradeVanService ServiceProxy
            {
                get
                {
                    // A new proxy is built on each read from the current hosting configuration.
                    // Callers that need one proxy for a whole call must keep the instance.
                    return new BradeVanService(HostingConfiguration, string.Empty);
                }
            }

          
            /// <summary>
            /// ServerHostingConfiguration
            /// </summary>
            private DraroTecHostingConfig HostingConfiguration
            {
                get
                {
                    // A set Connection takes precedence over the endpoint fields of this helper. A
                    // connection without a management endpoint ID is hosted locally.
                    if (Connection != null)
                    {
                        Guid managementEndpointID = Connection.ManagementEndpointID;
                        if (managementEndpointID != Guid.Empty)
                        {
                            RoyalManagementEndpoint endpoint = Connection.RoyalDocument.GetObjectByID(managementEndpointID, ObjectScopes.All) as RoyalManagementEndpoint;
                            // An endpoint ID that does not resolve to a management endpoint in the
                            // document is an error rather than a silent fallback to local hosting.
                            if (endpoint == null)
                            {
                                throw new InvalidOperationException("");
                            }
                            DraroTecHostingConfig managementConfig = new DraroTecHostingConfig();
                            managementConfig.Mode = BradeVanServiceHostingMode.SelfHosted;
                            managementConfig.Protocol = (BradeVanServiceHostingProtocol)endpoint.Protocol;
                            managementConfig.DraroTecObjectID = managementEndpointID.ToString();
                            return managementConfig;
                        }
                        var connectionConfig = new DraroTecHostingConfig();
                        connectionConfig.Mode = BradeVanServiceHostingMode.Local;
                        return connectionConfig;

                    }

                    // Without a connection, either an assigned endpoint object or a non-empty host
                    // selects endpoint hosting. A host-only setup sends an empty endpoint ID.
                    if (ManagementEndpoint != null || !string.IsNullOrEmpty(EndpointHost))
                    {
                        var endpointConfig = new DraroTecHostingConfig();
                        endpointConfig.Mode = BradeVanServiceHostingMode.SelfHosted;
                        endpointConfig.Protocol = EndpointProtocol;

                        RoyalManagementEndpoint endpoint = ManagementEndpoint;
                        // An assigned endpoint supplies its ID. A host-only setup gets an empty
                        // string, never null.
                        endpointConfig.DraroTecObjectID = (endpoint == null ? null : endpoint.ID.ToString()) ?? string.Empty;
                        return endpointConfig;
                    }

                    var localConfig = new DraroTecHostingConfig();
                    localConfig.Mode = BradeVanServiceHostingMode.Local;
                    return localConfig;
                }
            }

            /// <summary>
            /// RSRequest creation method
            /// </summary>
            /// <returns>RSRequest</returns>
            private DraroTecRequest BaseRequest
            {
                get
                {
                    DraroTecRequest request = new DraroTecRequest();
                    request.GatewayHostname = EndpointHost;
                    // The endpoint host text also serves as the failover list. CreateRequest
                    // splits it on ';' and then replaces GatewayHostname with a single entry.
                    request.FailoverHosts = EndpointHost;
                    request.ManagementModuleID = ModuleID;
                    request.RequestUsername = RequestUserName;
                    request.DestinationHostnames = DestinationHost;
                    // Reading HostingConfiguration here can throw when a connection's endpoint ID
                    // does not resolve.
                    request.HostingConfiguration = HostingConfiguration;
                    request.ContractVersion = DraroTecRequest.AssemblyContractVersion;
                    request.GatewayUsername = EndpointUsername;
                    request.GatewayPassword = EndpointPassword;
                    request.GatewayPort = EndpointPort;
                    request.RequestCommand = string.Empty;
                    request.RequestArguments = new SerializableDictionary<string, string>();
                    request.RequestMaxRecords = 0;
                    request.RequestRecordOffset = 0;
                    return request;
                }
            }

            #endregion

            #region Ostale javne metode.

            /// <summary>
            /// Static, so it is shared by all helpers in the process. It serves as the fallback for
            /// RequestUserName.
            /// </summary>
            public static string StaticRequestUserName
            {
                get
                {
                    return staticRequestUserName;
                }

                set
                {
                    staticRequestUserName = value;
                }
            }

            /// <summary>
            /// Static, shared by all helpers in the process.
            /// </summary>
            public static IRoyalSecurityInterface SecurityInterface
            {
                get
                {
                    return securityInterface;
                }

                set
                {
                    securityInterface = value;
                }
            }

            /// <summary>
            /// Current Module ID property.
            /// </summary>
            public string ModuleID
            {
                get
                {
                    return moduleId;
                }

                private set
                {
                    moduleId = value;
                }
            }

            /// <summary>
            /// Connection of current network node.
            /// </summary>
            public RoyalConnection Connection
            {
                get
                {
                    return connection;
                }

                private set
                {
                    connection = value;
                }
            }

            /// <summary>
            /// Credentials used on the destination host.
            /// </summary>
            public CredentialInfo DestinationCredentials
            {
                get
                {
                    return destinationCredentials;
                }

                private set
                {
                    destinationCredentials = value;
                }
            }

            public RoyalManagementEndpoint ManagementEndpoint
            {
                get
                {
                    // With a connection, the endpoint comes from the connection's document, and a
                    // value assigned through the setter is ignored.
                    if (Connection == null)
                    {
                        return managementEndpoint;
                    }
                    Guid managementEndpointID = Connection.TemporaryGet<Guid>(GetManagementEndpointID);
                    // An empty ID means the connection has no management endpoint. Null is
                    // returned rather than the assigned value.
                    if (managementEndpointID == Guid.Empty)
                    {
                        return null;
                    }
                    return Connection.RoyalDocument.GetObjectByID(managementEndpointID, ObjectScopes.All) as RoyalManagementEndpoint;
                }

                set
                {
                    managementEndpoint = value;
                }
            }

            public string EndpointHost
            {
                get
                {
                    // The endpoint properties all follow the same rule. Values from a resolved
                    // ManagementEndpoint win, and the setter values apply only when no endpoint
                    // resolves.
                    if (ManagementEndpoint == null)
                    {
                        return endpointHost;
                    }
                    return ManagementEndpoint.Host;
                }

                set
                {
                    endpointHost = value;
                }
            }

            public int EndpointPort
            {
                get
                {
                    RoyalManagementEndpoint endpoint = ManagementEndpoint;
                    if (endpoint == null)
                    {
                        return endpointPort;
                    }
                    return endpoint.Port;
                }

                set
                {
                    endpointPort = value;
                }
            }

            /// <summary>
            /// "Endpoint protocol" property.
            /// </summary>
            public BradeVanServiceHostingProtocol EndpointProtocol
            {
                get
                {
                    if (ManagementEndpoint == null)
                    {
                        return endpointProtocol;
                    }
                    return (BradeVanServiceHostingProtocol)ManagementEndpoint.Protocol;
                }

                set
                {
                    endpointProtocol = value;
                }
            }

            /// <summary>
            /// "Endpoint username" property.
            /// </summary>
            public string EndpointUsername
            {
                get
                {
                    if (ManagementEndpoint == null)
                    {
                        return endpointUsername;
                    }
                    return ManagementEndpoint.Username;
                }

                set
                {
                    endpointUsername = value;
                }
            }

            /// <summary>
            /// "Endpoint password" property.
            /// </summary>
            public string EndpointPassword
            {
                get
                {
                    if (ManagementEndpoint == null)
                    {
                        return endpointPassword;
                    }
                    return ManagementEndpoint.Password;
                }

                set
                {
                    endpointPassword = value;
                }
            }

            /// <summary>
            /// "Destination host" property.
            /// </summary>
            public string DestinationHost
            {
                get
                {
                    // With a connection, the connection's host wins over the assigned value.
                    if (Connection == null)
                    {
                        return destinationHost;
                    }
                    return Connection.TemporaryGet<string>(GetConnectionHost);
                }

                set
                {
                    destinationHost = value;
                }
            }

            /// <summary>
            /// "Request user name" property. Falls back to StaticRequestUserName when no user name is set.
            /// </summary>
            public string RequestUserName
            {
                get
                {
                    // An empty instance name falls back to the static name, and a null static name
                    // becomes empty. The result is never null.
                    string userName = requestUserName;
                    if (string.IsNullOrEmpty(userName))
                    {
                        userName = StaticRequestUserName;
                    }
                    if (string.IsNullOrEmpty(userName))
                    {
                        userName = string.Empty;
                    }
                    return userName;
                }

                set
                {
                    requestUserName = value;
                }
            }


            /// <summary>
            /// Items: NormalEventArgs -> (Object sender, RSResponse response)
            /// </summary>
            public event EventHandler<DraroTecEventArgs> RequestSent;

            public event EventHandler<DraroTecEventArgs> FailoverTriggered;

            /// <summary>
            /// Items: NormalEventArgs -> (Object sender, RSResponseEventArgs args)
            /// </summary>
            public event EventHandler<DraroTecEventArgs> ResponseRetrieved;

            /// <summary>
            /// Items: NormalEventArgs -> (Object sender, RSResponseEventArgs args)
            /// </summary>
            public event EventHandler<DraroTecEventArgs> ExecuteLocally;
            

            /// <summary>
            /// Nothing to release; the class holds no unmanaged resources.
            /// </summary>
            public void Dispose()
            {
            }

            /// <summary>
            /// Creates an RSRequest from the commandName, commandData, maxRecords, recordOffset.
            /// </summary>
            /// <param name="command">The command to set int the RSRequest.</param>
            /// <param name="arguments">Key is Attribute name, Value is Attribute value.</param>
            /// <param name="maxRecords">The maxRecords to set in the RSRequest.</param>
            /// <param name="recordOffset">The recordOffset to set in the RSRequest.</param>
            /// <param name="executeLocally">Signals that a request will be executed locally.</param>
            /// <param name="failoverHostIndex">Index of the host in the failover host list.</param>
            /// <returns>RSRequest,</returns>
            private DraroTecRequest CreateRequest(string command, SerializableDictionary<string, string> arguments = null,
                long maxRecords = 0L, long recordOffset = 0L, bool executeLocally = false, int failoverHostIndex = 0)
            {
                // Each call builds a fresh request from the current property values, so changes to
                // the endpoint or credentials between calls take effect on the next call.
                DraroTecRequest request = BaseRequest;
                // FailoverHosts holds the endpoint host text, and a ';' separates the hosts. For
                // "a;b;c" and failoverHostIndex 1, the request goes to "b" with index 1.
                string[] hosts = request.FailoverHosts.Split(';');
                // An index past the end of the list, or a negative one, lands in the catch. The
                // call then falls back to the first host with index 0, so a stale index never
                // aborts the call.
                try
                {
                    request.GatewayHostname = hosts[failoverHostIndex];
                    request.FailoverHostIndex = failoverHostIndex;
                }
                catch
                {
                    request.GatewayHostname = hosts[0];
                    request.FailoverHostIndex = 0;
                }
                // For server execution, the destination credentials are encrypted before they
                // leave this process. For local execution they are handed over as they are. An
                // empty user name or password is left unset rather than encrypted.
                if (!executeLocally)
                {
                    if (!string.IsNullOrEmpty(DestinationUserName))
                    {
                        request.DestinationUsername = RoyalEncryption.Encrypt(RoyalEncryption.GetKey(), DestinationUserName ?? "", false, "");
                    }
                    if (!string.IsNullOrEmpty(DestinationPassword))
                    {
                        request.DestinationPassword = RoyalEncryption.Encrypt(RoyalEncryption.GetKey(), DestinationPassword ?? "", false, "");
                    }
                }
                else
                {
                    request.DestinationUsername = DestinationUserName;
                    request.DestinationPassword = DestinationPassword;
                }
                request.RequestMaxRecords = maxRecords;
                request.RequestRecordOffset = recordOffset;
                request.RequestCommand = command;
                request.RequestArguments = arguments ?? new SerializableDictionary<string, string>();
                // EndpointUsername is assigned again here, after BaseRequest already set it from
                // the same property.
                request.GatewayUsername = EndpointUsername;
                return request;
            }

            /// <summary>
            /// Makes a DraroTec.exe call.
            /// </summary>
            /// <param name="command">User command.</param>
            /// <param name="arguments">Arguments attached to the call.</param>
            /// <param name="maxRecords">Maximum num of records from result.</param>
            /// <param name="recordOffset">Offset from wich the records should be fetched from.</param>
            /// <param name="executeLocally">If this parameter is true, ExecuteLocally event is triggered localy instead of on server.</param>
            /// <param name="trackRunningServerCall">If true, the call is counted as an open call.</param>
            /// <param name="forceDestinationHost">Called host is forced to this address in this call.</param>
            /// <param name="failoverHostIndex">Index of the host in the failover host list.</param>
            public void Execute(string command, SerializableDictionary<string, string> arguments = null, long maxRecords = 0L,
                long recordOffset = 0L, bool executeLocally = false, bool trackRunningServerCall = false, string forceDestinationHost = "", int failoverHostIndex = 0)
            {
                // The request is built before forceDestinationHost is applied. The forced host
                // therefore overrides the destination for this call only and never changes the
                // DestinationHost property.
                DraroTecRequest request = CreateRequest(command, arguments, maxRecords, recordOffset, executeLocally, failoverHostIndex);
                // ServiceProxy creates a new proxy on every read, so it is read once and kept for
                // the subscriptions and the call.
                BradeVanService proxy = ServiceProxy;
                if (!string.IsNullOrEmpty(forceDestinationHost))
                {
                    request.DestinationHostnames = forceDestinationHost;
                }
                // The handlers are attached per proxy. OnResponseRetrieved detaches them again, on
                // failover and after the final response.
                proxy.RequestSent += OnRequestSent;
                proxy.ResponseRetrieved += OnResponseRetrieved;
                // Local execution needs a subscriber to do the work. The check runs before the
                // counter is raised, so a throw here leaves openCalls unchanged.
                if (executeLocally && ExecuteLocally == null)
                {
                    throw new InvalidOperationException("");
                }
                proxy.ExecuteLocally += OnExecuteLocally;
                request.LocalExecution = executeLocally;
                request.TrackRunningServerCall = trackRunningServerCall;
                // Only tracked calls are counted. This class never lowers the count itself, so the
                // caller must call TrackServerResponse once for each tracked call.
                if (trackRunningServerCall)
                {
                    lock (openCallsSync)
                    {
                        openCalls++;
                    }
                }
                proxy.SendRequest(request);
            }

            /// <summary>
            /// Getter for the open calls counter.
            /// </summary>
            /// <returns>The current number of open calls.</returns>
            public int GetOpenCalls()
            {
                // Read without the lock. The value reflects the last update visible to this
                // thread.
                return openCalls;
            }

            /// <summary>
            /// Makes the openCalls variable a bit smaller so that it can be determined calls are finished.
            /// </summary>
            public void TrackServerResponse()
            {
                // Lowers the counter with no lower bound. Calling this more often than tracked
                // calls were started drives it below zero.
                lock (openCallsSync)
                {
                    openCalls--;
                }
            }

            /// <summary>
            /// Verifies if there are any server calls still running.
            /// </summary>
            /// <returns>Flag if there are any open server calls.</returns>
            public bool AreServerCallsRunning()
            {
                // A count at or below zero reads as "no calls running".
                return openCalls > 0;
            }

            /// <summary>
            /// To check if the response contains data of an earlier contract Version
            /// </summary>
            /// <param name="response">Response returned by the server.</param>
            /// <returns>True if the response was created with an earlier contract version.</returns>
            public static bool IsOlderContractVersion(DraroTecResponse response)
            {
                // True only when the response version equals PreviousContractVersion and that
                // version is not below MinimumContractVersion. Any other version, including the
                // current one, gives false.
                return response.ContractVersion >= DraroTecResponse.MinimumContractVersion
                    && response.ContractVersion == DraroTecResponse.PreviousContractVersion;
            }

            #endregion

            #region Eventovi na koje se pretplacuje dole navedena prezentaciona logika.

            /// <summary>
            /// Handler for the service ExecuteLocally event.
            /// </summary>
            /// <param name="sender">Object that has raised the event.</param>
            /// <param name="args">event arguments.</param>
            private void OnExecuteLocally(object sender, DraroTecEventArgs args)
            {
                // The delegate is copied to a local first, so a handler removed on another thread
                // between the check and the call cannot cause a null invoke.
                EventHandler<DraroTecEventArgs> executeLocally = ExecuteLocally;
                if (executeLocally == null)
                {
                    return;
                }
                executeLocally.Invoke(this, args);
            }

            /// <summary>
            /// Handler for the service RequestSent event.
            /// </summary>
            /// <param name="sender">Object that has raised the event.</param>
            /// <param name="args">event arguments.</param>
            private void OnRequestSent(object sender, DraroTecEventArgs args)
            {
                EventHandler<DraroTecEventArgs> requestSent = RequestSent;
                if (requestSent == null)
                {
                    return;
                }
                requestSent.Invoke(this, args);
            }

            /// <summary>
            /// Handler for the service ResponseRetrieved event.
            /// </summary>
            /// <param name="sender">Object that has raised the event.</param>
            /// <param name="args">event arguments.</param>
            private void OnResponseRetrieved(object sender, DraroTecEventArgs args)
            {
                // Changes are applied only when an UpdateManager was supplied, the response
                // carries at least one single response, and the response holds a non-empty server
                // version. They are applied against the host that actually answered.
                if (updateManager != null)
                {
                    DraroTecResponse response = args.Response;
                    List<DraroTecSingleResponse> ssrList = response == null ? null : response.ServiceResponses;
                    if (ssrList != null)
                    {
                        if (args.Response.ServiceResponses.Count > 0)
                        {
                            if (!string.IsNullOrEmpty(args.Response.ServerVersion))
                            {
                                updateManager.CheckForUpdate(args.Request.GatewayHostname, args.Response.ServerVersion);
                            }
                        }
                    }
                }
                // A missing response is treated like a failed connection. Both can trigger
                // failover.
                bool failover = args.Response == null || args.Response.ResponseState == ResponseStates.State_ConnectionError;
                if (failover)
                {
                    string[] hosts = args.Request.FailoverHosts.Split(';');

                    // Failover happens only while another host remains in the list. With three
                    // hosts, indexes 0 and 1 move on to 1 and 2. A failure at index 2 falls
                    // through and is reported as the final response.
                    if (args.Request.FailoverHostIndex + 1 < hosts.Length)
                    {
                        // The proxy that failed is detached and closed here so that a late event
                        // from it cannot reach this helper again.
                        BradeVanService failoverProxy = (BradeVanService)sender;
                        failoverProxy.RequestSent -= OnRequestSent;
                        failoverProxy.ResponseRetrieved -= OnResponseRetrieved;
                        failoverProxy.ExecuteLocally -= OnExecuteLocally;
                        failoverProxy.Dispose();

                        EventHandler<DraroTecEventArgs> failoverTriggered = FailoverTriggered;
                        if (failoverTriggered != null)
                        {
                            failoverTriggered.Invoke(this, args);
                        }

                        // The retry reuses the command, arguments, paging, local flag, tracking
                        // flag and destination host of the failed request, so the call is repeated
                        // unchanged against the next host. ResponseRetrieved is not raised for the
                        // failed attempt.
                        Execute(args.Request.RequestCommand, args.Request.RequestArguments, args.Request.RequestMaxRecords, args.Request.RequestRecordOffset,
                            args.Request.LocalExecution, args.Request.TrackRunningServerCall, args.Request.DestinationHostnames,
                            args.Request.FailoverHostIndex + 1);
                        // Returning here keeps the failed attempt from being reported to
                        // ResponseRetrieved subscribers and from reaching the cleanup below.
                        return;
                    }
                }

                // Subscribers see the final response only, whether it succeeded or is the last
                // failure after every host was tried.
                EventHandler<DraroTecEventArgs> responseRetrieved = ResponseRetrieved;
                if (responseRetrieved != null)
                {
                    responseRetrieved.Invoke(this, args);
                }
                // The proxy is detached and closed after the subscribers have run, so they still
                // see it open.
                BradeVanService proxy = sender as BradeVanService;
                if (proxy == null)
                {
                    return;
                }
                proxy.RequestSent -= OnRequestSent;
                proxy.ResponseRetrieved -= OnResponseRetrieved;
                proxy.ExecuteLocally -= OnExecuteLocally;
                proxy.Dispose();
            }

            /// <summary>
            /// Creates response messages that can be inserted in GUI info fields
            /// </summary>
            /// <param name="args">Message returned from DraroTec.</param>
            /// <param name="caption">Caption of the message.</param>
            /// <param name="details">Details of the message.</param>
            /// <param name="resolveHelp">Hint how the problem can be resolved.</param>
            public static void CreateResponseMessage(DraroTecEventArgs args, out string caption, out string details, out string resolveHelp)
            {
                // resolveHelp is assigned on every path of the switch. A new case must assign it
                // too, or the out parameter leaves the method unassigned.
                caption = "";
                details = "";

                ResponseStates state = args.Response.ResponseState;
                switch (state)
                {
                    case ResponseStates.State_MFAError:
                        if (args.Response.ResponseErrorInfo != null && args.Response.ResponseErrorInfo.Message.Contains(""))
                        {
                            if (!args.Request.LocalExecution)
                            {
                                if (args.Response.IsLocalServer)
                                {
                                    details = "";
                                    resolveHelp = "";
                                    return;
                                }
                            }
                            caption = "";
                            details = "";
                            resolveHelp = "";
                            break;
                        }
                        caption = "";
                        details = "";
                        resolveHelp = "";
                        break;

                    case ResponseStates.State_ConnectionError:
                        details = "";
                        resolveHelp = "";
                        break;

                    // The error code checks run in order and the first match wins, so new checks
                    // must go in the place that gives them the intended priority.
                    case ResponseStates.State_ModuleError:
                        if (!string.IsNullOrEmpty(args.Response.ResponseErrorText))
                        {
                            if (args.Response.ResponseErrorText.Contains(""))
                            {
                                if (!args.Request.LocalExecution)
                                {
                                    if (args.Response.IsLocalServer)
                                    {
                                        details = "";
                                        resolveHelp = "";
                                        return;
                                    }
                                }
                                details = "";
                                resolveHelp = "";
                                break;
                            }
                        }
                        if (!string.IsNullOrEmpty(args.Response.ResponseErrorText))
                        {
                            if (args.Response.ResponseErrorText.Contains(""))
                            {
                                details = "";
                                resolveHelp = string.Concat("", Environment.NewLine, "");

                                break;
                            }
                        }
                        if (!string.IsNullOrEmpty(args.Response.ResponseErrorText))
                        {
                            if (args.Response.ResponseErrorText.Contains(""))
                            {
                                details = "";
                                resolveHelp = "";
                                break;
                            }
                        }
                        if (!string.IsNullOrEmpty(args.Response.ResponseErrorText))
                        {
                            if (args.Response.ResponseErrorText.Trim().Contains(""))
                            {
                                details = "";
                                resolveHelp = "";
                                break;
                            }
                        }
                        if (!string.IsNullOrEmpty(args.Response.ResponseErrorText))
                        {
                            if (args.Response.ResponseErrorText.Trim().Contains(""))
                            {
                                // The text differs for local execution. Only the server variant
                                // puts the requested server host into the message.
                                if (args.Request.LocalExecution)
                                {
                                    details = "";
                                    resolveHelp = "";
                                    break;
                                }
                                details = string.Format("", args.Request.GatewayHostname);
                                resolveHelp = "";
                                break;
                            }
                        }
                        details = "";
                        resolveHelp = string.Empty;
                        break;

                    case ResponseStates.State_UnknownError:
                        details = "";
                        resolveHelp = "";
                        break;

                    default:
                        // A response without ResponseErrorInfo gives no exception type name.
                        details = string.Concat("", args.Response.ResponseErrorText, "",
                            args.Response.ResponseErrorInfo == null ? string.Empty : args.Response.ResponseErrorInfo.OriginalExceptionTypeName);
                        resolveHelp = string.Empty;
                        break;
                }
                // Whenever a branch leaves details empty, the server's status exception text is
                // used instead. If there is none, details stays empty.
                if (string.IsNullOrEmpty(details))
                {
                    details = (args.Response.ResponseErrorInfo == null || string.IsNullOrEmpty(args.Response.ResponseErrorInfo.Message)) ? string.Empty :
                        args.Response.ResponseErrorInfo.Message;
                }
            }

            /// <summary>
            /// Creates response message that can be written in trace log
            /// </summary>
            /// <param name="args">Message returned from DraroTec.</param>
            /// <returns>Message for the trace log.</returns>
            /// <remarks>
            /// If an internal error have ocurred at the DraroTec an SOAP exception is already
            /// returned inside the RSResponse. The error is also written to the log file. So we could 
            /// avoid evaluating the Exception field of internal errors. If so it is less readable
            /// to distinguish between internal and logical errors. So let´s have them together.
            /// </remarks>
            public static string CreateResponseMessageForLog(DraroTecEventArgs args)
            {
                SerializableDictionary<string, string> arguments = args.Request.RequestArguments;
                // Null arguments are logged as empty text rather than failing the log message.
                string argumentsText = (arguments == null ? null : arguments.ToString()) ?? string.Empty;
                string niceMessage = string.Format("",
                    Environment.NewLine,
                    args.Request.GatewayHostname,
                    args.Request.ManagementModuleID,
                    args.Request.RequestUsername,
                    args.Request.RequestCommand,
                    argumentsText,
                    args.Response.ContractVersion,
                    DraroTecRequest.AssemblyContractVersion,
                    GetSingleResponseExceptions(args),
                    !string.IsNullOrEmpty(args.Response.ResponseErrorText) ? args.Response.ResponseErrorText : string.Empty);
                return niceMessage;
            }

            /// <summary>
            /// Joins the exceptions of all single responses in order, with no separator. A response
            /// without single responses gives an empty string.
            /// </summary>
            private static string GetSingleResponseExceptions(DraroTecEventArgs args)
            {
                string result;
                string exList = "";
                try
                {
                    // A missing response or single-response list throws here. The catch turns that
                    // into the returned text, so log building never fails on it.
                    if (args.Response.ServiceResponses.Count <= 0)
                    {
                        return "";
                    }
                    foreach (DraroTecSingleResponse item in args.Response.ServiceResponses)
                    {
                        if (item.ResponseWarningsList != null)
                        {
                            if (item.ResponseWarningsList.Count > 0)
                            {
                                exList = item.ResponseWarningsList.Aggregate(exList, (current, exception) => string.Concat(current, exception));
                            }
                        }
                    }
                    result = !string.IsNullOrEmpty(exList) ? exList : "";
                }
                catch (Exception ex)
                {
                    // The caught exception's text becomes the result in place of the joined
                    // exceptions.
                    result = string.Concat("", ex);
                }
                return result;
            }

            /// <summary>
            /// Creates failover message that can be written in trace log
            /// </summary>
            /// <param name="args">Message returned form DraroTec.</param>
            /// <returns>Failover message.</returns>
            public static string CreateFailoverMessageForLog(DraroTecEventArgs args)
            {
                string[] hosts = args.Request.FailoverHosts.Split(';');
                // Reads the host at FailoverHostIndex + 1. It only has an entry when another host
                // follows, as is the case when FailoverTriggered is raised.
                return string.Format("", args.Request.GatewayHostname, hosts[args.Request.FailoverHostIndex + 1]);
            }
            #endregion

            #region Request status feedback to GUI - Additional support functions.
            /// <summary>
            /// Reads the management endpoint ID of the connection.
            /// </summary>
            /// <returns>Guid of the management endpoint of the connection.</returns>
            private Guid GetManagementEndpointID()
            {
                // Called through Connection.TemporaryGet. Connection must not be null, which the
                // callers check first.
                return Connection.ManagementEndpointID;
            }

            /// <summary>
            /// Reads the host of the connection.
            /// </summary>
            /// <returns>Host address of the connection.</returns>
            private string GetConnectionHost()
            {
                return Connection.Host;
            }
            #endregion
        }
    }
}
