using System;
namespace CytaTro.Server.DraroTec
{
	/// <summary>
	/// One stored document with its identity, name, content, description, change time, server id
	/// and action.
	/// </summary>
	public class DocStoreEntry
	{
		/// <summary>
		/// Guid fields start as Guid.Empty and string fields as null until they are assigned;
		/// nothing here checks them.
		/// </summary>
		private System.Guid documentId;
		private string documentName;
		private string documentContent;
		private string documentDescription;
		/// <summary>
		/// This starts as DateTime.MinValue, and no time zone is applied or checked.
		/// </summary>
		private System.DateTime lastModified;
		/// <summary>
		/// Id of the server the entry belongs to.
		/// </summary>
		private System.Guid draroTecId;
		/// <summary>
		/// Starts as Unknown, the first enum member.
		/// </summary>
		private DocStoreAction.Action action;
		public DocStoreEntry()
		{
		}
		/// <summary>
		/// Every accessor wraps a plain field read or write; any exception is handed with the
		/// instance, and the value for setters, to a shared handler before it is rethrown.
		/// </summary>
		public System.Guid DocumentId
		{
			get
			{
				System.Guid result;
				try
				{
					result = this.documentId;
				}
				catch (System.Exception expr_09)
				{
					Activity.ErrorData(expr_09, this);
					throw;
				}
				return result;
			}
			set
			{
				try
				{
					this.documentId = value;
				}
				catch (System.Exception ex)
				{
					// The setters rethrow with throw ex, so the trace starts here, while the
					// getters keep the original trace.
					Activity.ErrorData(ex, this, value);
					throw ex;
				}
			}
		}
		public string DocumentName
		{
			get
			{
				string result;
				try
				{
					result = this.documentName;
				}
				catch (System.Exception expr_09)
				{
					Activity.ErrorData(expr_09, this);
					throw;
				}
				return result;
			}
			set
			{
				try
				{
					this.documentName = value;
				}
				catch (System.Exception ex)
				{
					Activity.ErrorData(ex, this, value);
					throw ex;
				}
			}
		}
		public string DocumentContent
		{
			get
			{
				string result;
				try
				{
					result = this.documentContent;
				}
				catch (System.Exception expr_09)
				{
					Activity.ErrorData(expr_09, this);
					throw;
				}
				return result;
			}
			set
			{
				try
				{
					this.documentContent = value;
				}
				catch (System.Exception ex)
				{
					Activity.ErrorData(ex, this, value);
					throw ex;
				}
			}
		}
		public string DocumentDescription
		{
			get
			{
				string result;
				try
				{
					result = this.documentDescription;
				}
				catch (System.Exception expr_09)
				{
					Activity.ErrorData(expr_09, this);
					throw;
				}
				return result;
			}
			set
			{
				try
				{
					this.documentDescription = value;
				}
				catch (System.Exception ex)
				{
					Activity.ErrorData(ex, this, value);
					throw ex;
				}
			}
		}
		/// <summary>
		/// Any DateTime is stored as given; no range or kind check is made.
		/// </summary>
		public System.DateTime LastModified
		{
			get
			{
				System.DateTime result;
				try
				{
					result = this.lastModified;
				}
				catch (System.Exception expr_09)
				{
					Activity.ErrorData(expr_09, this);
					throw;
				}
				return result;
			}
			set
			{
				try
				{
					this.lastModified = value;
				}
				catch (System.Exception ex)
				{
					Activity.ErrorData(ex, this, value);
					throw ex;
				}
			}
		}
		public System.Guid DraroTecId
		{
			get
			{
				System.Guid result;
				try
				{
					result = this.draroTecId;
				}
				catch (System.Exception expr_09)
				{
					Activity.ErrorData(expr_09, this);
					throw;
				}
				return result;
			}
			set
			{
				try
				{
					this.draroTecId = value;
				}
				catch (System.Exception ex)
				{
					Activity.ErrorData(ex, this, value);
					throw ex;
				}
			}
		}
		/// <summary>
		/// This records the operation the entry is used for, separate from any action kept on event
		/// arguments.
		/// </summary>
		public DocStoreAction.Action Action
		{
			get
			{
				DocStoreAction.Action result;
				try
				{
					result = this.action;
				}
				catch (System.Exception expr_09)
				{
					Activity.ErrorData(expr_09, this);
					throw;
				}
				return result;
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
