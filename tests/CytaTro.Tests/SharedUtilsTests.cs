using System.Collections.Generic;
using System.Data;
using System.Xml;
using CytaTro.Server.DraroTec;
using CytaTro.Utils;
using Xunit;

namespace CytaTro.Tests
{
    public class SharedUtilsTests
    {
        [Fact]
        public void ResultMetadataAndVisibleColumnsAreReadBack()
        {
            ResponseBuilder builder = new ResponseBuilder();
            // Visible columns are the explicitly added names first, then the result columns marked
            // visible; Size is passed false and stays out.
            builder.AddVisibleColumn("Extra");
            builder.AddResultTableColumn("Name", "Name", typeof(string));
            builder.AddResultTableColumn("Size", "Size", typeof(int), false);
            builder.AddResultTableRow("a", 1);
            builder.AddMetadataTableRow(Consts.METADATA_TABLE_CREDENTIALSUSED, "True");
            // The padding checks that the version is read despite surrounding spaces.
            builder.AddMetadataTableRow(Consts.METADATA_TABLE_HYPERVNAMESPACEVERSION, " 2 ");
            // Duplicate keys are joined with ";", lookup ignores case ("custom"), and a missing
            // key gives "" rather than null.
            builder.AddMetadataTableRow("Custom", "x");
            builder.AddMetadataTableRow("Custom", "y");

            RUDataSet dataSet = builder.GetResponseData();
            RUDataTable metadata = SharedUtils.GetMetadataTable(dataSet);
            DataTable systemMetadata = metadata.ToSystemDataTable();

            Assert.Equal("a", SharedUtils.GetResultTable(dataSet).Rows[0]["Name"]);
            Assert.Equal(new List<string> { "Extra", "Name" }, SharedUtils.GetVisibleColumns(dataSet));
            Assert.Equal("x;y", SharedUtils.FindMetaDataValue(metadata, "custom"));
            Assert.Equal("", SharedUtils.FindMetaDataValue(metadata, "missing"));
            Assert.True(SharedUtils.FindIfCredentialsUsed(systemMetadata));
            Assert.Equal(2, SharedUtils.FindHyperVNamespaceVersion(systemMetadata));
        }

        [Fact]
        public void MissingOrUnreadableMetadataGivesTheDefaults()
        {
            ResponseBuilder builder = new ResponseBuilder();
            // An unparsable version gives Consts.INIT_DWORD, and a missing credentials row gives
            // false.
            builder.AddMetadataTableRow(Consts.METADATA_TABLE_HYPERVNAMESPACEVERSION, "two");
            DataTable metadata = SharedUtils.GetMetadataTable(builder.GetResponseData()).ToSystemDataTable();

            Assert.False(SharedUtils.FindIfCredentialsUsed(metadata));
            Assert.Equal(Consts.INIT_DWORD, SharedUtils.FindHyperVNamespaceVersion(metadata));
            Assert.Empty(SharedUtils.GetVisibleColumns(new RUDataTable("empty")));
        }

        [Fact]
        public void MergedTablesJoinEverySingleResponse()
        {
            DraroTecResponse response = new DraroTecResponse();
            response.ServiceResponses.Add(new DraroTecSingleResponse { ResponseData = RequestResponseTests.BuildDataSet("one", 1) });
            response.ServiceResponses.Add(new DraroTecSingleResponse { ResponseData = RequestResponseTests.BuildDataSet("two", 2) });
            // Merging is checked on data that has been through XML, as a client would receive it.
            response = DraroTecResponse.FromXml(SharedUtils.RemovePreamble(response.ToXml()));

            DataTable merged = SharedUtils.GetMergedResultTables(response);
            DataTable metadata = SharedUtils.GetMergedMetadataTables(response);

            Assert.Equal(2, merged.Rows.Count);
            // The merged Count column keeps its int type instead of falling back to string.
            Assert.Equal(typeof(int), merged.Columns["Count"].DataType);
            Assert.Equal("two", merged.Rows[1]["Name"]);
            Assert.Equal(2, merged.Rows[1]["Count"]);
            // Nothing is added here, yet each response brings three metadata rows, so two
            // responses give 6.
            Assert.Equal(6, metadata.Rows.Count);
        }

        [Fact]
        public void RowOfOneXmlNodeArrayIsSpreadOverTheColumns()
        {
            XmlDocument xml = new XmlDocument();
            XmlNode first = xml.CreateTextNode("first"), second = xml.CreateTextNode("second");
            RUDataTable table = new RUDataTable("nodes");
            table.Columns.Add(new RUDataColumn("A", typeof(object).FullName));
            table.Columns.Add(new RUDataColumn("B", typeof(object).FullName));
            // A lone XmlNode[] value is spread one node per column; a single node stays in the
            // first column.
            table.Rows.Add(new object[] { new XmlNode[] { first, second } });
            table.Rows.Add(new object[] { first });

            DataTable converted = table.ToSystemDataTable();

            Assert.Equal(new object[] { first, second }, converted.Rows[0].ItemArray);
            Assert.Same(first, converted.Rows[1]["A"]);
        }

        [Fact]
        public void ReorderTableMovesNamedColumnsToTheFront()
        {
            DataTable table = new DataTable();
            table.Columns.Add("A");
            table.Columns.Add("B");
            table.Columns.Add("C");

            // Names missing from the table are skipped; the unnamed columns follow in their old
            // order.
            SharedUtils.ReorderTable(ref table, new[] { "C", "Missing", "B" });

            Assert.Equal(new[] { "C", "B", "A" }, new[] { table.Columns[0].ColumnName, table.Columns[1].ColumnName, table.Columns[2].ColumnName });
        }
    }
}
