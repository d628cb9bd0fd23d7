using System;
using System.IO;
using System.Net;
using System.Text;

namespace CytaTro.Server.DraroTec
{
    /// <summary>
    /// Carries a request to the server, or to the local handler, and returns the answer text.
    /// </summary>
    public static class DraroTecUtil
    {
        /// <summary>
        /// Local execution raises executeLocally and returns the handler's LocalExecutionResult;
        /// otherwise the request XML is posted to the gateway host and port and the body returned.
        /// </summary>
        public static string ExecuteRequest(DraroTecRequest request, DraroTecHostingConfig config, string modulePathForLocalMode, EventHandler<DraroTecEventArgs> executeLocally)
        {
            if (request.LocalExecution || config.Mode == BradeVanServiceHostingMode.Local)
            {
                DraroTecEventArgs args = new DraroTecEventArgs(request);
                if (executeLocally != null)
                {
                    executeLocally(null, args);
                }
                return args.LocalExecutionResult;
            }

            string scheme = config.Protocol == BradeVanServiceHostingProtocol.Https ? Uri.UriSchemeHttps : Uri.UriSchemeHttp;
            HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(new UriBuilder(scheme, request.GatewayHostname, request.GatewayPort).Uri);
            webRequest.Method = "POST";
            webRequest.ContentType = "text/xml; charset=utf-8";
            webRequest.AutomaticDecompression = BradeVanDispatcherConfiguration.SupportedDecompressionMethods;
            byte[] body = Encoding.UTF8.GetBytes(request.ToXml());
            webRequest.ContentLength = body.Length;
            using (Stream requestStream = webRequest.GetRequestStream())
            {
                requestStream.Write(body, 0, body.Length);
            }
            using (WebResponse webResponse = webRequest.GetResponse())
            using (StreamReader reader = new StreamReader(webResponse.GetResponseStream(), Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
