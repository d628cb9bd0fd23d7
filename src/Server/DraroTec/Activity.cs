using System;

namespace CytaTro.Server.DraroTec
{
    /// <summary>
    /// Records the values in scope when an exception passes through a member.
    /// </summary>
    public static class Activity
    {
        /// <summary>
        /// Adds each value, as text, to the exception's Data. Never throws and never replaces the
        /// exception.
        /// </summary>
        public static void ErrorData(Exception ex, params object[] values)
        {
            try
            {
                if (ex == null || values == null)
                {
                    return;
                }
                int start = ex.Data.Count;
                for (int i = 0; i < values.Length; i++)
                {
                    ex.Data["ErrorData" + (start + i)] = values[i] == null ? "null" : values[i].ToString();
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
