using Dundas.Gauges.WinControl;
using System.Collections;
using System.Drawing.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;


namespace Dundas.Gauges.Wizard
{
	/// <summary>
	/// This converter is used on the DataMember property of the InputValue
	/// object. The converter will provide a drop down option picker for it.
	/// This converter inherits from StringConverter.
	/// </summary>
	// ******************************************************************
	//	
	//  Class Name:DataMemberConverter
	//
	//  Main Purpose:	This converter is used on the DataMember property of the InputValue
	//						object. The converter will provide a drop down option picker for it.
	//						This converter inherits from StringConverter.
	//	
	// ******************************************************************
	internal class DataMemberConverter : StringConverter
	{
		/// <summary>
		/// Public constructor.
		/// </summary>
		public DataMemberConverter()
		{
		}

		/// <summary>
		/// Returns a value indicating the conversion is supported
		/// </summary>
		/// <param name="context">Context info.</param>
		/// <returns>True if the conversion is supported, false if it is not.</returns>
		// ******************************************************************
		//	
		//  Function Name:	GetStandardValuesSupported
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
			// Not exclusive, so a table name can still be typed when no DataSet is available to
			// list names from.
			return false;
		}

		/// <summary>
		/// Gets the list of table names available for the property.
		/// </summary>
		/// <param name="context">Context info.</param>
		/// <returns>The list of table names of the DataSet associated with DataSource.</returns>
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
			ArrayList result		= new ArrayList();

			// Only InputValue instances are handled. Any other context, or a null one, gives an
			// empty list.
			if( context != null && context.Instance != null && 
				context.Instance is InputValue ) 
			{
				// Errors from the data source are swallowed so that the property grid always gets
				// a list, which may be empty.
				try
				{
					// Global settings
					object ds = null;
					InputValue values = (InputValue)context.Instance;
					ds = values.GetDataSource();
					// Only a DataSet yields table names. Any other source, including null, leaves
					// the list empty.
					if(ds is DataSet)
					{
						foreach(DataTable dataTable in ((DataSet)ds).Tables)
							result.Add( dataTable.TableName );
					}
				} 
				catch
				{
					
				}

			}
			return new System.ComponentModel.TypeConverter.StandardValuesCollection( result );
		}
	}
}
