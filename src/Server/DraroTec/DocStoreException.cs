/*
 * Exception for document store operations that adds a flag marking the message as informational
 * and the action it concerns. Both properties use the same report-and-rethrow wrapping as the
 * other store types.
 */
using System;
namespace CytaTro.Server.DraroTec
{
	public class DocStoreException : System.Exception
	{
		private bool isInformation;
		private DocStoreAction.Action action;
		/// <summary>
		/// Leaves IsInformation false; like the other overloads, it leaves Action at Unknown until
		/// it is set.
		/// </summary>
		public DocStoreException(string message) : base(message)
		{
		}
		public DocStoreException(string message, bool isInformation) : base(message)
		{
			this.IsInformation = isInformation;
		}
		/// <summary>
		/// Keeps the causing exception as InnerException.
		/// </summary>
		public DocStoreException(string message, bool isInformation, System.Exception innerException) : base(message, innerException)
		{
			this.IsInformation = isInformation;
		}
		public bool IsInformation
		{
			get
			{
				try
				{
					return this.isInformation;
				}
				catch (System.Exception ex)
				{
					Activity.ErrorData(ex, this);
					throw;
				}
			}
			set
			{
				try
				{
					this.isInformation = value;
				}
				catch (System.Exception ex)
				{
					Activity.ErrorData(ex, this, value);
					throw ex;
				}
			}
		}
		public DocStoreAction.Action Action
		{
			get
			{
				try
				{
					return this.action;
				}
				catch (System.Exception ex)
				{
					Activity.ErrorData(ex, this);
					throw;
				}
			}
			set
			{
				try
				{
					this.action = value;
				}
				catch (System.Exception ex)
				{
					Activity.ErrorData(ex, this, value);
					throw ex;
				}
			}
		}
	}
}
