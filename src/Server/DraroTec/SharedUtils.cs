/*
 * Reads service responses whose datasets hold a result table and a metadata table. It can take
 * either table from one dataset, or merge that table across every single response in a response
 * and convert the merged table to a System.Data.DataTable. Metadata lookups find the first row
 * whose key column matches and read one value column, falling back to a default when the row or
 * value is missing. The class also has XML serialize and deserialize helpers, byte order mark
 * stripping, text extraction between tags and column reordering.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

using CytaTro.Utils;

namespace CytaTro.Server.DraroTec
{
    public static class SharedUtils
    {
        /// <summary>
        /// Names of the two tables looked up in each response dataset.
        /// </summary>
        public const string DATATABLE_RESULT = "Result";
        public const string DATATABLE_METADATA = "Metadata";
        /// <summary>
        /// Keys matched against the key column of metadata rows.
        /// </summary>
        public const string METADATA_VISIBLECOLUMNS = "VisibleColumns";
        public const string METADATA_TOTALRECORDS = "TotalRecords";
        public const string METADATA_RETURNCODE = "ReturnCode";
        public const string METADATA_SERVER_VERSION = "ServerVersion";

        /// <summary>
        /// Both sentinels are negative, so neither can be mistaken for a real record count of zero
        /// or more.
        /// </summary>
        public const long METADATA_TOTALRECORDS_UNINITIALIZED = -2;
        public const long METADATA_TOTALRECORDS_UNKNOWN = -1;

        public static RUDataTable GetResultTable(RUDataSet dset)
        {
            return dset.GetTable(SharedUtils.DATATABLE_RESULT);
        }

        public static RUDataTable GetMetadataTable(RUDataSet dset)
        {
            return dset.GetTable(SharedUtils.DATATABLE_METADATA);
        }

        public static List<string> GetVisibleColumns(RUDataSet dset)
        {
            return GetVisibleColumns(dset.GetTable(DATATABLE_METADATA));
        }

        /// <summary>
        /// Reads the colon-separated value of the first VisibleColumns row, so "Name::Status:"
        /// yields ["Name", "Status"] because empty entries are dropped.
        /// </summary>
        public static List<string> GetVisibleColumns(RUDataTable metaDataTable)
        {
            List<string> retval = null;

            foreach (RUDataRow row in metaDataTable.Rows)
            {
                if (row[Consts.METADATA_TABLE_CU_KEY] as string == METADATA_VISIBLECOLUMNS && row[Consts.METADATA_TABLE_CU_VALUE] as string != null)
                {
                    string columns = row[Consts.METADATA_TABLE_CU_VALUE] as string;
                    char[] delimiters = { ':' };
                    retval = columns.Split(delimiters, StringSplitOptions.RemoveEmptyEntries).ToList();
                    // Only the first such row with a string value is used; later rows are ignored.
                    break;
                }
            }

            // The result is never null; with no matching row the caller gets an empty list.
            if (retval == null)
                retval = new List<string> { };

            return retval;
        }

        /// <summary>
        /// The first response's result table object is itself returned, and the rows of every later
        /// response are imported into it, so that first table is changed in place. With no
        /// responses the result is null.
        /// </summary>
        public static RUDataTable GetMergedResultRUDataTables(DraroTecResponse response)
        {
            RUDataTable retval = null;

            foreach (DraroTecSingleResponse sresponse in response.ServiceResponses)
            {

                RUDataSet dset = sresponse.ResponseData;

                RUDataTable resultTable = SharedUtils.GetResultTable(dset);
                if (retval == null)
                {
                    retval = resultTable;
                }
                else
                {
                    retval.ImportRows(resultTable);
                }
            }

            return retval;
        }

        /// <summary>
        /// Same merge as for result tables: the first metadata table receives the rows of all later
        /// ones and is returned, or null when there are no responses.
        /// </summary>
        public static RUDataTable GetMergedMetadataRUDataTables(DraroTecResponse response)
        {
            RUDataTable retval = null;

            foreach (DraroTecSingleResponse sresponse in response.ServiceResponses)
            {

                RUDataSet dset = sresponse.ResponseData;

                RUDataTable metadataTable = SharedUtils.GetMetadataTable(dset);
                if (retval == null)
                {
                    retval = metadataTable;
                }
                else
                {
                    retval.ImportRows(metadataTable);
                }
            }

            return retval;
        }

        public static T Deserialize<T>(string xml)
        {
            // XML comments in the input are skipped while reading, and a new XmlSerializer for T
            // is built on each call.
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.IgnoreComments = true;
            using (StringReader textReader = new StringReader(xml))
            {
                using (XmlReader xmlReader = XmlReader.Create(textReader, settings))
                {
                    return (T)new XmlSerializer(typeof(T)).Deserialize(xmlReader);
                }
            }
        }

        public static string Serialize<T>(T obj)
        {
            string retval = string.Empty;

            XmlWriterSettings settings = new XmlWriterSettings();
            // Output has no XML declaration, is indented, and has newlines in text written as
            // character entities so they survive a later reparse.
            settings.OmitXmlDeclaration = true;
            settings.Indent = true;
            settings.NewLineHandling = NewLineHandling.Entitize;
            // Encoding.UTF8 makes the StreamWriter write the UTF-8 byte order mark, and GetString
            // keeps it as a leading U+FEFF character; RemovePreamble can strip it.
            using (StreamWriter textWriter = new StreamWriter(new MemoryStream(), Encoding.UTF8))
            {
                using (XmlWriter xmlWriter = XmlWriter.Create(textWriter, settings))
                {
                    new XmlSerializer(typeof(T)).Serialize(xmlWriter, obj);
                    // The cast holds because the writer was built over a MemoryStream above, and
                    // the bytes are read before either writer is disposed.
                    byte[] output = ((MemoryStream)textWriter.BaseStream).ToArray();
                    retval = Encoding.UTF8.GetString(output, 0, output.Length);
                }
            }

            return retval;
        }

        /// <summary>
        /// Returns the text between the first openTag and the next closeTag after it, or an empty
        /// string when either is missing.
        /// </summary>
        public static string ExtractTextBetween(string text, string openTag, string closeTag)
        {
            int start = text.IndexOf(openTag, StringComparison.Ordinal);
            if (start < 0)
            {
                return string.Empty;
            }
            // The search for closeTag starts after the open tag. For example, text "<a>x</a>" with
            // "<a>" and "</a>" gives start 3 and end 4, so Substring(3, 1) returns "x".
            start += openTag.Length;
            int end = text.IndexOf(closeTag, start, StringComparison.Ordinal);
            return end < 0 ? string.Empty : text.Substring(start, end - start);
        }

        public static string RemovePreamble(string response)
        {
            // The UTF-8 preamble decodes to the single character U+FEFF, so only that one leading
            // character is removed; null or empty input is returned unchanged.
            byte[] preamble = Encoding.UTF8.GetPreamble();
            string preambleString = Encoding.UTF8.GetString(preamble, 0, preamble.Length);

            if (!string.IsNullOrEmpty(response))
            {
                if (response.StartsWith(preambleString, StringComparison.Ordinal))
                {
                    return response.Remove(0, preambleString.Length);
                }
            }

            return response;
        }

        public static DataTable GetMergedResultTables(DraroTecResponse response)
        {
            return SharedUtils.GetMergedResultRUDataTables(response).ToSystemDataTable();
        }

        public static DataTable GetMergedMetadataTables(DraroTecResponse response)
        {
            return SharedUtils.GetMergedMetadataRUDataTables(response).ToSystemDataTable();
        }

        public static DataTable ToSystemDataTable(this RUDataTable dt)
        {
            DataTable retval = new DataTable();
            foreach (RUDataColumn ruc in dt.Columns)
            {
                // Column types are rebuilt from the stored type name with Type.GetType, and
                // MaxLength is carried over.
                DataColumn dc = new DataColumn(ruc.Name, Type.GetType(ruc.Type));
                dc.MaxLength = ruc.MaxLength;
                retval.Columns.Add(dc);
            }

            foreach (RUDataRow rur in dt.Rows)
            {
                object[] items = rur.ItemArray;

                int i = 0;
                // A row whose only item is an XmlNode array is spread out, so each node fills one
                // column instead of the array filling the first.
                if ((items.Length == 1) && (items[0] is System.Xml.XmlNode[]) )
                {
                    System.Xml.XmlNode[] nodes = new System.Xml.XmlNode[((System.Xml.XmlNode[])items[0]).Length];
                    for (i = 0; i <= ((System.Xml.XmlNode[])items[0]).Length - 1; i += 1)
                        nodes[i] = ((System.Xml.XmlNode[])items[0])[i];
                    items = nodes;
                }

                for (i = 0; i <= items.Length - 1; i++)
                {
                    // DateTime.MinValue in any cell becomes null, so the DataTable holds no date
                    // there rather than that minimum value.
                    if (items[i] is DateTime && (DateTime)items[i] == DateTime.MinValue)
                    {
                        items[i] = null;
                    }
                }

                retval.Rows.Add(items);
            }

            return retval;
        }

        /// <summary>
        /// Moves passed-in columns to front of table, in order of the columns string[]
        /// </summary>
        /// <param name="table"></param>
        /// <param name="columns"></param>
        public static void ReorderTable(ref DataTable table, string[] columns)
        {
            // A null column list is treated as empty, so the table is left unchanged.
            if (columns == null)
                columns = new string[0];

            List<string> lColumns = columns.ToList();
            foreach (string column in columns)
            {
                // Names the table lacks are dropped first, so the remaining names get consecutive
                // ordinals from zero.
                if (!table.Columns.Contains(column))
                {
                    lColumns.Remove(column);
                    continue;
                }
            }

            //// to be listed first
            foreach (string strCol in lColumns)
            {
                // For columns {"B","X","A"} on a table A,B,C, X is dropped, B moves to ordinal 0
                // and A to 1, giving B,A,C. Each SetOrdinal changes the caller's table in place.
                table.Columns[strCol].SetOrdinal(lColumns.IndexOf(strCol));
            }
        }

        public static bool FindIfCredentialsUsed(DataTable metadataTable)
        {
            bool retval = false;

            // The credentials flag is read from the value column of the matching row; a missing
            // row or any exception during parsing leaves false.
            System.Data.DataRow row = FindMetadataRowByName(metadataTable, Consts.METADATA_TABLE_CREDENTIALSUSED);

            if (row != null)
            {
                try
                {
                    retval = CytaTro.RoyalDialogs.Utils.SystemUtils.IsTrue(row[Consts.METADATA_TABLE_CU_VALUE].ToString());
                }
                catch (Exception)
                {
                    // nothing to do - just assume false
                }
            }

            return retval;
        }

        public static int FindHyperVNamespaceVersion(DataTable metadataTable)
        {
            // Consts.INIT_DWORD is returned when the row is absent or its value cannot be parsed.
            // This value is read from a different column than the credentials flag.
            int retval = Consts.INIT_DWORD;

            System.Data.DataRow row = FindMetadataRowByName(metadataTable, Consts.METADATA_TABLE_HYPERVNAMESPACEVERSION);
            if (row != null)
            {
                try
                {
                    retval = CytaTro.RoyalDialogs.Utils.SystemUtils.LikeInt(row[Consts.METADATA_TABLE_HVNV_VALUE].ToString());
                }
                catch (Exception)
                {
                    // nothing to do - just keep the initial value
                }
            }

            return retval;
        }

        public static string FindMetaDataValue(RUDataTable metadataTable, string key)
        {

            string retval = "";

            // The whole metadata table is converted on every call before the lookup, and the value
            // comes from the custom key value column, with an empty string as the default.
            System.Data.DataRow row = FindMetadataRowByName(metadataTable.ToSystemDataTable(), key);
            if (row != null)
            {
                try
                {
                    retval = row[Consts.METADATA_TABLE_CUSTOM_KEY_VALUE].ToString();
                }
                catch (Exception)
                {
                    // nothing to do - just keep the empty value
                }
            }

            return retval;

        }

        public static DataRow FindMetadataRowByName(DataTable metadataTable, string rowName)
        {

            DataRow retval = null;
            foreach(DataRow row in metadataTable.Rows)
            {
                // Every lookup matches on the same key column, and only the first matching row is
                // returned; null means no row matched.
                if (RoyalDialogs.Utils.GeneralUtils.StringCompare(row[Consts.METADATA_TABLE_CU_KEY].ToString(), rowName))
                {
                    retval = row;
                    break;
                }
            }

            return retval;
        }
    }
}
