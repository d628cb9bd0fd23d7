namespace CytaTro.Utils
{
    /// <summary>
    /// Metadata table names and document store messages shared by the library.
    /// </summary>
    public static class Consts
    {
        // Columns of the metadata table that ResponseBuilder writes.
        public const string METADATA_TABLE_CU_KEY = "NAME";
        public const string METADATA_TABLE_CU_VALUE = "VALUE";
        public const string METADATA_TABLE_CUSTOM_KEY_VALUE = "VALUE";
        public const string METADATA_TABLE_HVNV_VALUE = "VALUE";

        // Metadata keys.
        public const string METADATA_TABLE_CREDENTIALSUSED = "CREDENTIALS_USED";
        public const string METADATA_TABLE_HYPERVNAMESPACEVERSION = "HYPERV_NAMESPACE_VERSION";

        public const int INIT_DWORD = -1;

        // Document store.
        public const string SESSION_ID_KEY = "SessionId";
        public const string MSG_DOCUMENTSTORE_REQUEST_TIMEOUT = "The document store request timed out.";
        public const string MSG_DOCUMENTSTORE_REQUEST_FAILED = "The document store request failed ({0}).";
        public const string MSG_DOCUMENTSTORE_NO_DOCUMENTS = "The document store holds no documents.";
        public const string MSG_DOCUMENTSTORE_UNKNOWN_COMMAND = "Unknown document store command: {0}";
    }
}
