// Stand-in for the outside RoyalDocumentLibrary, which is not available here.
// Only the types and members the CytaTro library calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace RoyalDocumentLibrary
{
    public class CredentialInfo
    {
        public string UserName { get; set; }
        public string Password { get; set; }
    }

    public class RoyalException : Exception
    {
        public RoyalException(string message) : base(message)
        {
        }
    }

    public enum ObjectScopes
    {
        All
    }

    public class RoyalManagementEndpoint
    {
        public Guid ID { get; set; } = Guid.NewGuid();
        public string Host { get; set; }
        public int Port { get; set; }
        public int Protocol { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public Guid SessionId { get; set; }
    }

    /// <summary>
    /// A document holding management endpoints.
    /// </summary>
    public class RoyalDocument
    {
        public List<RoyalManagementEndpoint> ManagementEndpoints { get; set; } = new List<RoyalManagementEndpoint>();

        public object GetObjectByID(Guid id, ObjectScopes scope)
        {
            return ManagementEndpoints.Find(endpoint => endpoint.ID == id);
        }

        public string ConvertToXml()
        {
            using (StringWriter writer = new StringWriter())
            {
                new XmlSerializer(typeof(RoyalDocument)).Serialize(writer, this);
                return writer.ToString();
            }
        }
    }

    public class RoyalConnection
    {
        public Guid ManagementEndpointID { get; set; }
        public string Host { get; set; }
        public RoyalDocument RoyalDocument { get; set; }

        public T TemporaryGet<T>(Func<T> getter)
        {
            return getter();
        }
    }

    public class RoyalWindowsEventsConnection
    {
        public string Log { get; set; }
        public int FilterLevel { get; set; }
        public int FilterIDMode { get; set; }
        public int FilterID1 { get; set; }
        public int FilterID2 { get; set; }
        public int FilterTimeRangeMode { get; set; }
        public int FilterTimeRangeRelativeUnit { get; set; }
        public int FilterTimeRangeRelativeValue { get; set; }
        public bool FilterTimeRangeSpecificDateTimeFromEnabled { get; set; }
        public DateTime FilterTimeRangeSpecificDateTimeFrom { get; set; }
        public bool FilterTimeRangeSpecificDateTimeToEnabled { get; set; }
        public DateTime FilterTimeRangeSpecificDateTimeTo { get; set; }
        public string FilterAdvancedFilter { get; set; }
    }

    public static class StringExtensions
    {
        /// <summary>
        /// Joins the two parts with one space; an empty left side gives the right side.
        /// </summary>
        public static string PathAdd(this string left, string right)
        {
            return string.IsNullOrEmpty(left) ? right : left + " " + right;
        }
    }
}
