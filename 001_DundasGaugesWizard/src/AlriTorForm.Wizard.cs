namespace Dundas.Gauges.Wizard
{
	using System;
	using System.Collections;
	using System.Windows.Forms;

	/// <summary>
	/// The wizard form under the name its hosts use (EvteTo's frmAddNew).
	/// </summary>
	public class DundasGaugeWizardForm : AlriTorForm
	{
	}

	public partial class AlriTorForm
	{
		/// <summary>
		/// The first page of each step, in step order: the Tag "StepPageN" of the N-th step
		/// button names it. A page's sub-step tabs open the other pages of its step.
		/// </summary>
		internal static readonly string[] StepPages = new string[]
		{
			"StepGauges", "StepScales", "StepScaleTickMarks", "StepRanges", "StepPointers",
			"StepKnobs", "StepLabels", "StepNumericIndicators", "StepStateIndicators", "StepInputValues"
		};

		/// <summary>
		/// Creates the page that a step Tag ("StepPageN") or a sub-step tab (a page class name,
		/// in any case) names, scaled to the form; null when no page has that name.
		/// </summary>
		internal UserControl CreateStepPage(string name)
		{
			if (name.StartsWith("StepPage"))
				name = StepPages[int.Parse(name.Substring(8)) - 1];
			Type type = GetType().Assembly.GetType("Dundas.Gauges.Wizard." + name, false, true);
			if (type == null || !typeof(IWizardControl).IsAssignableFrom(type))
				return null;
			UserControl page = (UserControl)Activator.CreateInstance(type);
			if (_xDivider != 1 || _yDivider != 1)
				page.Scale(_xDivider, _yDivider);
			return page;
		}

		// The pages read the one selection list under these names.
		internal ArrayList selectedObjectsList
		{
			get
			{
				return _selectableElements;
			}
		}

		internal ArrayList SelectedGaugeElements
		{
			get
			{
				return _selectableElements;
			}
		}

		internal ArrayList SelectableElements
		{
			get
			{
				return _selectableElements;
			}
		}

		internal ArrayList linearScales
		{
			get
			{
				return _selectableElements;
			}
		}

		internal ArrayList selectedItems
		{
			get
			{
				return _selectableElements;
			}
		}

		internal ArrayList RangeArray
		{
			get
			{
				return _selectableElements;
			}
		}

		internal ArrayList m_selectedPointers
		{
			get
			{
				return _selectableElements;
			}
		}

		internal ArrayList _selectedElements
		{
			get
			{
				return _selectableElements;
			}
		}

		internal ArrayList m_activeGaugeElementsList
		{
			get
			{
				return _selectableElements;
			}
		}

		internal ArrayList SelectedElements
		{
			get
			{
				return _selectableElements;
			}
		}

		internal ArrayList gaugeLabels
		{
			get
			{
				return _selectableElements;
			}
		}

		internal ArrayList selectedElements
		{
			get
			{
				return _selectableElements;
			}
		}

		internal ArrayList seletedElements
		{
			get
			{
				return _selectableElements;
			}
		}

		internal ArrayList SelectedIndicators
		{
			get
			{
				return _selectableElements;
			}
		}

		// ... and set the preview's cursor under these.
		internal Cursor currentMouseCursor
		{
			get
			{
				return savedCursor;
			}
			set
			{
				savedCursor = value;
			}
		}

		internal Cursor MouseCursor
		{
			get
			{
				return savedCursor;
			}
			set
			{
				savedCursor = value;
			}
		}

		internal Cursor selectedCursor
		{
			get
			{
				return savedCursor;
			}
			set
			{
				savedCursor = value;
			}
		}

		/// <summary>
		/// The element browser selects through this name.
		/// </summary>
		internal void SelectItems(ArrayList items)
		{
			SetSelectableElements(items);
		}

		/// <summary>
		/// Name of the registry value that turns the wizard forms' autoscaling off (0).
		/// </summary>
		internal static string kAutoScale = "AutoScaleWizard";

		internal static bool isWizardVersion64Bit = IntPtr.Size == 8;

		/// <summary>
		/// The serializer reads its content strings as "Type.Property" filters: every property
		/// of every element is copied ...
		/// </summary>
		internal const string AllContent = "*.*";

		/// <summary>
		/// ... but the properties the wizard leaves out are the container's own (GaugeCore's),
		/// not those of the same name on its gauges and elements (their names, sizes, fonts).
		/// </summary>
		internal static string ContainerOnly(string names)
		{
			return "GaugeCore." + names.Replace(",", ",GaugeCore.");
		}

		/// <summary>
		/// Mono throws on a null region (the buttons have none) where .NET repaints the whole
		/// form; this repaints the whole form then.
		/// </summary>
		internal new void Invalidate(System.Drawing.Region region, bool invalidateChildren)
		{
			if (region == null)
				base.Invalidate(invalidateChildren);
			else
				base.Invalidate(region, invalidateChildren);
		}
	}
}
