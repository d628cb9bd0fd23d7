/*
 * Lists the operations a document store request can carry and maps each to a display string read
 * from the string store.
 */
using System;
namespace CytaTro.Server.DraroTec
{
	public static class DocStoreAction
	{
		public enum Action
		{
			Unknown,
			GetList,
			Load,
			Save
		}
		public static string ToString(DocStoreAction.Action action)
		{
			string result;
			try
			{
				switch (action)
				{
				case DocStoreAction.Action.Unknown:
					result = CytaTro.Server.DraroTec.Desktop.StringStore.GetString(20244);
					break;
				case DocStoreAction.Action.GetList:
					result = CytaTro.Server.DraroTec.Desktop.StringStore.GetString(20259);
					break;
				case DocStoreAction.Action.Load:
					result = CytaTro.Server.DraroTec.Desktop.StringStore.GetString(20274);
					break;
				case DocStoreAction.Action.Save:
					result = CytaTro.Server.DraroTec.Desktop.StringStore.GetString(20283);
					break;
				// Values outside the enum get the same string as Unknown.
				default:
					result = CytaTro.Server.DraroTec.Desktop.StringStore.GetString(20244);
					break;
				}
			}
			catch (System.Exception ex)
			{
				// The failing action is passed to Activity.ErrorData before the exception is
				// rethrown.
				Activity.ErrorData(ex, action);
				throw ex;
			}
			return result;
		}
	}
}
