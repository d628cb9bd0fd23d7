namespace CytaTro.Server.DraroTec
{
    /// <summary>
    /// Marks of the server's answer text and the licence-in-use check.
    /// </summary>
    public static class DraroTecConst
    {
        /// <summary>
        /// The server wraps its answer in this mark.
        /// </summary>
        public const string ResponseMark = "\"";
        public const string ResponseEscapedMark = "\\\"";
        /// <summary>
        /// A line break as the server escapes it: backslash r backslash n as text.
        /// </summary>
        public const string ResponseEscapedLineBreak = "\\r\\n";
        public const string LicenseHashSeparator = ";";
        public const string LicenseInUseMessage = "The licence is already in use by another client.";
        public const string ResponseParseFailedText = " [the response could not be parsed]";
        /// <summary>
        /// A client whose address is unknown.
        /// </summary>
        public const string ExemptClientId = "";
        public const string ExemptClientIdAlternate = "127.0.0.1";
        /// <summary>
        /// Stands for "no licence" in a hash list and never conflicts.
        /// </summary>
        public const string EmptyLicenseHash = "EMPTY";
        public const string ServiceDescriptionFormat = "BradeVanService: config=[{0}] licences=[{1}] module path=[{2}]";
    }
}
