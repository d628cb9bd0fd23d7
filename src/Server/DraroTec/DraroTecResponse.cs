/*
 * Carries the outcome of one request: per-service responses and exceptions, warnings, a state,
 * error details, license and version data, and the raw request and answer texts. The constructors
 * fill every list and the license object, so callers can add to them at once. FromXml and ToXml
 * turn the object into XML and back through SharedUtils.
 */
using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using CytaTro.Server.DraroTec.Helper;
using RoyalDocument;

namespace CytaTro.Server.DraroTec
{
	public class DraroTecResponse
	{
		private Guid _RequestID;
		private DraroTecRequest _Request;
		private List<DraroTecSingleResponse> _ServiceResponses;
		private List<DraroTecSingleResponse> _ServiceExceptions;
		private List<string> _ResponseWarningsList;
		private ResponseStates _ResponseState;
		private SerializableException _ResponseErrorInfo;
		private string _ResponseErrorText;
		private BradeVanLicenseInformation _LicenseInformation;
		private string _ServerVersion;
		private int _ContractVersion;
		private string _ResponseContent;
		private string _RequestContent;

		public Guid RequestID
		{
			get { return _RequestID; }
			set { _RequestID = value; }
		}

		public DraroTecRequest Request
		{
			get { return _Request; }
			set { _Request = value; }
		}

		public List<DraroTecSingleResponse> ServiceResponses
		{
			get { return _ServiceResponses; }
			set { _ServiceResponses = value; }
		}

		public List<DraroTecSingleResponse> ServiceExceptions
		{
			get { return _ServiceExceptions; }
			set { _ServiceExceptions = value; }
		}

		public List<string> ResponseWarningsList
		{
			get { return _ResponseWarningsList; }
			set { _ResponseWarningsList = value; }
		}

		public ResponseStates ResponseState
		{
			get { return _ResponseState; }
			set { _ResponseState = value; }
		}

		public SerializableException ResponseErrorInfo
		{
			get { return _ResponseErrorInfo; }
			set { _ResponseErrorInfo = value; }
		}

		public string ResponseErrorText
		{
			get { return _ResponseErrorText; }
			set { _ResponseErrorText = value; }
		}

		public BradeVanLicenseInformation LicenseInformation
		{
			get { return _LicenseInformation; }
			set { _LicenseInformation = value; }
		}

		public string ServerVersion
		{
			get { return _ServerVersion; }
			set { _ServerVersion = value; }
		}

		public int ContractVersion
		{
			get { return _ContractVersion; }
			set { _ContractVersion = value; }
		}

		/// <summary>
		/// The answer text as received, kept when it could not be read.
		/// </summary>
		public string ResponseContent
		{
			get { return _ResponseContent; }
			set { _ResponseContent = value; }
		}

		/// <summary>
		/// The request XML this answer belongs to, kept on failures.
		/// </summary>
		public string RequestContent
		{
			get { return _RequestContent; }
			set { _RequestContent = value; }
		}

		public const int MinimumContractVersion = 1;

		public const int PreviousContractVersion = 1;

		/// <summary>
		/// True when the request's gateway host is this machine; false without a request.
		/// </summary>
		public bool IsLocalServer
		{
			// Compares the loopback IPv4 address with the request's GatewayHostname, so the result
			// depends on the request set on this response.
			get { return Request != null && NetworkHelper.DestinationIsLocalhost(NetworkHelper.GetLocalIPv4(NetworkInterfaceType.Loopback), Request.GatewayHostname); }
		}

		/// <summary>
		/// Gives RequestID the value Guid.Empty and otherwise sets up the same empty collections as
		/// the other constructor.
		/// </summary>
		public DraroTecResponse()
			: this(Guid.Empty)
		{
		}

		public DraroTecResponse(Guid requestID)
		{
			RequestID = requestID;
			// Both lists start empty, not null, so Add works without null checks.
			ServiceResponses = new List<DraroTecSingleResponse>();
			ServiceExceptions = new List<DraroTecSingleResponse>();
			LicenseInformation = new BradeVanLicenseInformation();
			ResponseWarningsList = new List<string>();
		}

		public static DraroTecResponse FromXml(string xml)
		{
			// If this yields null, or either list is null, the loops below throw a
			// NullReferenceException.
			DraroTecResponse draroTecResponse = SharedUtils.Deserialize<DraroTecResponse>(xml);
			// Goes through responses and exceptions alike and reads the runtime type of each
			// non-null ResponseData; entries whose ResponseData is null are skipped.
			foreach (DraroTecSingleResponse item in draroTecResponse.ServiceResponses)
			{
				if (item.ResponseData != null)
				{
					item.ResponseData.GetType();
				}
			}
			foreach (DraroTecSingleResponse item in draroTecResponse.ServiceExceptions)
			{
				if (item.ResponseData != null)
				{
					item.ResponseData.GetType();
				}
			}
			return draroTecResponse;
		}

		public string ToXml()
		{
			// Produces the XML form that FromXml reads back.
			return SharedUtils.Serialize<DraroTecResponse>(this);
		}
	}
}
