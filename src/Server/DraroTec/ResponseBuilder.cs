using System;
using System.Collections.Generic;
using System.Linq;
using CytaTro.Utils;

namespace CytaTro.Server.DraroTec
{
	/// <summary>
	/// This class is used by plugins to generate the response object which will be available to the host project in the 
	/// DraroTecPluginResponse object
	/// </summary>
	public class ResponseBuilder
	{
		/// <summary>
		/// The response data
		/// </summary>
		private RUDataSet              responseData         = null;

		/// <summary>
		/// List of columns for the results table
		/// </summary>
		private readonly List<RUDataColumn> resultTableColumns   = null;

		/// <summary>
		/// The results table
		/// </summary>
		private readonly List<object[]> resultsTable         = null;

		/// <summary>
		/// List of visible columns (meant for DataGridView columns)
		/// </summary>
		private readonly List<string>   visibleColumns       = null;

		/// <summary>
		/// Metadata table
		/// </summary>
		private readonly Dictionary<string, string> metadataTable       = new Dictionary<string, string>();

		/// <summary>
		/// Response code
		/// </summary>
		private int                     returnCode = (int)ResponseStates.State_Success;

		/// <summary>
		/// Response warnings
		/// </summary>
		private List<string>            responseWarnings;

		
		/// <summary>
		/// The total number of records
		/// </summary>
		private long                    totalRecords;

		/// <summary>
		/// The name of the machine where the response was generated
		/// </summary>
		private string                  computerName;
		
		/// <summary>
		/// Class constructor
		/// </summary>
		public ResponseBuilder()
		{
			this.resultTableColumns = new List<RUDataColumn>();
			this.resultsTable       = new List<object[]>();
			this.visibleColumns     = new List<string>();
			this.responseWarnings   = new List<string>();			
		}

		/// <summary>
		/// Gets or set the total number of records
		/// </summary>
		public long TotalRecords
		{
			get { return totalRecords; }
			set { totalRecords = value; }
		}

		/// <summary>
		/// Gets or sets the name of the machine where the response was generated
		/// </summary>
		public string ComputerName
		{
			get { return computerName; }
			set { computerName = value; }
		}


		/// <summary>
		/// Gets or sets the response return code
		/// </summary>
		public int ReturnCode
		{
			get { return returnCode; }
			set { returnCode = value; }
		}
		
		/// <summary>
		/// Adds a result table column
		/// </summary>
		/// <param name="name">Name</param>
		/// <param name="label">Label</param>
		/// <param name="type">Type</param>
		/// <param name="visible">Visibility (optional, defaults to true)</param>
		/// <param name="allowDBNull">Allow DB null values (optional - defaults to false)</param>
		public void AddResultTableColumn( string name, string label, Type type, bool visible = true, bool allowDBNull = false )
		{
			// The type is stored by its full name, such as "System.String".
			RUDataColumn resultTableColumn = new RUDataColumn( name, label, type.ToString(), visible);
			resultTableColumn.AllowDBNull = allowDBNull;
			this.resultTableColumns.Add( resultTableColumn );
		}

		/// <summary>
		/// Adds a results table column
		/// </summary>
		/// <param name="resultTableColumn">The colum to add</param>
		public void AddResultTableColumn( RUDataColumn resultTableColumn )
		{
			this.resultTableColumns.Add( resultTableColumn );
		}

		/// <summary>
		/// Adds a metadata entry, or appends to an existing one.
		/// </summary>
		public void AddMetadataTableRow( string key, string value )
		{
			if ( this.metadataTable.ContainsKey( key ) ) {
				// A repeated key is joined with a semicolon rather than replaced: adding "a" then
				// "b" under one key gives "a;b".
				metadataTable[key] = metadataTable[key] + ";" + value;
			} else {
				this.metadataTable.Add( key, value );
			}
		}

		/// <summary>
		/// Returns a metadata table element
		/// </summary>
		/// <param name="key">The key</param>
		/// <returns></returns>
		public string GetMetadataTableRow( string key )
		{
			// Missing keys and null values both come back as an empty string, so callers cannot
			// tell them apart.
			return ( this.metadataTable.ContainsKey( key ) ) ? this.metadataTable[key] ?? "" : "";
		}

		/// <summary>
		/// Returns the result table columns
		/// </summary>
		/// <returns></returns>
		public List<string> GetResultTableColumns()
		{
			List<string> columns = new List<string>();
			foreach ( RUDataColumn col in this.resultTableColumns ) {
				columns.Add( col.Name );
			}

			return columns;
		}

		/// <summary>
		/// Adds a row to the result table
		/// </summary>
		/// <param name="values">The row values</param>
		public void AddResultTableRow( params object[] values )
		{
			// Null values become empty strings, so a null never reaches the table even for a
			// column that allows DB nulls. A row of (null, 5) is stored as ("", 5).
			List<object> lst = new List<object>();

			foreach ( object obj in values )  {
				if ( obj == null ) {
					lst.Add( string.Empty );
				} else {
					lst.Add( obj );
				}
			}

			this.resultsTable.Add( lst.ToArray() );
		}
		
		/// <summary>
		/// Adds a column to be shown in a DataGridView control
		/// </summary>
		/// <param name="columnName"></param>
		public void AddVisibleColumn( string columnName )
		{
			// Keeps each name once; the comparison is case sensitive.
			if ( this.visibleColumns.Contains( columnName ) ) {
				return;
			}

			this.visibleColumns.Add( columnName );
		}

		/// <summary>
		/// Adds each name in order, skipping any already present.
		/// </summary>
		public void AddVisibleColumns( List<string> columnNames )
		{
			foreach ( string columnName in columnNames ) {
				this.AddVisibleColumn( columnName );
			}
		}

		/// <summary>
		/// Appends a warning to the response object
		/// </summary>
		/// <param name="warning"></param>
		public void AddResponseWarning( string warning )
		{
			// Null and empty warnings are dropped silently.
			if ( string.IsNullOrEmpty( warning ) == false )  {
				this.responseWarnings.Add( warning);
			}
		}

		/// <summary>
		/// Returns the list of warnings
		/// </summary>
		/// <returns></returns>
		public List<string> GetResponseWarningList()
		{
			// A copy is returned, so changes to it do not reach the response warnings.
			return this.responseWarnings.ToList();
		}

		/// <summary>
		/// Returns the visible columns
		/// </summary>
		/// <returns></returns>
		public List<string> GetVisibleColumns()
		{
			// The live list is returned, so changes made by the caller also change the
			// VISIBLECOLUMNS metadata entry.
			return this.visibleColumns;
		}

		/// <summary>
		/// Generates the response to the server
		/// </summary>
		/// <returns></returns>
		public RUDataSet GetResponseData()
		{
			// Each call rebuilds the data set from the collected state, so calling it twice gives
			// two independent RESPONSE sets with the same content.
			this.responseData = new RUDataSet( "RESPONSE" );

			RUDataTable resultsTable = new RUDataTable( SharedUtils.DATATABLE_RESULT );
			this.responseData.Tables.Add( resultsTable );

			foreach ( RUDataColumn resultTableColumn in this.resultTableColumns )
			{
				RUDataColumn col = new RUDataColumn( resultTableColumn.Name, resultTableColumn.Type );
				col.Label = resultTableColumn.Label;
				// Every result column accepts DB nulls in the packaged table, whatever AllowDBNull
				// was set when the column was added.
				col.AllowDBNull = true;
				resultsTable.Columns.Add( col );

				if ( resultTableColumn.Visible )
				{					
					// Visible result columns are merged into the visible column list here, so
					// GetVisibleColumns only reports them after this call; duplicates are skipped.
					this.AddVisibleColumn( resultTableColumn.Name );
				}
			}

			foreach ( object[] resultsRow in this.resultsTable )
			{
				// Rows are added positionally, so each row's values must follow the order in which
				// the columns were added.
				resultsTable.Rows.Add( resultsRow );
			}

			RUDataTable metadataTable = new RUDataTable( SharedUtils.DATATABLE_METADATA );
			this.responseData.Tables.Add( metadataTable );

			metadataTable.Columns.Add( new RUDataColumn( Consts.METADATA_TABLE_CU_KEY,  typeof( string ).ToString() ) );
			metadataTable.Columns.Add( new RUDataColumn( Consts.METADATA_TABLE_CU_VALUE, typeof( string ).ToString() ) );
			metadataTable.Columns.Add( new RUDataColumn( "COMPUTER_NAME", typeof( string ).ToString() ) );
			
			// Built-in entries come first; plugin metadata follows in dictionary enumeration
			// order. A plugin key such as TOTAL_RECORDS adds a second row rather than replacing
			// this one.
			metadataTable.Rows.Add( SharedUtils.METADATA_VISIBLECOLUMNS, string.Join( ":", this.visibleColumns.ToArray() ), this.ComputerName );
			metadataTable.Rows.Add( SharedUtils.METADATA_TOTALRECORDS, this.TotalRecords.ToString(), this.ComputerName );
			metadataTable.Rows.Add( SharedUtils.METADATA_RETURNCODE, this.ReturnCode.ToString(), this.ComputerName );

			foreach ( KeyValuePair< string, string > kvp in this.metadataTable )
			{
				metadataTable.Rows.Add( kvp.Key, kvp.Value, this.ComputerName );
			}

			return this.responseData;
		}
	}
}
