using System;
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
	/// This converter is used on the DataSource property of the InputValue
	/// object. The converter will provide a drop down data source picker for it.
	/// This converter inherits from ReferenceConverter.
	/// </summary>
	// ******************************************************************
	//	
	//  Class Name:DataSourceConverter
	//
	//  Main Purpose:	This converter is used on the DataSource property of the InputValue
	//						object. The converter will provide a drop down data source picker for it.
	//						This converter inherits from ReferenceConverter 
	//	
	// ******************************************************************
	internal class DataSourceConverter : ReferenceConverter
	{
		/// <summary>
		/// Public constructor.
		/// </summary>
		public DataSourceConverter() : base(typeof(IListSource))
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
		//  Main Purpose:		Returns a value which indicates gathering the standard values is supported. 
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
		/// <returns>True because the values can only be the ones supplied.</returns>
		// ******************************************************************
		//	
		//  Function Name: GetStandardValuesExclusive
		//
		//  Main Purpose:		Returns a value which indicates the set of standard values can be determined.
		//
		//  Params:           context   Information regarding context. 
		//
		//  Return Values:    True because the values can only be the ones supplied.
		//
		// ******************************************************************
		public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) 
		{
			return true;
		}

		/// <summary>
		/// Appends the non-null values from sv that result does not already hold. ArrayList.IndexOf
		/// compares with Equals, so a component reached through several queries is listed once.
		/// </summary>
		private void AddDataSources( ArrayList result, StandardValuesCollection sv )
		{
			foreach( object obj in sv )
			{
				// Nulls are skipped so that the single null added at the end is the only one in
				// the list.
				if( obj == null )
					continue;

				// If object is already in the list we don't want to add it again
				if( result.IndexOf( obj ) != -1 )
					continue;
				
				result.Add( obj );
			}
		}

		/// <summary>
		/// Returns the list of values that we want to provide for the drop down.
		/// </summary>
		/// <param name="context">Context info.</param>
		/// <returns>We provide the data source objects as well as null.</returns>
		// ******************************************************************
		//	
		//  Function Name: GetStandardValues
		//
		//  Main Purpose:		Returns the list of values that we want to provide for the drop down.
		//
		//  Params:           context   Information regarding context. 
		//
		//  Return Values:    The set of standard values.
		//							
		// ******************************************************************
		public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context) 
		{			
			ArrayList result		= new ArrayList();
			StandardValuesCollection svc = base.GetStandardValues(context);
			StandardValuesCollection svcTest = null;
			AddDataSources( result, svc );

			// This is the same reference type the base constructor was given. Its results
			// therefore repeat the earlier ones, and AddDataSources drops them.
			ReferenceConverter rc =  new ReferenceConverter(typeof(IListSource));
			svcTest         = rc.GetStandardValues( context );
			AddDataSources( result, svcTest );
 
			// Each further query collects the components of one more data source kind. This order
			// is the order the dropdown shows them in.
			rc =  new ReferenceConverter(typeof(DataView));
			svcTest         = rc.GetStandardValues( context );
			AddDataSources( result, svcTest );

			rc =  new ReferenceConverter(typeof(IDbDataAdapter));
			svcTest         = rc.GetStandardValues( context );
			AddDataSources( result, svcTest );

			rc =  new ReferenceConverter(typeof(IDataReader));
			svcTest         = rc.GetStandardValues( context );
			AddDataSources( result, svcTest );

			rc =  new ReferenceConverter(typeof(IDbCommand));
			svcTest         = rc.GetStandardValues( context );
			AddDataSources( result, svcTest );
			
			// Add null object to the list of data sources also!
			result.Add( null );
			
			// The list is exclusive, so the property grid offers only these entries. The null
			// entry lets the user clear the data source.
			return new System.ComponentModel.TypeConverter.StandardValuesCollection( result );
		}
	}
}
