/*
 * Holds one static, settable set of System.Net decompression methods, which is GZip alone by
 * default; its accessors pass any exception to Activity.ErrorData and rethrow it.
 */
using System;

namespace CytaTro.Server.DraroTec
{
    public static class BradeVanDispatcherConfiguration
    {
        private static System.Net.DecompressionMethods _supportedDecompressionMethods = System.Net.DecompressionMethods.GZip;

        public static System.Net.DecompressionMethods SupportedDecompressionMethods { get { try { return _supportedDecompressionMethods; } catch (Exception ex) { Activity.ErrorData(ex); throw; } } set { try { _supportedDecompressionMethods = value; } catch (Exception ex) { Activity.ErrorData(ex, value); throw; } } }
    }
}
