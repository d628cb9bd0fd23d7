using System;
using System.Linq;
using System.Threading;
using CytaTro.Server.DraroTec;
using CytaTro.Utils;
using RoyalDocumentLibrary;
using Xunit;

namespace CytaTro.Tests
{
    public class DocStoreTests
    {
        private static RoyalManagementEndpoint Endpoint(int port)
        {
            // A fresh SessionId per endpoint lets the tests check that it comes back as DraroTecId
            // on each entry.
            return new RoyalManagementEndpoint { Host = "127.0.0.1", Port = port, SessionId = Guid.NewGuid() };
        }

        private static RoyalDocumentLibrary.RoyalDocument Document(string host)
        {
            RoyalDocumentLibrary.RoyalDocument document = new RoyalDocumentLibrary.RoyalDocument();
            // The host makes each document's XML, and so its stored content, different.
            document.ManagementEndpoints.Add(new RoyalManagementEndpoint { Host = host });
            return document;
        }

        /// <summary>
        /// Runs the call and returns what the event of that name raised.
        /// </summary>
        private static DocStoreEventArgs Await(DocStoreHelper store, bool list, Action<DocStoreHelper> call)
        {
            DocStoreEventArgs received = null;
            ManualResetEventSlim done = new ManualResetEventSlim();
            EventHandler<DocStoreEventArgs> handler = (sender, e) => { received = e; done.Set(); };
            if (list) store.DocumentListReceived += handler; else store.DocumentContentReceived += handler;
            call(store);
            Assert.True(done.Wait(TimeSpan.FromSeconds(30)), "no event");
            if (list) store.DocumentListReceived -= handler; else store.DocumentContentReceived -= handler;
            return received;
        }

        private static DocStoreEntry Save(DocStoreHelper store, RoyalManagementEndpoint endpoint, string name, RoyalDocumentLibrary.RoyalDocument document)
        {
            // An empty id string saves a new document. Each save must return exactly one entry
            // with a new id.
            DocStoreEventArgs saved = Await(store, false, s => s.SaveDocument(endpoint, string.Empty, name, document));
            Assert.Null(saved.Exception);
            Assert.Equal(DocStoreAction.Action.Save, saved.Action);
            return saved.Documents.Single();
        }

        [Fact]
        public void SavedDocumentsComeBackWithIdContentAndSession()
        {
            using (StandIn server = new StandIn())
            {
                RoyalManagementEndpoint endpoint = Endpoint(server.Port);
                DocStoreHelper store = new DocStoreHelper();
                RoyalDocumentLibrary.RoyalDocument first = Document("first.invalid");

                DocStoreEntry one = Save(store, endpoint, "one", first);
                DocStoreEntry two = Save(store, endpoint, "two", Document("second.invalid"));

                Assert.NotEqual(Guid.Empty, one.DocumentId);
                Assert.NotEqual(one.DocumentId, two.DocumentId);
                Assert.Equal("one", one.DocumentName);
                // The stored content is the Base64 of the document's XML.
                Assert.Equal(ByteIO.Base64Encode(first.ConvertToXml()), one.DocumentContent);
                Assert.Equal(endpoint.SessionId, one.DraroTecId);
                Assert.Equal(DocStoreAction.Action.Save, one.Action);
                // The range is plus or minus one day, so the check holds whether the time comes
                // back as UTC or local.
                Assert.InRange(one.LastModified, DateTime.Now.AddDays(-1), DateTime.Now.AddDays(1));
            }
        }

        [Fact]
        public void DocumentListHoldsEveryStoredDocument()
        {
            using (StandIn server = new StandIn())
            {
                RoyalManagementEndpoint endpoint = Endpoint(server.Port);
                DocStoreHelper store = new DocStoreHelper();

                DocStoreEventArgs empty = Await(store, true, s => s.GetDocumentList(endpoint));
                // An empty store is reported as a non-informational exception carrying
                // MSG_DOCUMENTSTORE_NO_DOCUMENTS, with no entries.
                Assert.Equal(Consts.MSG_DOCUMENTSTORE_NO_DOCUMENTS, empty.Exception.Message);
                Assert.False(empty.Exception.IsInformation);
                Assert.Empty(empty.Documents);

                DocStoreEntry one = Save(store, endpoint, "one", Document("a.invalid"));
                DocStoreEntry two = Save(store, endpoint, "two", Document("b.invalid"));
                DocStoreEventArgs listed = Await(store, true, s => s.GetDocumentList(endpoint));

                Assert.Null(listed.Exception);
                // The list order is not fixed, so both sides are sorted before comparing.
                Assert.Equal(new[] { one.DocumentId, two.DocumentId }.OrderBy(id => id), listed.Documents.Select(d => d.DocumentId).OrderBy(id => id));
                Assert.Equal(new[] { "one", "two" }, listed.Documents.Select(d => d.DocumentName).OrderBy(n => n));
                Assert.All(listed.Documents, d => Assert.Equal(endpoint.SessionId, d.DraroTecId));
            }
        }

        [Fact]
        public void OpenDocumentLoadsItsContent()
        {
            using (StandIn server = new StandIn())
            {
                RoyalManagementEndpoint endpoint = Endpoint(server.Port);
                DocStoreHelper store = new DocStoreHelper();
                RoyalDocumentLibrary.RoyalDocument wanted = Document("wanted.invalid");
                // Another document is saved first, so the load must pick the wanted document by
                // id, not by position.
                Save(store, endpoint, "other", Document("other.invalid"));
                DocStoreEntry saved = Save(store, endpoint, "wanted", wanted);

                DocStoreEventArgs listed = Await(store, true, s => s.GetDocumentList(endpoint));
                DocStoreEventArgs opened = Await(store, false, s => s.OpenDocument(endpoint, saved.DocumentId.ToString(), "wanted"));

                Assert.Equal(DocStoreAction.Action.Load, opened.Action);
                DocStoreEntry entry = opened.Documents.Single();
                Assert.Equal(saved.DocumentId, entry.DocumentId);
                Assert.Equal(DocStoreAction.Action.Load, entry.Action);
                Assert.Equal(ByteIO.Base64Encode(wanted.ConvertToXml()), entry.DocumentContent);
                // Load and list must agree on LastModified for the same document.
                Assert.Equal(listed.Documents.Single(d => d.DocumentId == saved.DocumentId).LastModified, entry.LastModified);
            }
        }

        [Fact]
        public void FailedCallReachesTheEventWithAnException()
        {
            // Nothing listens on this port, so the calls fail. The failure must still arrive
            // through the event, with an exception and no entries, rather than being thrown.
            RoyalManagementEndpoint endpoint = Endpoint(StandIn.FreePort());
            DocStoreHelper store = new DocStoreHelper();

            DocStoreEventArgs list = Await(store, true, s => s.GetDocumentList(endpoint));
            DocStoreEventArgs open = Await(store, false, s => s.OpenDocument(endpoint, Guid.NewGuid().ToString(), "missing"));

            Assert.IsType<DocStoreException>(list.Exception);
            Assert.Empty(list.Documents);
            // The failure message is MSG_DOCUMENTSTORE_REQUEST_FAILED formatted with the response
            // state.
            Assert.Equal(string.Format(Consts.MSG_DOCUMENTSTORE_REQUEST_FAILED, ResponseStates.State_ConnectionError), open.Exception.Message);
            Assert.Equal(DocStoreAction.Action.Load, open.Action);
            Assert.Empty(open.Documents);
        }
    }
}
