/*
 * Holds a worker account's user name and password, starting with a user name read from the string
 * store and an empty password.
 */
using System;
namespace CytaTro.Server.DraroTec
{
	public class WorkerAccountSettings
	{
		private string userName;
		private string password;
		public WorkerAccountSettings()
		{
			this.UserName = CytaTro.Server.DraroTec.Desktop.StringStore.GetString(20221);
			// The password starts empty rather than null, so reading it before assignment yields a
			// string.
			this.Password = "";
		}
		public string UserName
		{
			get
			{
				try
				{
					return this.userName;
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
					this.userName = value;
				}
				catch (System.Exception ex)
				{
					Activity.ErrorData(ex, this, value);
					throw ex;
				}
			}
		}
		public string Password
		{
			get
			{
				try
				{
					return this.password;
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
					// Any value is stored as given, null included.
					this.password = value;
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
