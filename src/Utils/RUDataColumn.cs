namespace CytaTro.Utils
{
    /// <summary>
    /// A column of an RUDataTable; Type is the full name of the column's type.
    /// </summary>
    public class RUDataColumn
    {
        private string name;
        private string label;
        private string type;
        private bool visible;
        private bool allowDBNull;
        /// <summary>
        /// This starts at -1 unless set. Name, label and type start null, and both flags start
        /// false.
        /// </summary>
        private int maxLength = -1;

        public RUDataColumn()
        {
        }

        /// <summary>
        /// Label stays null and Visible stays false here. Only the four-argument constructor sets
        /// them.
        /// </summary>
        public RUDataColumn(string name, string type)
        {
            this.name = name;
            this.type = type;
        }

        public RUDataColumn(string name, string label, string type, bool visible) : this(name, type)
        {
            this.label = label;
            this.visible = visible;
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string Label
        {
            get { return label; }
            set { label = value; }
        }

        public string Type
        {
            get { return type; }
            set { type = value; }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; }
        }

        public bool AllowDBNull
        {
            get { return allowDBNull; }
            set { allowDBNull = value; }
        }

        public int MaxLength
        {
            get { return maxLength; }
            set { maxLength = value; }
        }
    }
}
