using System.Collections.Generic;

namespace CytaTro.Utils
{
    /// <summary>
    /// A named set of tables that travels inside a DraroTecSingleResponse.
    /// </summary>
    public class RUDataSet
    {
        private string name;
        private List<RUDataTable> tables = new List<RUDataTable>();

        public RUDataSet()
        {
        }

        public RUDataSet(string name)
        {
            this.name = name;
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public List<RUDataTable> Tables
        {
            get { return tables; }
            set { tables = value; }
        }

        /// <summary>
        /// Returns the first table with that name, or null.
        /// </summary>
        public RUDataTable GetTable(string tableName)
        {
            return tables.Find(table => table.Name == tableName);
        }
    }
}
