using Dundas.Gauges.WinControl;
using System;
using System.Collections;
using System.Drawing.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Reflection;


namespace Dundas.Gauges.Wizard
{
	/// <summary>
	/// This converter is used on the DataFieldMember property of the InputValue
	/// object. The converter will provide a drop down option picker for it.
	/// This converter inherits from StringConverter.
	/// </summary>
	// ******************************************************************
	//	
	//  Class Name:DataFieldMemberConverter
	//
	//  Main Purpose:	This converter is used on the DataFieldMember property of the InputValue
	//						object. The converter will provide a drop down option picker for it.
	//						This converter inherits from StringConverter. 
	//	
	// ******************************************************************
	internal class DataFieldMemberConverter : StringConverter
	{
		/// <summary>
		/// Public constructor.
		/// </summary>
		public DataFieldMemberConverter()
		{
		}

		/// <summary>
		/// Returns a value indicating the conversion is supported
		/// </summary>
		/// <param name="context">Context info.</param>
		/// <returns>True if the conversion is supported, false if it is not.</returns>
		// ******************************************************************
		//	
		//  Function Name: GetStandardValuesSupported
		//
		//  Main Purpose:		Returns true which indicates gathering the standard values is supported.
		//
		//  Params:           context   Information regarding context.  
		//
		//  Return Values:    True
		//							
		// ******************************************************************
		public override bool GetStandardValuesSupported(ITypeDescriptorContext context) 
		{
			return true;
		}

		/// <summary>
		/// Returns a value indicating if the values are fixed to the list they exist within
		/// </summary>
		/// <param name="context">Context info.</param>
		/// <returns>True if the items are exclusively in the standard values list.</returns>
		// ******************************************************************
		//	
		//  Function Name: GetStandardValuesExclusive
		//
		//  Main Purpose:		Returns false which indicates the set of standard values can not be determined.  
		//
		//  Params:           context   Information regarding context. 
		//
		//  Return Values:    False
		//							
		// ******************************************************************
		public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) 
		{
			// Not exclusive, so a field name can still be typed when none can be listed, for
			// example when a command has no connection.
			return false;
		}


		/// <summary>
		/// With formatting, each name is prefixed by its table, so column Id of table Orders
		/// becomes Orders.Id.
		/// </summary>
		private void AddDataMembers( ArrayList result, DataTable dataTable, bool formatDataMembers )
		{
			foreach(DataColumn dataColumn in dataTable.Columns)
				if( formatDataMembers )
					result.Add(dataTable.TableName + "." + dataColumn.ColumnName);
				else
					result.Add(dataColumn.ColumnName);
		}

		/// <summary>
		/// Gets the list of field names available in the data source.
		/// </summary>
		/// <param name="data">Data source object.</param>
		/// <returns>The list of field names of the data source.</returns>
		// ******************************************************************
		//	
		//  Function Name:		GetFieldMemberList
		//
		//  Main Purpose:		Returns an arraylist containing complete list of available DataMembers.
		//
		//  Params:           data	  Data source object
		//
		//  Return Values:    result  List of possible values in ArrayList type format
		//							
		// ******************************************************************
		static internal ArrayList GetFieldMemberList( object data )
		{
			// A null data object returns an empty list. Any other object returns at least one
			// entry.
			ArrayList result = new ArrayList();

			if( data != null )
			{
				try
				{
					// If it's business object call it's ISupportWeb Provider Initialize method
					if(data.GetType().GetInterface("ISupportWebProvider") != null)
					{
						// Any failure while initializing is ignored, and the object as given is
						// used as the data source.
						try
						{
							MethodInfo initMethod = 
								data.GetType().GetMethod("Initialize");

							if(initMethod != null)
							{
								// A one-parameter Initialize receives a new WebProvider instance,
								// looked up by name in the data object's own assembly. GetType
								// with throwOnError true throws when that type is absent, and data
								// is then left unchanged.
								if(initMethod.GetParameters().Length == 1)
								{
									System.Type composerType = 
										data.GetType().Assembly.GetType("Dundas.Maps.WebControl.WebProvider", true);
									ConstructorInfo ctor = 
										composerType.GetConstructor(new Type[0]);					

									// The return value of Initialize replaces data, so the type
									// checks below see the object it produced.
									data = initMethod.Invoke(data, new object[]{ctor.Invoke(new object[0])});
								}
								else
								{
									data = initMethod.Invoke(data,new object[0]);
								}
							}
						}
						catch
						{
						}
					}



					// Tables, views, data sets and adapters only set dataTable, and its columns
					// are added below. Readers and commands add names directly. A DataSet
					// contributes its first table only.
					DataTable			dataTable = null;
					// Server based
					if(data is DataTable)
						dataTable = (DataTable)data;
					else if(data is DataView)
						dataTable = ((DataView)data).Table;
					else if(data is DataSet && ((DataSet)data).Tables.Count > 0)
						dataTable = ((DataSet)data).Tables[0];
					else if(data is OleDbDataAdapter)
					{
						dataTable = new DataTable();
						// FillSchema with Mapped loads only the schema, applying the adapter's
						// table mappings, and loads no rows.
						dataTable = ((OleDbDataAdapter)data).FillSchema(dataTable,SchemaType.Mapped);
					}
					else if(data is SqlDataAdapter)
					{
						dataTable = new DataTable();
						dataTable = ((SqlDataAdapter)data).FillSchema(dataTable,SchemaType.Mapped);
					}
					else if(data is OleDbDataReader)
					{
						// Names are read from the reader's schema without advancing it.
						for(int i = 0; i < ((OleDbDataReader)data).FieldCount; i++)
							result.Add( ((OleDbDataReader)data).GetName(i) );
					}
					else if(data is SqlDataReader)
					{
						for(int i = 0; i < ((SqlDataReader)data).FieldCount; i++)
							result.Add( ((SqlDataReader)data).GetName(i) );
					}
					else if(data is OleDbCommand)
					{
						OleDbCommand ownerCommmand = (OleDbCommand)data;
						if(ownerCommmand.Connection != null) 
						{
							// Opens the command's connection and executes the command just to
							// learn its column names.
							ownerCommmand.Connection.Open();
							OleDbDataReader ownerReader = ownerCommmand.ExecuteReader();

							// Names are added only when the query returns at least one row.
							// Otherwise the empty fallback entry is used.
							if(ownerReader.Read())
							{
								for(int i = 0; i < ownerReader.FieldCount; i++)
									result.Add( ownerReader.GetName(i) );
							}

							ownerReader.Close();
							ownerCommmand.Connection.Close();
						}
					}
					else if(data is SqlCommand)
					{
						SqlCommand ownerCommmand = (SqlCommand)data;
						if(ownerCommmand.Connection != null) 
						{
							ownerCommmand.Connection.Open();
							SqlDataReader ownerReader = ownerCommmand.ExecuteReader();

							if(ownerReader.Read())
							{
								for(int i = 0; i < ownerReader.FieldCount; i++)
									result.Add( ownerReader.GetName(i) );
							}

							ownerReader.Close();
							ownerCommmand.Connection.Close();
						}
					}

					// Data table was ocntained in data object
					if(dataTable != null)
					{
						// The column names from the table, view, data set or adapter branch.
						foreach(DataColumn dataColumn in dataTable.Columns)
							result.Add(dataColumn.ColumnName);
					}
				}
				catch
				{
					
				}
				// If no fields obtained - add default empty value
				if(result.Count == 0)
					result.Add("");
			}

			// Return result datafields list
			return result;
		}

		/// <summary>
		/// Gets the list of field names available for the property.
		/// </summary>
		/// <param name="context">Context info.</param>
		/// <returns>The list of field names of the DataSource.</returns>
		// ******************************************************************
		//	
		//  Function Name: GetStandardValues
		//
		//  Main Purpose:		Returns the list of values that we want to provide for the drop down.
		//
		//  Params:				context		Information regarding context. 
		//
		//  Return Values:		result
		//							
		// ******************************************************************
		public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context) 
		{
			ArrayList result = new ArrayList();

			if( context != null && context.Instance != null && 
				context.Instance is InputValue ) 
			{
				try
				{
					// Global settings
					object data = null;
					InputValue values = (InputValue)context.Instance;

					data = values.GetDataSource();
					// Exceptions leave the list empty. Otherwise it holds at least one entry,
					// possibly the empty fallback string.
					result = GetFieldMemberList(data);
				} 
				catch
				{
					
				}

			}
			return new System.ComponentModel.TypeConverter.StandardValuesCollection( result );
		}
		
	}
}
