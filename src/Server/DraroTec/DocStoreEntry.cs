/*
 * Holds one document record passed to and from the document store: its ids, name, content,
 * description, last-modified time and the requested action. Every property is a plain field read
 * or write, wrapped so that any exception goes to Activity.ErrorData with the instance (and, for
 * setters, the new value) before being rethrown. No value is checked or defaulted, so a new entry
 * has empty Guids, null strings, DateTime.MinValue and Action.Unknown.
 */
using System;
namespace CytaTro.Server.DraroTec
{
	public class DocStoreEntry
	{
		private System.Guid documentId;
		private string documentName;
		private string documentContent;
		private string documentDescription;
		/// <summary>
		/// Stored as given, without converting its Kind to local or UTC time.
		/// </summary>
		private System.DateTime lastModified;
		private System.Guid draroTecId;
		/// <summary>
		/// Defaults to Action.Unknown, the enum's zero value.
		/// </summary>
		private DocStoreAction.Action action;
		public DocStoreEntry()
		{
		}
		public System.Guid DocumentId
		{
			get
			{
				try
				{
					return this.documentId;
				}
				catch (System.Exception ex)
				{
					Activity.ErrorData(ex, this);
					// Getters report only the instance, while setters also pass the value being
					// assigned.
					throw;
				}
			}
			set
			{
				try
				{
					this.documentId = value;
				}
				catch (System.Exception ex)
				{
					Activity.ErrorData(ex, this, value);
					throw ex;
				}
			}
		}
		public string DocumentName
		{
			get
			{
				try
				{
					return this.documentName;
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
					// Null and empty names are accepted, and nothing here limits length or
					// content.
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
				try
				{
					return this.documentContent;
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
					// The whole document text is held as one string on the entry.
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
				try
				{
					return this.documentDescription;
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
					this.documentDescription = value;
				}
				catch (System.Exception ex)
				{
					Activity.ErrorData(ex, this, value);
					throw ex;
				}
			}
		}
		public System.DateTime LastModified
		{
			get
			{
				try
				{
					return this.lastModified;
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
				try
				{
					return this.draroTecId;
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
					// Any Guid is accepted, Guid.Empty included.
					this.draroTecId = value;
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
