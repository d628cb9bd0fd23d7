using System;
using System.Threading;
using CytaTro.Server.DraroTec;
using CytaTro.Utils;
using RoyalDocumentLibrary;

namespace Example
{
    /// <summary>
    /// Runs a command on the DraroTec server (or its stand-in) on 127.0.0.1:PORT, then a local
    /// execution and the document store (save, list, open), and prints the results.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            // The port is required as the first argument. A missing argument throws
            // IndexOutOfRangeException, and text that is not a number throws FormatException.
            int port = int.Parse(args[0]);

            // No credentials are given. Host and port are set by initializer after construction,
            // so they must be in place before Execute is called.
            ManagementConnectionHelper remote = new ManagementConnectionHelper("Example.Module", null) { EndpointHost = "127.0.0.1", EndpointPort = port };
            Print("remote", Run(remote, () => remote.Execute("Echo", new SerializableDictionary<string, string> { { "greeting", "hello" }, { "count", "2" } })));

            ManagementConnectionHelper local = new ManagementConnectionHelper("Example.Module", null);
            // The handler must be attached before a local Execute. The tests show that a helper
            // with no ExecuteLocally handler throws InvalidOperationException.
            local.ExecuteLocally += (sender, e) =>
            {
                ResponseBuilder builder = new ResponseBuilder();
                builder.AddResultTableColumn("Name", "Name", typeof(string));
                builder.AddResultTableColumn("Value", "Value", typeof(string));
                builder.AddResultTableRow("machine", Environment.MachineName);
                DraroTecResponse response = new DraroTecResponse(e.Request.RequestID);
                response.ServiceResponses.Add(new DraroTecSingleResponse(e.Request.RequestID) { ResponseData = builder.GetResponseData() });
                // The result is response XML, and its RequestID matches the request.
                e.LocalExecutionResult = response.ToXml();
            };
            Print("local", Run(local, () => local.Execute("Inventory", executeLocally: true)));

            RoyalManagementEndpoint endpoint = new RoyalManagementEndpoint { Host = "127.0.0.1", Port = port, SessionId = Guid.NewGuid() };
            RoyalDocumentLibrary.RoyalDocument document = new RoyalDocumentLibrary.RoyalDocument();
            document.ManagementEndpoints.Add(endpoint);
            DocStoreHelper store = new DocStoreHelper();
            // An empty second argument gives a new document, as in the tests, where each save
            // returns a fresh id.
            DocStoreEventArgs saved = Store(store, false, () => store.SaveDocument(endpoint, string.Empty, "example document", document));
            Print("save", saved);
            Print("list", Store(store, true, () => store.GetDocumentList(endpoint)));
            // This depends on the save answer holding at least one entry. A save that timed out
            // leaves saved null.
            Print("open", Store(store, false, () => store.OpenDocument(endpoint, saved.Documents[0].DocumentId.ToString(), "example document")));
        }

        /// <summary>
        /// The list flag picks the event, DocumentListReceived or DocumentContentReceived. The
        /// handler is attached before the call, so an event raised during it is not lost. It is
        /// removed afterwards, so later calls on the same store do not reach it.
        /// </summary>
        private static DocStoreEventArgs Store(DocStoreHelper store, bool list, Action call)
        {
            DocStoreEventArgs answer = null;
            ManualResetEventSlim done = new ManualResetEventSlim();
            EventHandler<DocStoreEventArgs> handler = (sender, e) => { answer = e; done.Set(); };
            if (list) store.DocumentListReceived += handler; else store.DocumentContentReceived += handler;
            call();
            // The wait ends after 30 s even with no event. In that case answer stays null and
            // Print throws NullReferenceException.
            done.Wait(TimeSpan.FromSeconds(30));
            if (list) store.DocumentListReceived -= handler; else store.DocumentContentReceived -= handler;
            return answer;
        }

        private static void Print(string title, DocStoreEventArgs answer)
        {
            Console.WriteLine(title + ": " + answer.Action + " " + (answer.Exception == null ? "" : answer.Exception.Message));
            foreach (DocStoreEntry entry in answer.Documents)
            {
                Console.WriteLine("  " + entry.DocumentId + " " + entry.DocumentName + " " + entry.LastModified + " " + entry.DocumentContent);
            }
        }

        /// <summary>
        /// The handler is attached before the call. Each Run adds a handler that stays attached,
        /// and here each helper is run only once.
        /// </summary>
        private static DraroTecEventArgs Run(ManagementConnectionHelper helper, Action call)
        {
            DraroTecEventArgs answer = null;
            ManualResetEventSlim done = new ManualResetEventSlim();
            helper.ResponseRetrieved += (sender, e) => { answer = e; done.Set(); };
            call();
            done.Wait(TimeSpan.FromSeconds(30));
            return answer;
        }

        private static void Print(string title, DraroTecEventArgs answer)
        {
            Console.WriteLine(title + ": " + answer.Response.ResponseState + " " + answer.Response.ResponseErrorText + " server version " + answer.Response.ServerVersion);
            RUDataTable rows = SharedUtils.GetMergedResultRUDataTables(answer.Response);
            // With no result table, only the status line is printed.
            if (rows == null)
            {
                return;
            }
            foreach (RUDataRow row in rows.Rows)
            {
                // The Name and Value columns are the ones built by the local handler above and by
                // the server's argument echo.
                Console.WriteLine("  " + row["Name"] + " = " + row["Value"]);
            }
        }
    }
}
