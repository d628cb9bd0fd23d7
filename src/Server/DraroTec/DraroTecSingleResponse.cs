/*
 * Carries the outcome of one request: its ID, a state, optional error details, warnings, a result
 * data set and license information. It converts to and from XML through SharedUtils. Reading from
 * XML also runs the license's server-version check whenever license information is present.
 */
using System;
using System.Collections.Generic;
using CytaTro.Utils;

namespace CytaTro.Server.DraroTec
{
    public class DraroTecSingleResponse
    {
        private const string SERVER_VERSION = "ServerVersion";
        private Guid m_RequestID;
        private ResponseStates m_ResponseState;
        private SerializableException m_ResponseErrorInfo;
        private string m_ResponseErrorText;
        private List<string> m_ResponseWarningsList;
        private RUDataSet m_ResponseData;
        private BradeVanLicenseInformation m_LicenseInformation;


        /// <summary>
        /// Chains to the Guid constructor with Guid.Empty, so both constructors set up the same
        /// defaults.
        /// </summary>
        public DraroTecSingleResponse()
            :
                this(Guid.Empty)
        {
        }

        /// <summary>
        /// A new response starts in the success state with an empty warnings list and no error info
        /// or text; ResponseData and LicenseInformation are left null until assigned.
        /// </summary>
        public DraroTecSingleResponse(Guid requestID)
        {
            RequestID = requestID;

            ResponseState = ResponseStates.State_Success;

            ResponseWarningsList = new List<string>();

            m_ResponseErrorInfo = null;
            m_ResponseErrorText = null;
        }

        public Guid RequestID
        {
            get { return m_RequestID; }
            set { m_RequestID = value; }
        }

        public ResponseStates ResponseState
        {
            get { return m_ResponseState; }
            set { m_ResponseState = value; }
        }

        public SerializableException ResponseErrorInfo
        {
            get { return m_ResponseErrorInfo; }
            set { m_ResponseErrorInfo = value; }
        }

        public string ResponseErrorText
        {
            get { return m_ResponseErrorText; }
            set { m_ResponseErrorText = value; }
        }

        public List<string> ResponseWarningsList
        {
            get { return m_ResponseWarningsList; }
            set { m_ResponseWarningsList = value; }
        }

        public RUDataSet ResponseData
        {
            get { return m_ResponseData; }
            set { m_ResponseData = value; }
        }

        public BradeVanLicenseInformation LicenseInformation
        {
            get { return m_LicenseInformation; }
            set { m_LicenseInformation = value; }
        }
        
        /// <summary>
        /// Deserializes the XML into a response, then calls CheckServerVersion on its license
        /// information. Responses without license information skip that check.
        /// </summary>
        public static DraroTecSingleResponse FromXml(string xml)
        {
            DraroTecSingleResponse obj = SharedUtils.Deserialize<DraroTecSingleResponse>(xml);
            if (obj.LicenseInformation != null)
            {
                obj.LicenseInformation.CheckServerVersion();
            }
            return obj;
        }

        /// <summary>
        /// Serializes the whole response with SharedUtils, giving the XML form that FromXml reads
        /// back.
        /// </summary>
        public string ToXml()
        {
            return SharedUtils.Serialize<DraroTecSingleResponse>(this);
        }
    }
}
