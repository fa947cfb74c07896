using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using Dundas.Gauges.Wizard;

namespace Dundas.Gauges.WinControl
{
	/// <summary>
	/// What every free-standing element shares: place, size and the element it sits in.
	/// </summary>
	public abstract partial class PlacedElement : NamedElement
	{
		private GaugeLocation location;
		private GaugeSize size;
		private string parent = string.Empty;
		private bool visible = true;

		protected PlacedElement(float x, float y, float width, float height)
		{
			location = new GaugeLocation(this, x, y);
			size = new GaugeSize(this, width, height);
		}

		[Category("Position"), Description("The location, in percent of the parent.")]
		public GaugeLocation Location
		{
			get { return location; }
			set { location = value; location.Parent = this; OnChanged(); }
		}

		[Category("Position"), Description("The size, in percent of the parent.")]
		public GaugeSize Size
		{
			get { return size; }
			set { size = value; size.Parent = this; OnChanged(); }
		}

		[DefaultValue(""), Category("Position"), Description("The element this one is placed in, e.g. \"CircularGauges.Default\"; empty means the container.")]
		public string Parent
		{
			get { return parent; }
			set { parent = value == null ? string.Empty : value; OnChanged(); }
		}

		[DefaultValue(true), Category("Appearance"), Description("Determines if the element is shown.")]
		public bool Visible
		{
			get { return visible; }
			set { visible = value; OnChanged(); }
		}

		internal virtual void OnChanged()
		{
			Invalidate();
		}
	}

	/// <summary>
	/// Shows its Value in digits.
	/// </summary>
	public partial class NumericIndicator : PlacedElement
	{
		private double value = 0d;
		private NumericIndicatorStyle style = NumericIndicatorStyle.Digital7Segment;
		private int digits = 6;
		private int decimals = 2;
		private ShowSign showSign = ShowSign.NegativeOnly;
		private Color digitColor = Color.SteelBlue;
		private Color backColor = Color.DimGray;

		public NumericIndicator() : base(10f, 10f, 40f, 15f)
		{
		}

		[DefaultValue(0d), Category("Value"), Description("The value shown.")]
		public double Value
		{
			get { return value; }
			set
			{
				if (this.value != value)
				{
					this.value = value;
					Invalidate();
				}
			}
		}

		[DefaultValue(NumericIndicatorStyle.Digital7Segment), Category("Appearance"), Description("7 or 14 segment digits, or mechanical.")]
		public NumericIndicatorStyle Style
		{
			get { return style; }
			set { style = value; Invalidate(); }
		}

		[DefaultValue(6), Category("Appearance"), Description("The number of digits shown.")]
		public int Digits
		{
			get { return digits; }
			set { digits = value; Invalidate(); }
		}

		[DefaultValue(2), Category("Appearance"), Description("The number of digits after the decimal point.")]
		public int Decimals
		{
			get { return decimals; }
			set { decimals = value; Invalidate(); }
		}

		[DefaultValue(ShowSign.NegativeOnly), Category("Appearance"), Description("When the sign is shown.")]
		public ShowSign ShowSign
		{
			get { return showSign; }
			set { showSign = value; Invalidate(); }
		}

		[DefaultValue(typeof(Color), "SteelBlue"), Category("Appearance"), Description("The colour of the digits.")]
		public Color DigitColor
		{
			get { return digitColor; }
			set { digitColor = value; Invalidate(); }
		}

		[DefaultValue(typeof(Color), "DimGray"), Category("Appearance"), Description("The colour behind the digits.")]
		public Color BackColor
		{
			get { return backColor; }
			set { backColor = value; Invalidate(); }
		}
	}

	/// <summary>
	/// Shows which of its States holds its Value.
	/// </summary>
	public partial class StateIndicator : PlacedElement
	{
		private double value = 0d;
		private StateCollection states;
		private StateIndicatorStyle style = StateIndicatorStyle.CircularLed;

		public StateIndicator() : base(10f, 10f, 10f, 10f)
		{
			states = new StateCollection(this, null);
		}

		[DefaultValue(0d), Category("Value"), Description("The value whose state is shown.")]
		public double Value
		{
			get { return value; }
			set
			{
				if (this.value != value)
				{
					this.value = value;
					Invalidate();
				}
			}
		}

		[Category("States"), Description("The states, each holding a range of values.")]
		public StateCollection States
		{
			get { return states; }
		}

		[DefaultValue(StateIndicatorStyle.CircularLed), Category("Appearance"), Description("How the current state is shown.")]
		public StateIndicatorStyle Style
		{
			get { return style; }
			set { style = value; Invalidate(); }
		}

		/// <summary>
		/// The first state whose StartValue..EndValue holds Value (ends included); null when
		/// none does.
		/// </summary>
		internal State GetCurrentState()
		{
			foreach (State state in states)
			{
				double low = Math.Min(state.StartValue, state.EndValue);
				double high = Math.Max(state.StartValue, state.EndValue);
				if (value >= low && value <= high)
					return state;
			}
			return null;
		}
	}

	/// <summary>
	/// One state of a state indicator: a range of values and how it looks.
	/// </summary>
	public partial class State : NamedElement
	{
		private double startValue = 0d;
		private double endValue = 0d;
		private Color fillColor = Color.Red;
		private string text = string.Empty;
		private string image = string.Empty;

		[DefaultValue(0d), Category("Range"), Description("The value the state starts at.")]
		public double StartValue
		{
			get { return startValue; }
			set { startValue = value; Invalidate(); }
		}

		[DefaultValue(0d), Category("Range"), Description("The value the state ends at.")]
		public double EndValue
		{
			get { return endValue; }
			set { endValue = value; Invalidate(); }
		}

		[DefaultValue(typeof(Color), "Red"), Category("Appearance"), Description("The colour shown in this state.")]
		public Color FillColor
		{
			get { return fillColor; }
			set { fillColor = value; Invalidate(); }
		}

		[DefaultValue(""), Category("Appearance"), Description("The text shown in this state.")]
		public string Text
		{
			get { return text; }
			set { text = value == null ? string.Empty : value; Invalidate(); }
		}

		[DefaultValue(""), Category("Appearance"), Description("The name of the image shown in this state.")]
		public string Image
		{
			get { return image; }
			set { image = value == null ? string.Empty : value; Invalidate(); }
		}
	}

	/// <summary>
	/// A text placed on the container or on a gauge.
	/// </summary>
	public partial class GaugeLabel : PlacedElement
	{
		private string text = "Text";
		private Font font = new Font("Microsoft Sans Serif", 8.25f);
		private Color textColor = Color.Black;
		private Color backColor = Color.Empty;

		public GaugeLabel() : base(10f, 10f, 30f, 10f)
		{
		}

		[DefaultValue("Text"), Category("Appearance"), Description("The text of the label.")]
		public string Text
		{
			get { return text; }
			set { text = value == null ? string.Empty : value; Invalidate(); }
		}

		[Category("Appearance"), Description("The font of the text.")]
		public Font Font
		{
			get { return font; }
			set { font = value; Invalidate(); }
		}

		[DefaultValue(typeof(Color), "Black"), Category("Appearance"), Description("The colour of the text.")]
		public Color TextColor
		{
			get { return textColor; }
			set { textColor = value; Invalidate(); }
		}

		[DefaultValue(typeof(Color), ""), Category("Appearance"), Description("The colour behind the text; empty for none.")]
		public Color BackColor
		{
			get { return backColor; }
			set { backColor = value; Invalidate(); }
		}

		/// <summary>
		/// A label added in the designer is placed on the first gauge; at run time it stays
		/// where it is put.
		/// </summary>
		internal bool IsDefaultParentRequired()
		{
			return Common != null && Common.IsDesignMode();
		}
	}

	/// <summary>
	/// An image placed on the container or on a gauge.
	/// </summary>
	public partial class GaugeImage : PlacedElement
	{
		private string image = string.Empty;
		private Color transparentColor = Color.Empty;

		/// <summary>
		/// True until a property of the new image is set.
		/// </summary>
		internal bool DefaultValues = true;

		public GaugeImage() : base(10f, 10f, 20f, 20f)
		{
			DefaultValues = true;
		}

		[DefaultValue(""), Category("Appearance"), Description("The image: a named image, or a file name.")]
		public string Image
		{
			get { return image; }
			set { image = value == null ? string.Empty : value; OnChanged(); }
		}

		[DefaultValue(typeof(Color), ""), Category("Appearance"), Description("The colour drawn transparent.")]
		public Color TransparentColor
		{
			get { return transparentColor; }
			set { transparentColor = value; OnChanged(); }
		}

		internal override void OnChanged()
		{
			DefaultValues = false;
			base.OnChanged();
		}
	}

	/// <summary>
	/// An image kept by name in the container, so elements can refer to it.
	/// </summary>
	public partial class NamedImage : NamedElement
	{
		private Image image = null;

		public NamedImage()
		{
		}

		public NamedImage(string name, Image image)
		{
			Name = name;
			this.image = image;
		}

		[Category("Appearance"), Description("The image.")]
		public Image Image
		{
			get { return image; }
			set { image = value; Invalidate(); }
		}
	}

	/// <summary>
	/// A value that elements can show.
	/// </summary>
	public abstract partial class ValueBase : NamedElement
	{
		private double value = 0d;

		[DefaultValue(0d), Category("Value"), Description("The current value.")]
		public double Value
		{
			get { return value; }
			set { SetValue(value, DateTime.Now); }
		}
	}

	/// <summary>
	/// A value set by code, or read from the container's data source.
	/// </summary>
	public partial class InputValue : ValueBase
	{
		private string dataMember = string.Empty;
		private string dateFieldMember = string.Empty;
		private string valueFieldMember = string.Empty;

		[DefaultValue(""), Category("Data"), Description("The table of the data source.")]
		public string DataMember
		{
			get { return dataMember; }
			set { dataMember = value == null ? string.Empty : value; }
		}

		[DefaultValue(""), Category("Data"), TypeConverter(typeof(DataSourceFieldConverter)), Description("The field holding the dates.")]
		public string DateFieldMember
		{
			get { return dateFieldMember; }
			set { dateFieldMember = value == null ? string.Empty : value; }
		}

		[DefaultValue(""), Category("Data"), TypeConverter(typeof(DataSourceFieldConverter)), Description("The field holding the values.")]
		public string ValueFieldMember
		{
			get { return valueFieldMember; }
			set { valueFieldMember = value == null ? string.Empty : value; }
		}

		/// <summary>
		/// The container's data source.
		/// </summary>
		internal object GetDataSource()
		{
			GaugeCore core = GetGaugeCore();
			return core != null ? core.GetDataSource() : null;
		}

		/// <summary>
		/// Sets Value to the ValueFieldMember of each row of the data source in turn, as of the
		/// row's DateFieldMember (now without one), so the rows fill the history. The source is a
		/// DataView (its rows in view order), a DataTable, or a DataSet whose table DataMember
		/// names (else its first).
		/// </summary>
		internal void DataBind()
		{
			object source = GetDataSource();
			DataView view = source as DataView;
			if (source is DataTable)
				view = ((DataTable)source).DefaultView;
			else if (source is DataSet && ((DataSet)source).Tables.Count > 0)
				view = (dataMember.Length > 0 ? ((DataSet)source).Tables[dataMember] : ((DataSet)source).Tables[0]).DefaultView;
			if (view == null || valueFieldMember.Length == 0)
				return;
			foreach (DataRowView row in view)
			{
				object cell = row[valueFieldMember];
				object date = dateFieldMember.Length > 0 ? row[dateFieldMember] : DBNull.Value;
				if (cell != DBNull.Value)
					SetValue(Convert.ToDouble(cell), date != DBNull.Value ? Convert.ToDateTime(date) : DateTime.Now);
			}
		}
	}
}
