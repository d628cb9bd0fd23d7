// Stand-in for the DraroTec server, which commands other machines and is not rebuilt here.
// It answers the library's request XML over HTTP on 127.0.0.1 with the library's own
// DraroTecResponse and ResponseBuilder: the document-store module keeps the documents it is
// sent; any other module or command gets a result table of the request's arguments.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using CytaTro.Server.DraroTec;

namespace DraroTecServer
{
    public class DraroTecServerStandIn : IDisposable
    {
        private const string DocumentModule = "DraroTec.ManagementEndpoint.Module.RoyalDocumentStore";

        private readonly HttpListener listener = new HttpListener();
        private readonly Dictionary<Guid, StoredDocument> documents = new Dictionary<Guid, StoredDocument>();
        private readonly string serverVersion;
        private readonly string licenseHashes;

        /// <param name="port">Port on 127.0.0.1.</param>
        /// <param name="serverVersion">Version sent as ServerVersion.</param>
        /// <param name="licenseHashes">Hashes sent in LicenseInformation, ';'-separated.</param>
        public DraroTecServerStandIn(int port, string serverVersion, string licenseHashes)
        {
            this.serverVersion = serverVersion;
            this.licenseHashes = licenseHashes;
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        }

        public static void Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: DraroTecServer.exe PORT [SERVER_VERSION] [LICENSE_HASHES]");
                Environment.Exit(2);
            }
            using (DraroTecServerStandIn server = new DraroTecServerStandIn(int.Parse(args[0]), args.Length > 1 ? args[1] : "1.0.0.0", args.Length > 2 ? args[2] : DraroTecConst.EmptyLicenseHash))
            {
                server.Start();
                Console.WriteLine("DraroTec stand-in listening on http://127.0.0.1:" + args[0] + "/");
                Thread.Sleep(Timeout.Infinite);
            }
        }

        public void Start()
        {
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            listener.Close();
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(_ => Answer(context));
            }
        }

        private void Answer(HttpListenerContext context)
        {
            string body;
            using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
            {
                body = reader.ReadToEnd();
            }
            DraroTecRequest request = DraroTecRequest.FromXml(SharedUtils.RemovePreamble(body));

            DraroTecResponse response = new DraroTecResponse(request.RequestID);
            response.ServerVersion = serverVersion;
            response.ContractVersion = DraroTecRequest.AssemblyContractVersion;
            response.LicenseInformation.ServerVersion = serverVersion;
            response.LicenseInformation.LicenseHashes = licenseHashes;
            response.ServiceResponses.Add(new DraroTecSingleResponse(request.RequestID) { ResponseData = Build(request).GetResponseData() });

            string text = SharedUtils.RemovePreamble(response.ToXml())
                .Replace(DraroTecConst.ResponseMark, DraroTecConst.ResponseEscapedMark)
                .Replace("\r\n", DraroTecConst.ResponseEscapedLineBreak)
                .Replace("\n", DraroTecConst.ResponseEscapedLineBreak);
            byte[] bytes = new UTF8Encoding(false).GetBytes(DraroTecConst.ResponseMark + text + DraroTecConst.ResponseMark);
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        private ResponseBuilder Build(DraroTecRequest request)
        {
            ResponseBuilder builder = new ResponseBuilder();
            builder.ComputerName = Environment.MachineName;
            if (request.ManagementModuleID == DocumentModule && Array.IndexOf(new[] { "GetDocumentList", "LoadDocument", "SaveDocument" }, request.RequestCommand) >= 0)
            {
                lock (documents)
                {
                    DocumentStore(request, builder);
                }
                return builder;
            }
            builder.AddResultTableColumn("Name", "Name", typeof(string));
            builder.AddResultTableColumn("Value", "Value", typeof(string));
            foreach (var argument in request.RequestArguments)
            {
                builder.AddResultTableRow(argument.Key, argument.Value);
            }
            builder.TotalRecords = request.RequestArguments.Count;
            return builder;
        }

        private sealed class StoredDocument
        {
            public string Name, Author, Content;
            public DateTime LastModified;
        }

        /// <summary>
        /// Documents are kept under their id. The list answers
        /// (DocumentId, Name, Author, LastModified) rows; load and save answer one
        /// (DocumentId, Name, Content, LastModified) row. The session id is answered as metadata.
        /// </summary>
        private void DocumentStore(DraroTecRequest request, ResponseBuilder builder)
        {
            SerializableDictionary<string, string> arguments = request.RequestArguments;
            string session;
            arguments.TryGetValue(CytaTro.Utils.Consts.SESSION_ID_KEY, out session);
            builder.AddMetadataTableRow(CytaTro.Utils.Consts.SESSION_ID_KEY, session);
            builder.AddResultTableColumn("DocumentId", "DocumentId", typeof(string));
            builder.AddResultTableColumn("Name", "Name", typeof(string));
            string third = request.RequestCommand == "GetDocumentList" ? "Author" : "Content";
            builder.AddResultTableColumn(third, third, typeof(string));
            builder.AddResultTableColumn("LastModified", "LastModified", typeof(DateTime));

            if (request.RequestCommand == "GetDocumentList")
            {
                foreach (KeyValuePair<Guid, StoredDocument> document in documents)
                {
                    builder.AddResultTableRow(document.Key.ToString(), document.Value.Name, document.Value.Author, document.Value.LastModified);
                }
                return;
            }

            string idText;
            Guid id;
            arguments.TryGetValue("DocumentId", out idText);
            if (!Guid.TryParse(idText, out id))
            {
                id = Guid.NewGuid();
            }
            if (request.RequestCommand == "SaveDocument")
            {
                documents[id] = new StoredDocument { Name = arguments["DocumentName"], Author = request.RequestUsername, Content = arguments["Content"], LastModified = DateTime.UtcNow };
            }
            StoredDocument stored;
            if (documents.TryGetValue(id, out stored))
            {
                builder.AddResultTableRow(id.ToString(), stored.Name, stored.Content, stored.LastModified);
            }
        }
    }
}
