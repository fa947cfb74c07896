/*
 * Gives each of the thirteen element collections a NewName method that takes an element of that
 * collection's item type and passes it to the collection's own Add. NewName does nothing else, and
 * because it returns void, the caller gets back neither the element nor a position.
 */
namespace Dundas.Gauges.WinControl
{
	// The wizard's element browser adds a new element through the collection's NewName (found by
	// reflection for the collection's item type): the element gets the collection's next free
	// name and joins the collection.
	public partial class CircularGaugeCollection
	{
		/// <summary>
		/// The parameter type makes this call bind to Add(CircularGauge), which appends through
		/// List.Add. The index that Add returns is discarded here.
		/// </summary>
		public void NewName(CircularGauge element)
		{
			Add(element);
		}
	}

	public partial class LinearGaugeCollection
	{
		public void NewName(LinearGauge element)
		{
			Add(element);
		}
	}

	public partial class CircularScaleCollection
	{
		public void NewName(CircularScale element)
		{
			Add(element);
		}
	}

	public partial class LinearScaleCollection
	{
		public void NewName(LinearScale element)
		{
			Add(element);
		}
	}

	public partial class CircularPointerCollection
	{
		public void NewName(CircularPointer element)
		{
			Add(element);
		}
	}

	public partial class LinearPointerCollection
	{
		public void NewName(LinearPointer element)
		{
			Add(element);
		}
	}

	public partial class CircularRangeCollection
	{
		public void NewName(CircularRange element)
		{
			Add(element);
		}
	}

	public partial class LinearRangeCollection
	{
		public void NewName(LinearRange element)
		{
			Add(element);
		}
	}

	public partial class KnobCollection
	{
		public void NewName(Knob element)
		{
			Add(element);
		}
	}

	public partial class StateIndicatorCollection
	{
		public void NewName(StateIndicator element)
		{
			Add(element);
		}
	}

	public partial class GaugeLabelCollection
	{
		public void NewName(GaugeLabel element)
		{
			Add(element);
		}
	}

	public partial class NumericIndicatorCollection
	{
		public void NewName(NumericIndicator element)
		{
			Add(element);
		}
	}

	public partial class InputValueCollection
	{
		public void NewName(InputValue element)
		{
			// The same forwarding as the other overloads; only the InputValue parameter type
			// decides which Add overload runs.
			Add(element);
		}
	}
}
