using System;
using System.Drawing;
using Dundas.Gauges.Wizard;

namespace Dundas.Gauges.WinControl
{
	public partial class NamedElement
	{
		/// <summary>
		/// The name the element is given as a parent: "CircularGauges.Default".
		/// </summary>
		internal string GetParentItemName()
		{
			return Collection != null ? Collection.GetCollectionName() + "." + Name : Name;
		}

		internal string GetName()
		{
			return GetParentItemName();
		}

		/// <summary>
		/// The element that a Parent string ("CircularGauges.Default") names; null for an empty or
		/// unknown one.
		/// </summary>
		internal NamedElement FindParentElement(string parent)
		{
			GaugeCore core = GetGaugeCore();
			int dot = parent.IndexOf('.');
			if (core == null || dot < 0)
				return null;
			foreach (NamedCollection collection in core.GetCollections())
				if (collection.GetCollectionName() == parent.Substring(0, dot))
					return collection.GetByName(parent.Substring(dot + 1));
			return null;
		}
	}

	public partial class GaugeBase
	{
		internal NamedElement ParentObject
		{
			get
			{
				return FindParentElement(Parent);
			}
		}
	}

	public partial class PlacedElement
	{
		internal NamedElement ParentObject
		{
			get
			{
				return FindParentElement(Parent);
			}
		}

		/// <summary>
		/// The location and size, in percent.
		/// </summary>
		internal RectangleF GetFloat()
		{
			return new RectangleF(Location.X, Location.Y, Size.Width, Size.Height);
		}

		internal RectangleF GetBounds()
		{
			return GetFloat();
		}

		private ResizeMode _resizeMode = default(ResizeMode);
		public ResizeMode ResizeMode
		{
			get
			{
				return _resizeMode;
			}
			set
			{
				_resizeMode = value;
				Invalidate();
			}
		}

		private string _toolTip = string.Empty;
		public string ToolTip
		{
			get
			{
				return _toolTip;
			}
			set
			{
				_toolTip = value;
				Invalidate();
			}
		}
	}

	public partial class StateIndicator
	{
		private double valueBeforeShownState = double.NaN;

		/// <summary>
		/// Shows a state while it is edited by moving Value into its range; null puts the value
		/// back.
		/// </summary>
		internal void SetCurrentState(State state)
		{
			if (state == null)
			{
				if (!double.IsNaN(valueBeforeShownState))
					Value = valueBeforeShownState;
				valueBeforeShownState = double.NaN;
				return;
			}
			if (double.IsNaN(valueBeforeShownState))
				valueBeforeShownState = Value;
			Value = (state.StartValue + state.EndValue) / 2d;
		}
	}

	public partial class PointerBase
	{
		private BarStyle barStyle = default(BarStyle);

		/// <summary>
		/// The style of a bar pointer.
		/// </summary>
		internal BarStyle GetBarStyle()
		{
			return barStyle;
		}

		internal void SetBarStyle(BarStyle value)
		{
			barStyle = value;
			Invalidate();
		}
	}

	public partial class Knob
	{
		internal new CircularGauge GetGauge()
		{
			return (CircularGauge)base.GetGauge();
		}
	}
}
