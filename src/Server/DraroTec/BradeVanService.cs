/*
 * Runs each request on a background task: it raises RequestSent, executes the request through
 * DraroTecUtil with the hosting config, the local module path and the ExecuteLocally handler, then
 * cleans the raw text according to the hosting mode and parses it into a response. A continuation
 * then raises ResponseRetrieved with whatever response the task built, whether parsed or an error.
 * In self-hosted mode, the license hashes carried by each response are stored per client IP in a
 * dictionary shared by all instances. A request becomes a licensing error when any of its hashes
 * is also held by another client.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using RoyalUtils;
namespace CytaTro.Server.DraroTec
{
      public class BradeVanService:IDisposable
    {
        private DraroTecHostingConfig _draroTecHostingConfig = null;
        private string _modulePathForLocalMode = "";
        //客户端发送请求的时候
        public event EventHandler<DraroTecEventArgs> RequestSent;
        //客户端接收到的响应
          public event EventHandler<DraroTecEventArgs> ResponseRetrieved;
        /// <summary>
        /// This event is not raised here; it is passed as a delegate into
        /// DraroTecUtil.ExecuteRequest.
        /// </summary>
        public event EventHandler<DraroTecEventArgs> ExecuteLocally;
        public BradeVanService(DraroTecHostingConfig config,string modulePathForLocalMode="")
        {
            this.DraroTecHostingConfig = config;
            this.ModulePathForLocalMode = modulePathForLocalMode;
            // The handler is static, so each construction adds one more subscription of the same
            // method to this process-wide event.
            TaskScheduler.UnobservedTaskException += TaskScheduler_UnobservedTaskException;
        }


        //配置文件
        public DraroTecHostingConfig DraroTecHostingConfig { get => _draroTecHostingConfig; set => _draroTecHostingConfig = value; }
        /// <summary>
        /// Static, so every instance reads and writes the same map. A client's list is replaced,
        /// not merged, on each self-hosted response that has non-empty hashes.
        /// </summary>
        private static Dictionary<string, List<string>> _licenseHashes = new Dictionary<string, List<string>>();
        public void Dispose()
        {
            // Each instance attaches the handler once and detaches that attachment here, so the
            // handler stays while any other instance is not yet disposed.
            TaskScheduler.UnobservedTaskException -= TaskScheduler_UnobservedTaskException;
        }
        public string ModulePathForLocalMode { get => _modulePathForLocalMode; set => _modulePathForLocalMode = value; }

        private static void TaskScheduler_UnobservedTaskException(object sender, UnobservedTaskExceptionEventArgs e)
        {
            // Marking the exception observed keeps the runtime from treating a faulted task's
            // exception as unhandled when the task is finalized.
            e.SetObserved();
        }

        /// <summary>
        /// Returns at once without a result; the outcome arrives only through ResponseRetrieved, so
        /// subscribe before calling.
        /// </summary>
        public void SendRequest(DraroTecRequest request)
        {
            // Both locals are captured by the task and the continuation. If ExecuteRequest throws,
            // result is still empty and the error response carries empty content.
            string result = "";
            DraroTecResponse response = null;
            Task task = Task.Factory.StartNew(() =>
            {
                try
                {
                    if (this.RequestSent != null)
                    {
                        this.RequestSent(this, new DraroTecEventArgs(request));
                    }
                    result = DraroTecUtil.ExecuteRequest(request, this.DraroTecHostingConfig, this.ModulePathForLocalMode, this.ExecuteLocally);
                }
                catch (Exception ex)
                {
                    // A send failure is the answer: the parsing block below is skipped.
                    response = new DraroTecResponse(Guid.Empty)
                    {
                        Request = request,
                        ResponseState = ResponseStates.State_ConnectionError,
                        ResponseErrorText = ex.Message,
                        ResponseContent = result,
                        RequestContent = request.ToXml()
                    };
                    // This leaves only the lambda; the continuation still runs and reports the
                    // error response.
                    return;
                }
                try
                {
                    if (this.DraroTecHostingConfig.Mode == BradeVanServiceHostingMode.SelfHosted)
                    {
                        result = result.Replace(DraroTecConst.ResponseEscapedMark, DraroTecConst.ResponseMark);
                        result = result.Replace(DraroTecConst.ResponseEscapedLineBreak, Environment.NewLine);
                        if (result.StartsWith(DraroTecConst.ResponseMark))
                        {
                            // Drops the first and last characters; a 10-character result keeps the
                            // 8 between them. A result of one character makes the length -1, which
                            // throws and is reported by the parse catch below.
                            result = result.Substring(1, result.Length - 2);
                        }
                        else
                        {
                            result = RemoveBom(result);
                        }
                    }
                    else if (this.DraroTecHostingConfig.Mode == BradeVanServiceHostingMode.Local)
                    {
                        result = RemoveBom(result);
                    }
                    // A parse failure falls into the catch below rather than escaping the task.
                    response = DraroTecResponse.FromXml(result);
                    if (this.DraroTecHostingConfig.Mode == BradeVanServiceHostingMode.SelfHosted)
                    {
                        if (!string.IsNullOrEmpty(response.LicenseInformation.LicenseHashes))
                        {
                            // The indexer throws on a null ClientIP, which is reported as a
                            // connection error by the catch below.
                            _licenseHashes[request.ClientIP] = response.LicenseInformation.LicenseHashes.Split(new[] { DraroTecConst.LicenseHashSeparator }, StringSplitOptions.RemoveEmptyEntries).ToList();
                        }
                    }
                    if (this.DraroTecHostingConfig.Mode == BradeVanServiceHostingMode.SelfHosted)
                    {
                        // The check runs after this client's fresh hashes are stored, so they are
                        // compared with every other client's last stored list. A match discards
                        // the parsed response.
                        if (IsLicenseInUse(request.ClientIP))
                        {
                            result = "";
                            Exception licenseError = new Exception(DraroTecConst.LicenseInUseMessage);
                            response = new DraroTecResponse(Guid.Empty)
                            {
                                Request = request,
                                ResponseState = ResponseStates.State_LicensingError,
                                ResponseErrorText = licenseError.Message,
                                ResponseContent = result,
                                RequestContent = request.ToXml()
                            };
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Keeps the raw text and appends a marker, so handlers can see what failed to
                    // parse.
                    string errorContent = result + DraroTecConst.ResponseParseFailedText;
                    response = new DraroTecResponse(Guid.Empty)
                    {
                        Request = request,
                        ResponseState = ResponseStates.State_ConnectionError,
                        ResponseErrorText = ex.Message,
                        ResponseContent = errorContent,
                        RequestContent = request.ToXml()
                    };
                }
            }).ContinueWith(t =>
            {
                // The default ContinueWith runs whether or not the task faulted, on a pool thread;
                // handlers must marshal to a UI thread themselves.
                if (this.ResponseRetrieved != null)
                {
                    this.ResponseRetrieved(this, new DraroTecEventArgs(request, response));
                }
            });
        }

        #region 请求的主流程
        /// <summary>
        /// Decoding the UTF-8 preamble gives the single BOM character. At most one leading BOM is
        /// removed; null or empty input comes back unchanged.
        /// </summary>
        private string RemoveBom(string content)
        {
            byte[] preamble = Encoding.UTF8.GetPreamble();
            string bom = Encoding.UTF8.GetString(preamble, 0, preamble.Length);
            if (!string.IsNullOrEmpty(content))
            {
                // Ordinal matters here: a culture-aware comparison ignores the BOM character and
                // would match any string, removing a real first character.
                if (content.StartsWith(bom, StringComparison.Ordinal))
                {
                    return content.Remove(0, bom.Length);
                }
            }

            return content;
        }
        #endregion

        /// <summary>
        /// Exempt IDs and clients with no stored hashes are never in use. Otherwise the result is
        /// true if any of the client's hashes, other than the empty-hash value, appears in another
        /// client's list. For example, with A {h1,h2} and B {h2}, both A and B return true because
        /// of h2.
        /// </summary>
        private bool IsLicenseInUse(string clientId)
        {
            if (clientId == DraroTecConst.ExemptClientId || clientId == DraroTecConst.ExemptClientIdAlternate)
            {
                return false;
            }

            if (!_licenseHashes.ContainsKey(clientId))
            {
                return false;
            }

            foreach (string otherClientId in _licenseHashes.Keys)
            {
                if (otherClientId != clientId)
                {
                    List<string> otherHashes = _licenseHashes[otherClientId];
                    foreach (string hash in _licenseHashes[clientId])
                    {
                        if (hash != DraroTecConst.EmptyLicenseHash && otherHashes.Contains(hash))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }
        public override string ToString()
        {
            return string.Format(DraroTecConst.ServiceDescriptionFormat, this.DraroTecHostingConfig, _licenseHashes, this.ModulePathForLocalMode);
        }

    }

    /// <summary>
    /// SendRequest fills only Request for RequestSent and fills both Request and Response for
    /// ResponseRetrieved.
    /// </summary>
    public class DraroTecEventArgs : EventArgs
    {
        private DraroTecRequest _request;

        private DraroTecResponse _response;
        private string _localExecutionResult;
        public DraroTecEventArgs(DraroTecRequest request)
        {
            this.Request = request;
        }
        public DraroTecEventArgs(DraroTecResponse response)
        {
            this.Response = response;
        }

        public DraroTecEventArgs(DraroTecRequest request, DraroTecResponse response)
        {
            this.Request = request;
            this.Response = response;
        }

        public DraroTecRequest Request { get => _request; set => _request = value; }
        public DraroTecResponse Response { get => _response; set => _response = value; }
        public string LocalExecutionResult { get => _localExecutionResult; set => _localExecutionResult = value; }
    }
}
