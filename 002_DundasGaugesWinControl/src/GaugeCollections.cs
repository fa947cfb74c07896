/*
 * Typed named collections for circular and linear gauges, scales, pointers and ranges, state
 * indicators and named images. All are built on NamedCollection and share one shape. Each
 * constructor hands its parent and common objects to the base and records the item type in
 * elementType. Add, Insert and Remove pass elements straight to the base's List, while the
 * object-keyed indexer goes through GetByKey and SetByKey and casts the result to the item type.
 * The two name overrides return constants and ignore the element passed in: a default name and a
 * numbered name format.
 */
using System;
using Dundas.Gauges.Wizard;

namespace Dundas.Gauges.WinControl
{
	/// <summary>
	/// The circular gauges of the container, by name or by index.
	/// </summary>
	public partial class CircularGaugeCollection : NamedCollection
	{
		/// <summary>
		/// The parent and common objects go to NamedCollection unchanged. Setting elementType
		/// afterwards tells the base which element class this collection holds, here CircularGauge.
		/// </summary>
		internal CircularGaugeCollection(NamedElement parent, CommonElements common) : base(parent, common)
		{
			elementType = typeof(CircularGauge);
		}

		public CircularGauge Add(string name)
		{
			// The element is named before Add runs, so it enters the list already carrying its
			// name. For example, Add("Main") returns the new CircularGauge whose Name is "Main",
			// not its list position.
			CircularGauge element = new CircularGauge();
			element.Name = name;
			Add(element);
			return element;
		}

		public int Add(CircularGauge value)
		{
			// Returns the position List.Add reports for the new entry. Unlike Add(string), this
			// overload leaves the element's Name as the caller set it.
			return List.Add(value);
		}

		public void Insert(int index, CircularGauge value)
		{
			// Insert and Remove take an existing element and pass it on unchanged; neither sets or
			// checks a name here.
			List.Insert(index, value);
		}

		public void Remove(CircularGauge value)
		{
			List.Remove(value);
		}

		public CircularGauge this[object obj]
		{
			// The base result is cast directly, so anything GetByKey returns that is not a
			// CircularGauge raises InvalidCastException here rather than coming back as null.
			get { return (CircularGauge)GetByKey(obj); }
			set { SetByKey(obj, value); }
		}

		/// <summary>
		/// The element argument is ignored: every circular gauge gets the same default name,
		/// "Default".
		/// </summary>
		internal override string GetDefaultElementName(NamedElement el)
		{
			return "Default";
		}

		internal override string GetElementNameFormat(NamedElement el)
		{
			// A composite format string: formatting the number 2 into it gives "CircularGauge2".
			return "CircularGauge{0}";
		}
	}

	/// <summary>
	/// The linear gauges of the container, by name or by index.
	/// </summary>
	public partial class LinearGaugeCollection : NamedCollection
	{
		/// <summary>
		/// This collection has the same layout as CircularGaugeCollection; only the element type
		/// and the "LinearGauge{0}" format differ.
		/// </summary>
		internal LinearGaugeCollection(NamedElement parent, CommonElements common) : base(parent, common)
		{
			elementType = typeof(LinearGauge);
		}

		public LinearGauge Add(string name)
		{
			LinearGauge element = new LinearGauge();
			element.Name = name;
			Add(element);
			return element;
		}

		public int Add(LinearGauge value)
		{
			return List.Add(value);
		}

		public void Insert(int index, LinearGauge value)
		{
			List.Insert(index, value);
		}

		public void Remove(LinearGauge value)
		{
			List.Remove(value);
		}

		public LinearGauge this[object obj]
		{
			get { return (LinearGauge)GetByKey(obj); }
			set { SetByKey(obj, value); }
		}

		internal override string GetDefaultElementName(NamedElement el)
		{
			return "Default";
		}

		internal override string GetElementNameFormat(NamedElement el)
		{
			return "LinearGauge{0}";
		}
	}

	/// <summary>
	/// The scales of a circular gauge, by name or by index.
	/// </summary>
	public partial class CircularScaleCollection : NamedCollection
	{
		/// <summary>
		/// Scales of a circular gauge are recorded as CircularScale, so the base tells them apart
		/// from the LinearScale items of the linear collection.
		/// </summary>
		internal CircularScaleCollection(NamedElement parent, CommonElements common) : base(parent, common)
		{
			elementType = typeof(CircularScale);
		}

		public CircularScale Add(string name)
		{
			CircularScale element = new CircularScale();
			element.Name = name;
			Add(element);
			return element;
		}

		public int Add(CircularScale value)
		{
			return List.Add(value);
		}

		public void Insert(int index, CircularScale value)
		{
			List.Insert(index, value);
		}

		public void Remove(CircularScale value)
		{
			List.Remove(value);
		}

		public CircularScale this[object obj]
		{
			get { return (CircularScale)GetByKey(obj); }
			set { SetByKey(obj, value); }
		}

		internal override string GetDefaultElementName(NamedElement el)
		{
			return "Default";
		}

		internal override string GetElementNameFormat(NamedElement el)
		{
			// The format is shared with LinearScaleCollection, so both scale kinds are numbered
			// Scale1, Scale2 and so on, and the generated name does not show which kind a scale
			// is.
			return "Scale{0}";
		}
	}

	/// <summary>
	/// The scales of a linear gauge, by name or by index.
	/// </summary>
	public partial class LinearScaleCollection : NamedCollection
	{
		internal LinearScaleCollection(NamedElement parent, CommonElements common) : base(parent, common)
		{
			elementType = typeof(LinearScale);
		}

		public LinearScale Add(string name)
		{
			// Apart from its Name, the new scale keeps what its parameterless constructor gives it
			// before it joins the list.
			LinearScale element = new LinearScale();
			element.Name = name;
			Add(element);
			return element;
		}

		public int Add(LinearScale value)
		{
			return List.Add(value);
		}

		public void Insert(int index, LinearScale value)
		{
			List.Insert(index, value);
		}

		public void Remove(LinearScale value)
		{
			List.Remove(value);
		}

		public LinearScale this[object obj]
		{
			get { return (LinearScale)GetByKey(obj); }
			set { SetByKey(obj, value); }
		}

		internal override string GetDefaultElementName(NamedElement el)
		{
			return "Default";
		}

		internal override string GetElementNameFormat(NamedElement el)
		{
			return "Scale{0}";
		}
	}

	/// <summary>
	/// The pointers of a circular gauge, by name or by index.
	/// </summary>
	public partial class CircularPointerCollection : NamedCollection
	{
		internal CircularPointerCollection(NamedElement parent, CommonElements common) : base(parent, common)
		{
			elementType = typeof(CircularPointer);
		}

		public CircularPointer Add(string name)
		{
			CircularPointer element = new CircularPointer();
			element.Name = name;
			Add(element);
			return element;
		}

		public int Add(CircularPointer value)
		{
			return List.Add(value);
		}

		public void Insert(int index, CircularPointer value)
		{
			List.Insert(index, value);
		}

		public void Remove(CircularPointer value)
		{
			List.Remove(value);
		}

		public CircularPointer this[object obj]
		{
			// As with the gauges, the cast of GetByKey's result to CircularPointer throws if the
			// base returns another type.
			get { return (CircularPointer)GetByKey(obj); }
			set { SetByKey(obj, value); }
		}

		internal override string GetDefaultElementName(NamedElement el)
		{
			return "Default";
		}

		internal override string GetElementNameFormat(NamedElement el)
		{
			// "Pointer{0}" is also the format of LinearPointerCollection; formatting 1 into it
			// gives "Pointer1" for either kind.
			return "Pointer{0}";
		}
	}

	/// <summary>
	/// The pointers of a linear gauge, by name or by index.
	/// </summary>
	public partial class LinearPointerCollection : NamedCollection
	{
		internal LinearPointerCollection(NamedElement parent, CommonElements common) : base(parent, common)
		{
			elementType = typeof(LinearPointer);
		}

		public LinearPointer Add(string name)
		{
			LinearPointer element = new LinearPointer();
			element.Name = name;
			Add(element);
			return element;
		}

		public int Add(LinearPointer value)
		{
			return List.Add(value);
		}

		public void Insert(int index, LinearPointer value)
		{
			List.Insert(index, value);
		}

		public void Remove(LinearPointer value)
		{
			List.Remove(value);
		}

		public LinearPointer this[object obj]
		{
			get { return (LinearPointer)GetByKey(obj); }
			set { SetByKey(obj, value); }
		}

		internal override string GetDefaultElementName(NamedElement el)
		{
			return "Default";
		}

		internal override string GetElementNameFormat(NamedElement el)
		{
			return "Pointer{0}";
		}
	}

	/// <summary>
	/// The ranges of a circular gauge, by name or by index.
	/// </summary>
	public partial class CircularRangeCollection : NamedCollection
	{
		internal CircularRangeCollection(NamedElement parent, CommonElements common) : base(parent, common)
		{
			elementType = typeof(CircularRange);
		}

		public CircularRange Add(string name)
		{
			CircularRange element = new CircularRange();
			element.Name = name;
			Add(element);
			return element;
		}

		public int Add(CircularRange value)
		{
			// The returned int is List.Add's position, so callers can use it with the indexer by
			// index.
			return List.Add(value);
		}

		public void Insert(int index, CircularRange value)
		{
			List.Insert(index, value);
		}

		public void Remove(CircularRange value)
		{
			List.Remove(value);
		}

		public CircularRange this[object obj]
		{
			get { return (CircularRange)GetByKey(obj); }
			set { SetByKey(obj, value); }
		}

		internal override string GetDefaultElementName(NamedElement el)
		{
			return "Default";
		}

		internal override string GetElementNameFormat(NamedElement el)
		{
			// The format is shared with LinearRangeCollection, so circular and linear ranges are
			// numbered the same way, for example "Range3".
			return "Range{0}";
		}
	}

	/// <summary>
	/// The ranges of a linear gauge, by name or by index.
	/// </summary>
	public partial class LinearRangeCollection : NamedCollection
	{
		internal LinearRangeCollection(NamedElement parent, CommonElements common) : base(parent, common)
		{
			elementType = typeof(LinearRange);
		}

		public LinearRange Add(string name)
		{
			LinearRange element = new LinearRange();
			element.Name = name;
			Add(element);
			return element;
		}

		public int Add(LinearRange value)
		{
			return List.Add(value);
		}

		public void Insert(int index, LinearRange value)
		{
			List.Insert(index, value);
		}

		public void Remove(LinearRange value)
		{
			List.Remove(value);
		}

		public LinearRange this[object obj]
		{
			get { return (LinearRange)GetByKey(obj); }
			set { SetByKey(obj, value); }
		}

		internal override string GetDefaultElementName(NamedElement el)
		{
			return "Default";
		}

		internal override string GetElementNameFormat(NamedElement el)
		{
			// The same numbering as the circular ranges, so only the collection a range sits in
			// tells the two kinds apart.
			return "Range{0}";
		}
	}

	/// <summary>
	/// The state indicators of the container, by name or by index.
	/// </summary>
	public partial class StateIndicatorCollection : NamedCollection
	{
		internal StateIndicatorCollection(NamedElement parent, CommonElements common) : base(parent, common)
		{
			elementType = typeof(StateIndicator);
		}

		public StateIndicator Add(string name)
		{
			StateIndicator element = new StateIndicator();
			element.Name = name;
			Add(element);
			// The state indicator is named before it joins the list, just as the gauges are in
			// their Add(string).
			return element;
		}

		public int Add(StateIndicator value)
		{
			return List.Add(value);
		}

		public void Insert(int index, StateIndicator value)
		{
			List.Insert(index, value);
		}

		public void Remove(StateIndicator value)
		{
			List.Remove(value);
		}

		public StateIndicator this[object obj]
		{
			get { return (StateIndicator)GetByKey(obj); }
			set { SetByKey(obj, value); }
		}

		internal override string GetDefaultElementName(NamedElement el)
		{
			return "Default";
		}

		internal override string GetElementNameFormat(NamedElement el)
		{
			// The only format here that names the element kind in full; formatting 4 into it gives
			// "StateIndicator4".
			return "StateIndicator{0}";
		}
	}

	/// <summary>
	/// The named images of the container, by name or by index.
	/// </summary>
	public partial class NamedImageCollection : NamedCollection
	{
		internal NamedImageCollection(NamedElement parent, CommonElements common) : base(parent, common)
		{
			elementType = typeof(NamedImage);
		}

		public NamedImage Add(string name)
		{
			NamedImage element = new NamedImage();
			element.Name = name;
			Add(element);
			return element;
		}

		public int Add(NamedImage value)
		{
			return List.Add(value);
		}

		public void Insert(int index, NamedImage value)
		{
			List.Insert(index, value);
		}

		public void Remove(NamedImage value)
		{
			List.Remove(value);
		}

		public NamedImage this[object obj]
		{
			get { return (NamedImage)GetByKey(obj); }
			set { SetByKey(obj, value); }
		}

		internal override string GetDefaultElementName(NamedElement el)
		{
			// Unlike the other collections, the default name is not "Default": "NamedImage1" is
			// the same text that the format below gives for the number 1.
			return "NamedImage1";
		}

		internal override string GetElementNameFormat(NamedElement el)
		{
			// Formatting 2 into this gives "NamedImage2". The element argument plays no part in
			// the result.
			return "NamedImage{0}";
		}
	}

	/// <summary>
	/// Past values of an input value, oldest first.
	/// </summary>
	public partial class HistoryCollection : System.Collections.CollectionBase
	{
	}

	/// <summary>
	/// The span of history asked of a value provider.
	/// </summary>
	public partial class HistoryPeriod
	{
	}
}
