using System.Collections.Generic;

namespace CytaTro.Utils
{
    /// <summary>
    /// A named table of columns and rows whose values are kept as object arrays.
    /// </summary>
    public class RUDataTable
    {
        private string name;
        private List<RUDataColumn> columns = new List<RUDataColumn>();
        private readonly RUDataRowCollection rows;

        public RUDataTable()
        {
            rows = new RUDataRowCollection(this);
        }

        public RUDataTable(string name) : this()
        {
            this.name = name;
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public List<RUDataColumn> Columns
        {
            get { return columns; }
            set { columns = value; }
        }

        public RUDataRowCollection Rows
        {
            get { return rows; }
        }

        /// <summary>
        /// Appends a copy of every row of the other table, by position.
        /// </summary>
        public void ImportRows(RUDataTable table)
        {
            foreach (RUDataRow row in table.Rows)
            {
                rows.Add((object[])row.ItemArray.Clone());
            }
        }
    }
}
