using System;
using System.Collections.Generic;
using System.Globalization;
using CytaTro.Utils;
using RoyalDocumentLibrary;

#if !PORTABLE
namespace CytaTro.Server.DraroTec
{

    /// <summary>
    /// This helper object establishes a connection to the RoyalDocument Storage Management endpoint
    /// and allows the application to pull, load and save RoyalDocument files on the remote endpoint. 
    /// </summary>
    public class DocStoreHelper
    {

        private const string DOCUMENT_MODULE = "DraroTec.ManagementEndpoint.Module.RoyalDocumentStore";
        private const string GET_DOCUMENT_LIST_COMMAND = "GetDocumentList";
        private const string LOAD_DOCUMENT_COMMAND = "LoadDocument";
        private const string SAVE_DOCUMENT_COMMAND = "SaveDocument";

        private Guid m_GetDocListRequestId = Guid.Empty;

        public Guid GetDocumentListRequestId
        {
            get { return m_GetDocListRequestId; }
            set { m_GetDocListRequestId = value; }
        } 
        

        /// <summary>
        /// An event that is fired when the document list is returned from the endpoint. 
        /// Use the DocStoreEventArgs.Documents list to access the DocStoreEntry objects 
        /// that are available from the endpoint. 
        /// </summary>
        public event EventHandler<DocStoreEventArgs> DocumentListReceived;

        /// <summary>
        /// An event that is fired when the endpoint answers a load or save request. 
        /// The returned document entry will appear in the DocStoreEventArgs.Documents list.
        /// </summary>
        public event EventHandler<DocStoreEventArgs> DocumentContentReceived;

        /// <summary>
        /// This method connects a RoyalManagementEndpoint and requests the Document List Response 
        /// </summary>
        /// <param name="draroTecObject">The RoyalManagementEndpoint to connect to.</param>
        public void GetDocumentList(RoyalManagementEndpoint draroTecObject)
        {
            if (draroTecObject == null)
                return;

            ManagementConnectionHelper rsconn = new ManagementConnectionHelper(DOCUMENT_MODULE, null, null, String.Empty);

            rsconn.ManagementEndpoint = draroTecObject;
            rsconn.RequestSent += roy_DocStoreGetDocumentListRequestSent;
            rsconn.ResponseRetrieved += roy_DocStoreGetDocumentListResponse;

            SerializableDictionary<string, string> paramDic = new SerializableDictionary<string, string>();
            paramDic[Consts.SESSION_ID_KEY] = draroTecObject.SessionId.ToString();

            rsconn.Execute(GET_DOCUMENT_LIST_COMMAND, paramDic);
        }


        public void OpenDocument(RoyalManagementEndpoint draroTecObject, string documentId, string documentName)
        {
            ManagementConnectionHelper rsconn = new ManagementConnectionHelper(DOCUMENT_MODULE, null, null, String.Empty);
            rsconn.ManagementEndpoint = draroTecObject;
            rsconn.ResponseRetrieved += GetDocumentContentResponse;

            SerializableDictionary<string, string> paramDic = new SerializableDictionary<string, string>();
            paramDic["DocumentId"] = documentId;
            paramDic["DocumentName"] = documentName;
            paramDic[Consts.SESSION_ID_KEY] = draroTecObject.SessionId.ToString();

            rsconn.Execute(LOAD_DOCUMENT_COMMAND, paramDic);


        }

        /// <summary>
        /// Save the RoyalDocument object to the Management Endpoint. 
        /// </summary>
        public void SaveDocument(RoyalManagementEndpoint draroTecObject, string documentId, string documentName, RoyalDocumentLibrary.RoyalDocument document)
        {
            ManagementConnectionHelper rsconn = new ManagementConnectionHelper(DOCUMENT_MODULE, null, null, String.Empty);
            rsconn.ManagementEndpoint = draroTecObject;
            rsconn.ResponseRetrieved += GetDocumentContentResponse;


            SerializableDictionary<string, string> paramDic = new SerializableDictionary<string, string>();
			paramDic["Content"] = ByteIO.Base64Encode(document.ConvertToXml());
            paramDic["DocumentId"] = documentId;
            paramDic["DocumentName"] = documentName;
			paramDic["DocumentData"] = document.ConvertToXml();

            paramDic[Consts.SESSION_ID_KEY] = draroTecObject.SessionId.ToString();

            rsconn.Execute(SAVE_DOCUMENT_COMMAND, paramDic);
        }


        private void roy_DocStoreGetDocumentListRequestSent(object sender, DraroTecEventArgs e)
        {
            GetDocumentListRequestId = e.Request.RequestID;
        }


        private void roy_DocStoreGetDocumentListResponse(object sender, DraroTecEventArgs e)
        {
            ManagementConnectionHelper rsconn = sender as ManagementConnectionHelper;
            if (rsconn == null)
                return;

            rsconn.RequestSent -= roy_DocStoreGetDocumentListRequestSent;
            rsconn.ResponseRetrieved -= roy_DocStoreGetDocumentListResponse;
            rsconn.Dispose();

            //only the answer to the latest list request is handled
            if (GetDocumentListRequestId != e.Request.RequestID)
                return;

            DocStoreEventArgs dsEvent = new DocStoreEventArgs();

            if (e.Request.RequestCommand == LOAD_DOCUMENT_COMMAND)
                dsEvent.Action = DocStoreAction.Action.Load;
            else if (e.Request.RequestCommand == SAVE_DOCUMENT_COMMAND)
                dsEvent.Action = DocStoreAction.Action.Save;

            if (e.Response.ResponseState == ResponseStates.State_UnknownError)
            {
                dsEvent.Exception = new DocStoreException(Consts.MSG_DOCUMENTSTORE_REQUEST_TIMEOUT, true);
                System.EventHandler<DocStoreEventArgs> docEvent = DocumentListReceived;
                if (docEvent != null)
                    docEvent(this, dsEvent);
                return;
            }

            if (e.Response.ResponseState != ResponseStates.State_Success)
            {
                var serverException = e == null ? null : e.Response == null ? null : e.Response.ResponseErrorInfo == null ? null : e.Response.ResponseErrorInfo.ToException();
                dsEvent.Exception = serverException == null ? new DocStoreException(String.Format(Consts.MSG_DOCUMENTSTORE_REQUEST_FAILED, e.Response.ResponseState)) : new DocStoreException(serverException.Message, false, serverException);

                System.EventHandler<DocStoreEventArgs> docEvent = DocumentListReceived;
                if (docEvent != null)
                    docEvent(this, dsEvent);
                return;
            }

            try
            {
                RUDataTable dt = SharedUtils.GetMergedResultRUDataTables(e.Response);

                if (dt.Rows.Count == 0)
                {
                    dsEvent.Exception = new DocStoreException(Consts.MSG_DOCUMENTSTORE_NO_DOCUMENTS, false);
                    System.EventHandler<DocStoreEventArgs> emptyEvent = DocumentListReceived;
                    if (emptyEvent != null)
                        emptyEvent(this, dsEvent);
                    return;
                }

                Guid sessionId = Guid.Parse(e.Request.RequestArguments[Consts.SESSION_ID_KEY]);

                foreach (RUDataRow row in dt.Rows)
                {
                    DateTime lastModified = row[3] is DateTime ? (DateTime)row[3] : DateTime.Parse(Convert.ToString(row[3]), CultureInfo.InvariantCulture);

                    List<DocStoreEntry> entries = dsEvent.Documents;
                    DocStoreEntry newdoc = new DocStoreEntry();
                    newdoc.DocumentId = Guid.Parse(Convert.ToString(row[0]));
                    newdoc.DocumentName = Convert.ToString(row[1]);
                    newdoc.DocumentDescription = Convert.ToString(row[2]);
                    newdoc.LastModified = lastModified;
                    newdoc.DraroTecId = sessionId;

                    entries.Add(newdoc);
                }

                System.EventHandler<DocStoreEventArgs> docEvent = DocumentListReceived;
                if (docEvent != null)
                    docEvent(this, dsEvent);
            }
            catch (Exception ex)
            {
                dsEvent.Exception = new DocStoreException(ex.Message, false, ex);
                System.EventHandler<DocStoreEventArgs> docEvent = DocumentListReceived;
                if (docEvent != null)
                    docEvent(this, dsEvent);
            }
        }

        private void GetDocumentContentResponse(object sender, DraroTecEventArgs e)
        {
            ManagementConnectionHelper rsconn = sender as ManagementConnectionHelper;
            if (rsconn == null)
                return;

            rsconn.ResponseRetrieved -= GetDocumentContentResponse;
            rsconn.Dispose();

            DocStoreAction.Action action = DocStoreAction.Action.Unknown;
            DocStoreEventArgs dsEvent = new DocStoreEventArgs();

            if (e.Request.RequestCommand == LOAD_DOCUMENT_COMMAND)
            {
                dsEvent.Action = DocStoreAction.Action.Load;
                action = DocStoreAction.Action.Load;
            }
            else if (e.Request.RequestCommand == SAVE_DOCUMENT_COMMAND)
            {
                dsEvent.Action = DocStoreAction.Action.Save;
                action = DocStoreAction.Action.Save;
            }
            else
            {
                throw new DocStoreException(String.Format(Consts.MSG_DOCUMENTSTORE_UNKNOWN_COMMAND, e.Request.RequestCommand));
            }

            if (e.Response.ResponseState == ResponseStates.State_UnknownError)
            {
                dsEvent.Exception = new DocStoreException(Consts.MSG_DOCUMENTSTORE_REQUEST_TIMEOUT, true);
                System.EventHandler<DocStoreEventArgs> docEvent = DocumentContentReceived;
                if (docEvent != null)
                    docEvent(this, dsEvent);
                return;
            }

            if (e.Response.ResponseState != ResponseStates.State_Success)
            {
                var serverException = e == null ? null : e.Response == null ? null : e.Response.ResponseErrorInfo == null ? null : e.Response.ResponseErrorInfo.ToException();
                dsEvent.Exception = serverException == null ? new DocStoreException(String.Format(Consts.MSG_DOCUMENTSTORE_REQUEST_FAILED, e.Response.ResponseState)) : new DocStoreException(serverException.Message, false, serverException);

                System.EventHandler<DocStoreEventArgs> docEvent = DocumentContentReceived;
                if (docEvent != null)
                    docEvent(this, dsEvent);
                return;
            }

            try
            {
                RUDataTable dt = SharedUtils.GetMergedResultRUDataTables(e.Response);
                Guid sessionId = Guid.Parse(e.Request.RequestArguments[Consts.SESSION_ID_KEY]);

                List<DocStoreEntry> entries = dsEvent.Documents;
                DocStoreEntry requestedDoc = new DocStoreEntry();
                requestedDoc.DocumentId = Guid.Parse(Convert.ToString(dt.Rows[0][0]));
                requestedDoc.DocumentName = Convert.ToString(dt.Rows[0][1]);
                requestedDoc.DocumentContent = Convert.ToString(dt.Rows[0][2]);
                requestedDoc.LastModified = dt.Rows[0][3] is DateTime ? (DateTime)dt.Rows[0][3] : DateTime.Parse(Convert.ToString(dt.Rows[0][3]), CultureInfo.InvariantCulture);
                requestedDoc.DraroTecId = sessionId;
                requestedDoc.Action = action;
                entries.Add(requestedDoc);

                System.EventHandler<DocStoreEventArgs> docEvent = DocumentContentReceived;
                if (docEvent != null)
                    docEvent(this, dsEvent);
            }
            catch (Exception ex)
            {
                DocStoreException storeEx = new DocStoreException(ex.Message, false);
                storeEx.Action = action;
                dsEvent.Exception = storeEx;

                System.EventHandler<DocStoreEventArgs> docEvent = DocumentContentReceived;
                if (docEvent != null)
                    docEvent(this, dsEvent);
            }
        }
	}
}
#endif
