using System;
using System.Collections.ObjectModel;
using System.Xml.Serialization;

namespace CytaTro.Utils
{
    /// <summary>
    /// A row of an RUDataTable; values are read by position or by column name.
    /// </summary>
    public class RUDataRow
    {
        private object[] itemArray = new object[0];
        private RUDataTable table;

        public object[] ItemArray
        {
            get { return itemArray; }
            set { itemArray = value; }
        }

        [XmlIgnore]
        public RUDataTable Table
        {
            get { return table; }
            set { table = value; }
        }

        public object this[int index]
        {
            get { return itemArray[index]; }
        }

        /// <summary>
        /// Throws ArgumentException when the table has no column of that name.
        /// </summary>
        public object this[string columnName]
        {
            get
            {
                int index = table == null ? -1 : table.Columns.FindIndex(column => column.Name == columnName);
                if (index < 0)
                {
                    throw new ArgumentException(columnName);
                }
                return itemArray[index];
            }
        }
    }

    /// <summary>
    /// The rows of one table; each added row is tied to that table.
    /// </summary>
    public class RUDataRowCollection : Collection<RUDataRow>
    {
        private readonly RUDataTable table;

        public RUDataRowCollection()
        {
        }

        public RUDataRowCollection(RUDataTable table)
        {
            this.table = table;
        }

        public RUDataRow Add(params object[] values)
        {
            RUDataRow row = new RUDataRow();
            row.ItemArray = values;
            base.Add(row);
            return row;
        }

        protected override void InsertItem(int index, RUDataRow item)
        {
            item.Table = table;
            base.InsertItem(index, item);
        }
    }
}
