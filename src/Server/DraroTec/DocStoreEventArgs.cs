/*
 * Carries the outcome of a document store operation to event handlers: the documents involved, the
 * action and an optional DocStoreException. Each property uses the same
 * report-to-Activity.ErrorData-and-rethrow wrapping as DocStoreEntry.
 */
using System;
using System.Collections.Generic;
namespace CytaTro.Server.DraroTec
{
	public class DocStoreEventArgs : System.EventArgs
	{
		private System.Collections.Generic.List<DocStoreEntry> documents;
		private DocStoreException exception;
		private DocStoreAction.Action action;
		public DocStoreEventArgs()
		{
			// Documents starts as an empty list, so handlers can enumerate or add to it without a
			// null check, although the setter still accepts null.
			this.Documents = new System.Collections.Generic.List<DocStoreEntry>();
		}
		public System.Collections.Generic.List<DocStoreEntry> Documents
		{
			get
			{
				try
				{
					return this.documents;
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
					this.documents = value;
				}
				catch (System.Exception ex)
				{
					Activity.ErrorData(ex, this, value);
					throw ex;
				}
			}
		}
		/// <summary>
		/// Null until assigned; the constructor does not set it.
		/// </summary>
		public DocStoreException Exception
		{
			get
			{
				try
				{
					return this.exception;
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
					this.exception = value;
				}
				catch (System.Exception ex)
				{
					Activity.ErrorData(ex, this, value);
					throw ex;
				}
			}
		}
		/// <summary>
		/// Defaults to Action.Unknown, since the constructor leaves it unset.
		/// </summary>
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
