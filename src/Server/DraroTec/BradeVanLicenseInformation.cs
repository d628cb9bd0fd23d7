using System;

namespace CytaTro.Server.DraroTec
{
    /// <summary>
    /// Licence data a server sends with its answers: the hashes of the licences in use and the
    /// server versions the licence covers.
    /// </summary>
    public class BradeVanLicenseInformation
    {
        private string licenseHashes;
        private string serverVersion;
        private string maxServerVersion;

        /// <summary>
        /// Hashes joined with DraroTecConst.LicenseHashSeparator.
        /// </summary>
        public string LicenseHashes
        {
            get { return licenseHashes; }
            set { licenseHashes = value; }
        }

        public string ServerVersion
        {
            get { return serverVersion; }
            set { serverVersion = value; }
        }

        /// <summary>
        /// The newest server version the licence covers.
        /// </summary>
        public string MaxServerVersion
        {
            get { return maxServerVersion; }
            set { maxServerVersion = value; }
        }

        /// <summary>
        /// Throws a DraroTecException unless MaxServerVersion is set and not older than
        /// ServerVersion.
        /// </summary>
        public void CheckServerVersion()
        {
            Version max, server;
            if (!Version.TryParse(maxServerVersion ?? "", out max) || !Version.TryParse(serverVersion ?? "", out server))
            {
                throw new DraroTecException("The licence does not name the server versions it covers.");
            }
            if (server > max)
            {
                throw new DraroTecException("The licence does not cover server version " + serverVersion + ".");
            }
        }
    }
}
