/*
 * Supplies design-time helpers and editors for a gauge control. A string converter offers the
 * field names of an InputValue's data source through GetDataFieldNames. Typed collections hold
 * InputValue items and time-stamped RealTimeValue samples, and GaugeHelper loads localized strings
 * and does angle, rounding and rectangle-fitting math. The drop-down editors clone the edited
 * GaugeLocation or GaugeSize and host a picker control until the drop-down closes. The picker
 * writes each change back through the property descriptor as it happens, and the editor then
 * returns the picker's final value.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms.Design;
using System.Data ;
using System.Data.OleDb ;
using System.Data.SqlClient ;
using System.Windows.Forms ;
using System.Text ;
using System.Drawing.Design ;
using System.Globalization ;
using System.Reflection ;
using System.Resources ;
using System.Runtime.CompilerServices ;


using Dundas.Gauges.Wizard;
namespace Dundas.Gauges.WinControl
{
	/// <summary>
	/// Offers a drop-down of field names for an InputValue property. The list is not exclusive, so
	/// a name that is not in it can still be typed.
	/// </summary>
	internal class DataSourceFieldConverter : StringConverter
	{
		public DataSourceFieldConverter()
		{
			
		}
		/// <summary>
		/// class that will returns true to GetStandardValuesSupported.
		/// </summary>
		public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
		{
			return true;
		}

		/// <summary>
		/// class that will return false GetStandardValuesExclusive, indicating that the user can enter a value not in the list.
		/// </summary>
		public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
		{
			return false;
		}

		/// <summary>
		/// Builds the list only when the edited object is an InputValue. Any exception from
		/// GetDataSource or the field lookup is swallowed and leaves an empty list. A null context
		/// or a non-InputValue instance also gives an empty list.
		/// </summary>
		public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{

			ArrayList bindableDataSources = new ArrayList();
			if(context != null && context.Instance != null && context.Instance is InputValue) 
			{
				try
				{
					object DataSourceObj=null;
					InputValue value = (InputValue) context.Instance;
					DataSourceObj=value.GetDataSource();
			
					bindableDataSources = GetDataFieldNames(DataSourceObj);
				}
				catch
				{
				}
			}

			return new TypeConverter.StandardValuesCollection(bindableDataSources);  


		}


		/// <summary>
		/// Collects a table's column names into slist. With fullyQualify set, each name is prefixed
		/// by the table name, so table "Orders" and column "Qty" give "Orders.Qty".
		/// </summary>
		private void AddTableColumnNames(ArrayList slist, DataTable dtable, bool fullyQualify)
		{
			foreach(DataColumn dcol in dtable.Columns)
			{
				if(fullyQualify)
				{

					slist.Add(dtable.TableName + "."+dcol.ColumnName);
					
				}
				else
				{
					slist.Add(dcol.ColumnName);
				}
			}
		}

		/// <summary>
		/// Returns the column names of many data-source kinds. A null source returns an empty list.
		/// A non-null source that yields no names, including one whose lookup threw, returns the
		/// single entry "(none)".
		/// </summary>
		internal static ArrayList GetDataFieldNames(object datasource)
		{
			ArrayList slist = new ArrayList();
			if(datasource != null)
			{
				try
				{
 
					// Evaluate for Persisted Adapter Interface
					if(datasource.GetType().GetInterface("IPersistentAdapter")!=null)
					{
						try
						{
							// Uses reflection to turn a persistent-adapter source into its
							// adapter. If GetAdapter takes one parameter, a PersistentAdapter is
							// built with its parameterless constructor from the source's own
							// assembly and passed in. Otherwise GetAdapter is called with no
							// arguments. The result replaces datasource, so the type checks below
							// apply to the adapter. Any failure is swallowed and the original
							// source is kept.
							MethodInfo mGetAdapter = datasource.GetType().GetMethod ("GetAdapter");
							if(mGetAdapter!=null)
							{
								
								if(mGetAdapter.GetParameters().Length == 1) 
								{
									Type AssemblyType = datasource.GetType().Assembly.GetType ("System.Windows.Forms.DataVisualization.Charting.PersistentAdapter", true);
							
									ConstructorInfo ci = AssemblyType.GetConstructor(new Type[]{});
									datasource = mGetAdapter.Invoke (datasource, new object[]{ci.Invoke(new object[]{})});
								}
								else
								{
									datasource = mGetAdapter.Invoke (datasource, new object[]{});
								}

							}
						}
						catch
						{}
					}
				

					// Tables, views, data sets and adapters yield a DataTable whose columns are
					// read at the end. Readers and commands add their names directly.
					DataTable dtbl = null;
					if( datasource is DataTable )
					{
						dtbl = (DataTable) datasource;
					}
					else if( datasource is DataView )
					{
						dtbl = ((DataView) datasource).Table;
					}
					else if( datasource is DataSet && ((DataSet) datasource).Tables.Count > 0)
					{
						// Only the first table of a DataSet is used. A DataSet with no tables
						// matches no branch and ends as "(none)".
						dtbl = ((DataSet) datasource).Tables[0];
					}
					else if( datasource is OleDbDataAdapter )
					{
						dtbl = new DataTable();
						// FillSchema with SchemaType.Source reads only the column schema from the
						// adapter's select command. No rows are loaded.
						dtbl = ((OleDbDataAdapter) datasource).FillSchema(dtbl, SchemaType.Source);
					}
					else if( datasource is SqlDataAdapter  )
					{
						dtbl = new DataTable();
						dtbl = ((SqlDataAdapter) datasource).FillSchema(dtbl, SchemaType.Source);
					}
					else if( datasource is OleDbDataReader  )
					{
						// Names come from FieldCount and GetName on the reader as passed in. Read
						// is not called, so the reader's position is left unchanged.
						for(int i=0;i<((OleDbDataReader) datasource).FieldCount;i++)
						{
							slist.Add(((OleDbDataReader) datasource).GetName(i));
						}
					}
					else if( datasource is SqlDataReader   )
					{
						for(int i=0;i<((SqlDataReader) datasource).FieldCount;i++)
						{
							slist.Add(((SqlDataReader) datasource).GetName(i));
						}
					}
					else if( datasource is OleDbCommand   )
					{
						OleDbCommand odc = (OleDbCommand) datasource;
						if(odc.Connection != null)
						{
							// The command is run against its connection, and names are added only
							// when Read returns a first row. A query that returns no rows
							// therefore ends as "(none)". A command with no connection adds
							// nothing.
							odc.Connection.Open();						
							OleDbDataReader odr = odc.ExecuteReader();
							if(odr.Read())
							{
								for(int i=0;i<odr.FieldCount;i++)
								{
									slist.Add(odr.GetName (i));
								}
							}
							odr.Close();

							odc.Connection.Close();						
						}

					}
					else if( datasource is SqlCommand    )
					{
						SqlCommand sqlc = (SqlCommand) datasource;
						if(sqlc.Connection != null)
						{
							sqlc.Connection.Open();						
							SqlDataReader sdr = sqlc.ExecuteReader();
							if(sdr.Read())
							{
								for(int i=0;i<sdr.FieldCount;i++)
								{
									slist.Add(sdr.GetName(i));
								}
							}
							sdr.Close();

							sqlc.Connection.Close();						
						}
					}

					if(dtbl != null)
					{
						foreach(DataColumn dcol in dtbl.Columns)
						{
							slist.Add(dcol.ColumnName);
						}
					}

				}
				catch
				{
				}

				// The placeholder keeps the drop-down from being empty for any non-null source.
				if(slist.Count == 0 )
				{
					slist.Add("(none)");
				}
			}

			return slist;
		}
	

			
			
	}

	/// <summary>
	/// The InputValueCollection class holds a collection of InputValue items.
	/// Some rules.
	/// The InputValue must have a name. 
	/// The InputValueCollection has an indexer that either uses the name
	//  or the index to retrieve the InputValue from the collection.
	/// Most of the methods for list collection are implemented in this class to provide type
	/// specific methods for the consumer.
	/// </summary>
	public partial class InputValueCollection:NamedCollection
	{
		/// <summary>
		/// Records InputValue as the element type for the NamedCollection base.
		/// </summary>
		internal InputValueCollection(NamedElement parent, CommonElements common) : base(parent,common)
		{
			this.elementType=typeof(InputValue);
		}

		/// <summary>
		/// This is an indexer method - it will return an InputValue object that is indexed either
		/// by the name or the index to the object.
		/// </summary>
		public InputValue this[ object obj ]
		{
			// String keys use the base name lookup and int keys index positionally. Any other key
			// type, including null, throws ArgumentException with a localized message.
			get 
			{
				if ( obj is string ) 
				{ 
					return GetByName((string) obj); 
				} 
				else if ( obj is int ) 
				{   
					return GetByIndex((int) obj); 
				} 
				else 
				{   throw new ArgumentException(GaugeHelper.GetString("ExceptionValueCollectionIndexerTypeInvalid")); }
			}

			set 
			{ 
				if ( obj is string ) 
				{ 
					SetByName((string) obj,value); 
				} 
				else if ( obj is int ) 
				{   
					SetByIndex((int) obj,value); 
				} 
				else 
				{   throw new ArgumentException(GaugeHelper.GetString("ExceptionValueCollectionIndexerTypeInvalid")); }
			}
		}
		/// <summary>
		/// Adds an InputValue with the given name.
		/// </summary>
		public InputValue Add(string name)
		{
			// Assigns the name before adding and returns the new item, not its index, so the
			// caller can go on configuring it.
			InputValue value = new InputValue();
			value.Name = name;
			this.Add(value);
			return value;
		}
		/// <summary>
		/// Adds the value to the array.
		/// </summary>
		public int Add(InputValue value)
		{
			// Returns the index the item was stored at.
			return List.Add((object) value);
		}

		/// <summary>
		/// Inserts the value to the array by index
		/// </summary>
		public void Insert(int index, InputValue value)
		{
			List.Insert(index, (object) value);
		}

		/// <summary>
		/// Removes the value to the array.
		/// </summary>			
		public void Remove(InputValue value)
		{
			List.Remove((object)value);
		}

		/// <summary>
		/// Returns InputValue collection item by name
		/// </summary>
		private InputValue GetByName(string name) { return  (InputValue) base.FindByName(name);}
		/// <summary>
		/// Returns InputValue collection item by index
		/// </summary>
		private InputValue GetByIndex(int index) { return (InputValue)List[index];}

		/// <summary>
		/// Sets InputValue collection item by name
		/// </summary>
		private void SetByName(string name ,InputValue value) { base.SetByName(name, (NamedElement)value);}

		/// <summary>
		/// Sets InputValue collection item by index
		/// </summary>
		private void SetByIndex(int index , InputValue value) { List[index]=(InputValue)value; }


		/// <summary>
		/// Calls DataBind on each input value in collection order.
		/// </summary>
		internal void DataBindAll()
		{

			foreach(InputValue inputvalue in this)
			{
				inputvalue.DataBind();
			}

		}
	

	}

	/// <summary>
	/// This class maintains a set of values for a given input value...this is used used by the 
	/// TickMark Gradient Range that maintains a realtime collection of values that it will use
	/// to paint the gradient.
	/// </summary>
	public class RealTimeValue
	{
		/// <summary>
		/// Default sample: name "Value1", value 0, and the local time at construction.
		/// </summary>
		private string 	 inputValueName 		= "Value1";
		private double 	 inputValue 			= 0;
		private DateTime timeStamp				= DateTime.Now;

		/// <summary>
		/// Default constructor.
		/// </summary>
		public RealTimeValue()
		{
		}
		
		/// <summary>
		/// Constructor that takes a pre-populated InputValueName, Value and TimeStamp.
		/// </summary>
		public RealTimeValue(string inputValueName, double value, DateTime timeStamp)
		{
			this.inputValueName 	= inputValueName;
			this.inputValue			= value;
			this.timeStamp			= timeStamp;
		}
	
		/// <summary>
		/// Name of the input value that maps to this value.
		/// </summary>
		public string InputValueName
		{
			get		{ return this.inputValueName; 	}
			set		{ this.inputValueName = value;	}
		}
		
		/// <summary>
		/// Actual input value.
		/// </summary>
		public double Value
		{
			get		{ return this.inputValue; 	}
			set		{ this.inputValue = value;	}
		}
		
		/// <summary>
		/// Timestamp of when the value was received.
		/// </summary>
		public DateTime TimeStamp
		{
			get		{ return this.timeStamp; 	}
			set		{ this.timeStamp = value;	}
		}
	}


	/// <summary>
	/// This is a collection of RealTimeValues used by the TickMark Gradient range for painting gradients.
	/// Standard methods for CollectionBase are supported here.
	/// </summary>
	public class RealTimeValueCollection : System.Collections.CollectionBase
	{
		/// <summary>
		/// Default constructor.
		/// </summary>
		public RealTimeValueCollection()
		{
		}

		/// <summary>
		/// Adds a new real-time value to the collection with the passed in inputValueName and value, stamping it with
		/// the current timestamp
		/// </summary>
		public int Add(string inputValueName, double value)
		{
			// Stamps the sample with the local time at the moment of the call.
			return this.Add(new RealTimeValue(inputValueName, value, DateTime.Now));
		}

		/// <summary>
		/// Adds a new real-time value to the collection.
		/// </summary>
		public int Add(RealTimeValue value)
		{
			return List.Add((object) value);
		}

		/// <summary>
		/// Adds a real-time value to the collection with the given inputValueName, value, and timestamp.
		/// </summary>
		public int Add(string inputValueName, double value, DateTime timeStamp)
		{
			return this.Add(new RealTimeValue(inputValueName, value, timeStamp));
		}
	
		/// <summary>
		/// Removes the real time value that is passed in from the collection.
		/// </summary>			
		public void Remove(RealTimeValue value)
		{
			List.Remove((object)value);
		}
		
		/// <summary>
		/// Returns one of the elements in the collection by index.
		/// </summary>
		public RealTimeValue this[int index]
		{
			get 
			{ 
				return (RealTimeValue) List[index]; 
			}

			set 
			{ 
				List[index] = (object) value;
			}
		}

	}

	internal class GaugeHelper
	{
		/// <summary>
		/// Created once in the static constructor. Its base name is GaugeContainer's namespace plus
		/// ".gaugestrings", read from the executing assembly.
		/// </summary>
		private static ResourceManager rs=null;
		static GaugeHelper()
		{
		
			rs = new ResourceManager(typeof(GaugeContainer).Namespace + ".gaugestrings",Assembly.GetExecutingAssembly());
		}

		internal static ResourceManager GetResourceManager()
		{
			return rs;
		}

		internal static string GetString(string s)
		{
			// ResourceManager.GetString returns null for a key that is not found.
			return rs.GetString(s) ;
		}

		internal static string GetFormattedString(string s,params object[] args)
		{
			// Looks up the format string and fills it with args through string.Format.
			return string.Format(rs.GetString(s),args) ;
		}

		/// <summary>
		/// A negative nPlaces rounds to tens, hundreds and so on. For 1234.5 with -2, dTemp is 100,
		/// and Round(12.345) is 12, giving 1200. Math.Round uses banker's rounding here, so 1250
		/// with -2 also gives 1200.
		/// </summary>
		internal static double RoundToPlaces(double dVal, int nPlaces) 
		{ 
			if(nPlaces>=0) 
			{ 
				return System.Math.Round(dVal, nPlaces); 
			} 
			else 
			{ 
				nPlaces=-nPlaces; 
				double dTemp=System.Math.Pow(10,nPlaces); 
				double dRetVal=System.Math.Round(dVal/dTemp,0)*dTemp;

				return dRetVal;
			} 
		}

		/// <summary>
		/// Takes the absolute value first, so -90 and 90 both give π/2 and the sign is lost.
		/// RadiansToDegrees below does the same.
		/// </summary>
		internal static float DegreesToRadians(float val)
		{
			return (float) (System.Math.Abs(val) * System.Math.PI / 180);
		}

		internal static float RadiansToDegrees(float val)
		{
			return (float) (System.Math.Abs(val) / System.Math.PI * 180);
		}

		/// <summary>
		/// Wraps only once. -30 becomes 330 and 370 becomes 10, but -400 becomes -40 and 800
		/// becomes 440. Exactly 360 stays 360.
		/// </summary>
		internal static float NormalizeAngle(float angle)
		{
			if(angle < 0)
				return 360 + angle;
			else if(angle > 360)
				return angle - 360;
			else return angle;
		}

		/// <summary>
		/// Returns the distance from a rectangle's centre to its edge along a ray at the given
		/// angle, measured from the vertical. The angle is folded into 0..90 by absolute value, mod
		/// 180 and mirroring about 90. For a 200x100 box the corner angle is atan(2), about 63.4°.
		/// An angle of 30 then hits the top edge at 50/cos30, about 57.7, and 90 hits the side at
		/// 100.
		/// </summary>
		internal static float GetEdgeDistance(SizeF bounds, float value)
		{
			value = GaugeHelper.NormalizeAngle(System.Math.Abs(value));

			while(value >= 180)
				value %= 180;

			if(value % 180 > 90)
				value = 180 - (value % 180);

			float test = RadiansToDegrees((float) System.Math.Atan(bounds.Width / bounds.Height));

			float retValue = 0;

			if(value >= test)
				retValue = (float) ((bounds.Width / 2) / System.Math.Sin(GaugeHelper.DegreesToRadians(value)));
			else
				retValue = (float) ((bounds.Height / 2) / System.Math.Cos(GaugeHelper.DegreesToRadians(value)));

			return retValue;
		}

		/// <summary>
		/// Adds 90 and wraps once: 300 becomes 30, while 270 stays at 360 because only values above
		/// 360 are reduced.
		/// </summary>
		internal static float ShiftAngleByQuarterTurn(float ang) 
		{
			ang += 90.0f;

			return (ang > 360f) ? ang - 360f : ang;
		}
	


		/// <summary>
		/// Zooms the given RectangleF to the size of the target size IS NOT PROPORTIONALLY
		/// </summary>
		/// <param name="ratio">True will maintain aspect ratio</param>
		/// <param name="desiredSize">Targeted Size 100,100 square</param>
		/// <param name="source">RectangleF to zoom.</param>
		internal static RectangleF FitRectangle(RectangleF source, SizeF desiredSize, bool ratio)
		{
			// With ratio set, only desiredSize's aspect is used. The result fills source on its
			// limiting axis and is centred on the other. For source 200x100 at (0,0) and desired
			// 100x100, the result is 100x100 at X=50. Without ratio, desiredSize is used as-is and
			// centred, so a 50x50 source with 100x100 desired gives an offset of -25.
			RectangleF target = source;

			if(ratio)
			{
				float gaugeRatio = desiredSize.Width / desiredSize.Height ;
				float sourceRatio = source.Size.Width / source.Size.Height ;

				if(sourceRatio > gaugeRatio)
				{
					target.Height = source.Size.Height ;
					target.Width = target.Height * gaugeRatio ;
					target.X = target.X + (source.Size.Width - target.Width)/2  ; 
				} 
				else 
				{
					target.Width = source.Size.Width ;
					target.Height = target.Width / gaugeRatio ;
					target.Y = target.Y + (source.Size.Height - target.Height)/2 ; 
				}
			} 
			else
			{
				target.Width = desiredSize.Width;
				target.Height = desiredSize.Height;
				target.X = target.X + (source.Size.Width -  target.Width )/2  ; 
				target.Y = target.Y + (source.Size.Height - target.Height)/2 ; 
			}

			return target;
		}

	}


	/// <summary>
	/// Drop-down editor that lets the user pick a GaugeLocation by clicking or dragging in a small
	/// picker.
	/// </summary>
	internal class GaugeLocationEditor : UITypeEditor
	{
		public GaugeLocationEditor() : base()
		{
		}

		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) 
		{ 
			return UITypeEditorEditStyle.DropDown; 
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) 
		{
			// Any value other than a GaugeLocation, or a call with incomplete context, is returned
			// unchanged.
			if(!(value is GaugeLocation))
				return value;

			if(context == null || context.Instance == null || context.PropertyDescriptor == null)
				return value;
			
			IWindowsFormsEditorService svc = (IWindowsFormsEditorService) provider.GetService(typeof(IWindowsFormsEditorService));
			
			if(svc != null)
			{
				// The value range defaults to 100x100 unless the property carries
				// GaugeBoundsAttribute. If several are present, the last one read wins.
				float x = 100;
				float y = 100;
				
				foreach(Attribute a in context.PropertyDescriptor.Attributes)
				{
					if(a is GaugeBoundsAttribute)
					{
						x = (float)((GaugeBoundsAttribute) a).X;
						y = (float)((GaugeBoundsAttribute) a).Y;
					}
				}
				
				// The picker edits a clone, while the property object itself is replaced through
				// PropertyDescriptor.SetValue on each change.
				GaugeLocation editValue = (GaugeLocation) ((ICloneable) value).Clone();
				
				GaugeLocationPicker control = new GaugeLocationPicker(editValue,x, y, context);
				
				try
				{
					// DropDownControl blocks until the drop-down closes. The picker's current
					// value is then returned, and the picker is disposed in finally even if an
					// exception is thrown.
					svc.DropDownControl(control);
					return control.GetValue();
				}
				finally
				{
					if(control !=null)
						control.Dispose();
				}
			}
			else
				return value;
		}

		/// <summary>
		/// No thumbnail is painted beside the value in the grid.
		/// </summary>
		public override bool GetPaintValueSupported(ITypeDescriptorContext context)
		{
			return false;
		}

	}

	/// <summary>
	/// Same flow as GaugeLocationEditor, but for GaugeSize. The picker treats Width and Height as
	/// an X/Y point.
	/// </summary>
	internal class GaugeSizeEditor : GaugeLocationEditor
	{
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) 
		{
			if(!(value is GaugeSize))
				return value;

			if(context == null || context.Instance == null ||  context.PropertyDescriptor == null)
				return value;
			
			IWindowsFormsEditorService svc = (IWindowsFormsEditorService) provider.GetService(typeof(IWindowsFormsEditorService));
			
			if(svc != null)
			{
				float x = 100;
				float y = 100;
				
				foreach(Attribute a in context.PropertyDescriptor.Attributes)
				{
					if(a is GaugeBoundsAttribute)
					{
						x = (float)((GaugeBoundsAttribute) a).X;
						y = (float)((GaugeBoundsAttribute) a).Y;
					}
				}
				
				GaugeSize editValue = (GaugeSize) ((ICloneable) value).Clone();
				
				GaugeSizePicker control = new GaugeSizePicker(editValue,x, y, context);
				
				try
				{
					svc.DropDownControl(control);
					// Returns the GaugeSize rebuilt on the last change, or the clone passed in if
					// nothing changed.
					return control.GetSizeValue();
				}
				finally
				{
					if(control !=null)
						control.Dispose();
				}
			}
			else
				return value;
		}
	}

	/// <summary>
	/// Base class for Location/Size Editors.
	/// </summary>
	internal class GaugeLocationPicker : UserControl 
	{
		/// <summary>
		/// Both start as the same object. SetValue replaces currentValue with a clone, so
		/// originalValue keeps the starting state for Escape.
		/// </summary>
		protected GaugeLocation originalValue, currentValue;
		protected float xBound, yBound;
		protected ITypeDescriptorContext context;
		/// <summary>
		/// Subscribers are notified from SetValue. Add and remove are synchronized on the instance.
		/// </summary>
		private EventHandler valueChanged;

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void AddValueChanged(EventHandler handler)
		{ valueChanged += handler;	}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void RemoveValueChanged(EventHandler handler)
		{ valueChanged -= handler;}


		/// <summary>
		/// showCrosshair draws lines from the edges to the marker. When clampToBounds is true,
		/// CalculateCoordinate limits values to 0..bound.
		/// </summary>
		protected bool  showCrosshair = false, clampToBounds = false;

		public GaugeLocationPicker(GaugeLocation editValue, float XBound, float YBound, ITypeDescriptorContext context)
		{
			InitializeComponent();

			this.currentValue	= editValue;
			this.originalValue	= editValue;
			this.xBound		= XBound;
			this.yBound		= YBound;
			this.context	= context;

			// Double buffering prevents flicker from the repaint on every drag move.
			this.SetStyle(ControlStyles.DoubleBuffer|ControlStyles.AllPaintingInWmPaint, true);
		}

		private void InitializeComponent()
		{
			this.Name = "LocationEditor";
			this.Size = new Size(100, 100);
		}

		#region Properties

		public GaugeLocation GetValue()
		{
			return this.currentValue;
		}

		#endregion

		#region Methods

		/// <summary>
		/// Clones the value and repaints. It pushes the value to the property at once, so the
		/// designer updates live, and then raises valueChanged.
		/// </summary>
		public virtual void SetValue(GaugeLocation value)
		{
			this.currentValue				= (GaugeLocation) value.Clone();

			this.Invalidate();

			if(context != null && context.Instance != null && context.PropertyDescriptor != null)
			{
				context.PropertyDescriptor.SetValue(context.Instance, this.currentValue);
			}

			if(valueChanged!=null)
			{
				valueChanged(this, new EventArgs());
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			Graphics g = e.Graphics;

			g.SmoothingMode			= SmoothingMode.AntiAlias;
			g.InterpolationMode		= InterpolationMode.HighQualityBicubic;
			g.FillRectangle(Brushes.White,this.ClientRectangle);

			RectangleF re= (RectangleF) this.ClientRectangle;
			
			re.Width =  8; 
			re.Height = 8;
			// Maps the value onto the client area less the 8-pixel marker, so the dot stays
			// inside. With a width of 100, X=50 and xBound=100, the left edge is at 92*0.5=46.
			re.X = (float)((this.ClientRectangle.Width - 8) * (currentValue.X / xBound));
			re.Y = (float)((this.ClientRectangle.Height - 8) * (currentValue.Y / yBound));

			using(GraphicsPath gp = new GraphicsPath())
			{
				gp.AddEllipse(re);

				using(PathGradientBrush pgb = new PathGradientBrush(gp))
				{
					Blend b = new Blend();

					b.Factors = new float[]{0.1f, 1, 0.1f};
					b.Positions = new float[]{0, 0.5f, 1};

					pgb.Blend = b;
					pgb.CenterColor = Color.SkyBlue;
					pgb.CenterPoint = new PointF(re.X + re.Width / 2, re.Y + re.Height / 2);
					pgb.SurroundColors = new Color[]{Color.RoyalBlue};

					g.FillPath(pgb, gp);
				}

				g.DrawEllipse(Pens.RoyalBlue, re);

				PointF pt = new PointF(re.X + re.Width / 2, re.Y + re.Height / 2);

				if(showCrosshair)
				{
					// Lines run from the top and left edges to the marker centre, which shows a
					// size as its extent from the origin.
					g.DrawLine(Pens.RoyalBlue, pt.X, 0, pt.X, pt.Y); 
					g.DrawLine(Pens.RoyalBlue, 0, pt.Y, pt.X, pt.Y); 
				}
			}

			using(StringFormat format = new StringFormat(StringFormat.GenericDefault))
			{
				format.Alignment = StringAlignment.Center;
				format.LineAlignment = StringAlignment.Center;

				// Shows both coordinates to one decimal in an 18-pixel band along the bottom.
				g.DrawString(string.Format("X:{0:f1} Y:{1:f1}", currentValue.X, currentValue.Y), 
							 this.Font, 
							 Brushes.Gray, 
							 new RectangleF(5, 
								 this.ClientRectangle.Height - 18,
								 this.ClientRectangle.Width, 
								 18), 
							 format); 
			}
		}

		private void CalculateCoordinate(int mouseX, int mouseY)
		{
			GaugeLocation t = (GaugeLocation) this.currentValue.Clone();

			// The handlers have already shifted the mouse position by 5 pixels. It is divided by
			// the client size less 10 and rounded to one decimal. With a width of 100 and a bound
			// of 100, e.X=50 gives 45/90*100=50. Without clamping, e.X=2 gives -3.3.
			t.X = (float) Math.Round((float)mouseX / (this.ClientRectangle.Width - 10) * this.xBound,1);
			t.Y = (float) Math.Round((float)mouseY / (this.ClientRectangle.Height - 10) * this.yBound,1);

			if(clampToBounds)
			{
				if(t.X > this.xBound)
					t.X = this.xBound;
				if(t.Y > this.yBound)
					t.Y = this.yBound;
				if(t.X < 0)
					t.X = 0;
				if(t.Y < 0)
					t.Y = 0;
			}

			this.SetValue(t);
		}

		#endregion

		#region Events

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);

			// Only the left button sets the value, so pressing and dragging both update it.
			if(e.Button == MouseButtons.Left)
				this.CalculateCoordinate(e.X - 5, e.Y - 5);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);

			if(e.Button == MouseButtons.Left)
				this.CalculateCoordinate(e.X - 5, e.Y - 5);
		}

		/// <summary>
		/// Arrows step by 1 and round to whole numbers, while Shift steps by 0.1 and rounds to one
		/// decimal. With X=12.37, Right gives 13 and Shift+Right gives 12.5. Up lowers Y to match
		/// screen direction, and Escape restores the value the picker opened with. The key is then
		/// passed on to the base handling.
		/// </summary>
		protected override bool ProcessDialogKey(Keys keyData)
		{
			GaugeLocation temp = (GaugeLocation) this.currentValue.Clone();

			bool shift = (keyData & Keys.Shift) == Keys.Shift;

			// XOR removes only Shift, so Shift+Left still matches Keys.Left, while combinations
			// with Ctrl or Alt match no case.
			Keys t = shift ? keyData ^ Keys.Shift : keyData;
			int l = shift ? 1 : 0;
			float i = shift ? 0.1f : 1;

			switch(t)
			{
				case Keys.Escape:
					this.SetValue(originalValue);
					break;
				case Keys.Left:
					temp.X = (float) Math.Round(temp.X - i, l);
					this.SetValue(temp);
					break;
				case Keys.Right:
					temp.X = (float) Math.Round(temp.X + i, l);
					this.SetValue(temp);
					break;
				case Keys.Up:
					temp.Y = (float) Math.Round(temp.Y - i, l);
					this.SetValue(temp);
					break;
				case Keys.Down:
					temp.Y = (float) Math.Round(temp.Y + i, l);
					this.SetValue(temp);
					break;
			}

			this.Invalidate();

			return base.ProcessDialogKey (keyData);
		}

		#endregion
	}

	/// <summary>
	/// Wraps a GaugeSize as a GaugeLocation with X=Width and Y=Height, so the inherited painting,
	/// mouse and key handling work unchanged. The crosshair shows the size as a box from the
	/// origin.
	/// </summary>
	internal class GaugeSizePicker : GaugeLocationPicker
	{
		GaugeSize gaugeSize;
	
		public GaugeSizePicker(GaugeSize editValue, float XBound, float YBound,ITypeDescriptorContext context) : 
			base(new GaugeLocation(editValue.Parent, editValue.Width, editValue.Height), XBound, YBound,context)
		{
			this.gaugeSize = editValue;
			this.showCrosshair = true;
		}

		/// <summary>
		/// Replaces the base behaviour. It rebuilds the GaugeSize from X/Y and writes that to the
		/// property, and it does not raise valueChanged.
		/// </summary>
		public override void SetValue(GaugeLocation value)
		{
			this.currentValue = (GaugeLocation) value.Clone();

			this.gaugeSize = new GaugeSize(value.Parent, value.X, value.Y);

			this.Invalidate();

			if(context != null && context.Instance != null && context.PropertyDescriptor != null)
				context.PropertyDescriptor.SetValue(context.Instance, this.gaugeSize);
		}

		/// <summary>
		/// Until SetValue runs, this is the object passed to the constructor.
		/// </summary>
		public GaugeSize GetSizeValue()
		{
			return gaugeSize;
		}
	}

	/// <summary>
	/// Marks a property with a suggested value that NaNAwareDoubleConverter lists in its drop-down.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	internal class BoundAttribute : Attribute
	{
		private double 	_Bound= 0;

		
		public BoundAttribute(double bound)
		{
			_Bound = bound;
		}


		public virtual double Bound
		{
			get { return _Bound;}
		}
	}


	/// <summary>
	/// Shows NaN as "Auto" and parses "Auto", in any letter case, back to NaN. Every other value
	/// goes through DoubleConverter.
	/// </summary>
	internal class NaNAwareDoubleConverter : DoubleConverter 
	{
		public override bool GetStandardValuesSupported (ITypeDescriptorContext context)
		{
			return true;
		}

		public override bool GetStandardValuesExclusive (ITypeDescriptorContext context)
		{
			return false;
		}

		public override TypeConverter.StandardValuesCollection GetStandardValues (ITypeDescriptorContext context)
		{
			ArrayList bounds = new ArrayList();
			if( context != null ) 
			{
				// Each BoundAttribute on the property adds one entry. Because the list is not
				// exclusive, any typed number is still accepted.
				foreach(Attribute A in context.PropertyDescriptor.Attributes)
				{
					if(A is BoundAttribute )
					{
						bounds.Add(((BoundAttribute)A).Bound );	
					}
				}
			}
			return new StandardValuesCollection(bounds);  
		}
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			// Unboxes value as a double before checking for NaN.
			double valAsDouble=(double)value;
			if(destinationType==typeof(string) && double.IsNaN(valAsDouble))
				return "Auto"; 
			return base.ConvertTo (context, culture, value, destinationType);
		}

		public override object ConvertFrom (ITypeDescriptorContext context, CultureInfo culture, object value)
		{

			if(value is string)
			{
					string valAsString=(string)value;
					// The comparison is case-insensitive under the invariant culture, so "auto"
					// and "AUTO" both map to NaN.
					if( 0==string.Compare(valAsString,"Auto",true,CultureInfo.InvariantCulture))
							return Double.NaN;
			}
			//read everything else as a double
			return base.ConvertFrom (context, culture, value);
		}

	}

	/// <summary>
	/// Drop-down editor that lets the user pick a value in an EnumFlagsListBox.
	/// </summary>
	internal class ObjectValueEditor : System.Drawing.Design.UITypeEditor
	{

		private Type _TargetDataType=null;

		private IWindowsFormsEditorService edSvc=null;
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value )
		{
			
			if(context != null  && context.Instance != null && provider != null)
			{
				edSvc = (IWindowsFormsEditorService) provider.GetService(typeof(IWindowsFormsEditorService));

				if(edSvc != null)
				{
					// Takes the target type from the runtime value, or from the property's
					// declared type when the value is null. When no type is found, the value is
					// returned unchanged.
					if(value!=null)
					{
						_TargetDataType=value.GetType();
					}
					else if(context != null && context.PropertyDescriptor != null)
					{
						_TargetDataType=context.PropertyDescriptor.PropertyType;
					}
					if(_TargetDataType!=null)
					{
						EnumFlagsListBox flagsListBox = new EnumFlagsListBox(value,_TargetDataType);
						edSvc.DropDownControl(flagsListBox);
						value =flagsListBox.GetFlagsValue();
					}
				}
			}

			return value;
		}

		/// <summary>
		/// Offers a drop-down only when an instance is being edited. Otherwise the base style from
		/// UITypeEditor is used.
		/// </summary>
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			if(context!=null && context.Instance!=null)
				return UITypeEditorEditStyle.DropDown;
			else return base.GetEditStyle(context);

		}
	}

}
