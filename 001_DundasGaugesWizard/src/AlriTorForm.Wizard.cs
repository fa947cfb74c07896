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
		/// The pages of each step, in step order; the first page opens from the step button
		/// (its Tag "StepPage1" to "StepPage10"), the others are the step's family of pages.
		/// </summary>
		internal static readonly string[][] StepPages = new string[][]
		{
			new string[] { "StepGauges", "StepGaugesFrame" },
			new string[] { "StepScales" },
			new string[] { "StepScaleTickMarks", "StepScaleLabels" },
			new string[] { "StepRanges" },
			new string[] { "StepPointers", "StepPointersAppearance", "StepPointersInputBehavior" },
			new string[] { "StepKnobs", "StepKnobsAppearance", "StepKnobsInputBehavior" },
			new string[] { "StepLabels", "StepLabelsAppearance" },
			new string[] { "StepNumericIndicators", "StepNumericIndicatorsInputBehavior" },
			new string[] { "StepStateIndicators", "StepStateIndicatorStates", "StepStateIndicatorAppearance" },
			new string[] { "StepInputValues", "StepInputValuesCalculated" },
		};

		/// <summary>
		/// Creates the page that a step Tag or a sub-step tab names. "StepPageN" is the first page
		/// of step N; a name of a page class (in any case) is that page; any other tab name opens
		/// the page at the tab's index in the current step's family. Null when there is none.
		/// </summary>
		internal UserControl CreateStepPage(string name, Button3D tab)
		{
			string className = null;
			if (name.StartsWith("StepPage"))
				className = StepPages[int.Parse(name.Substring(8)) - 1][0];
			foreach (string[] pages in StepPages)
				foreach (string pageName in pages)
					if (string.Compare(pageName, name, true) == 0)
						className = pageName;
			if (className == null && tab != null && _substepButtons != null)
			{
				string[] family = StepPages[Array.IndexOf(_stepButtons, _overControlButton)];
				int index = Array.IndexOf(_substepButtons, tab);
				if (index >= 0 && index < family.Length)
					className = family[index];
			}
			if (className == null)
				return null;
			UserControl page = (UserControl)GetType().Assembly.CreateInstance("Dundas.Gauges.Wizard." + className);
			if (page != null && (_xDivider != 1 || _yDivider != 1))
				page.Scale(_xDivider, _yDivider);
			return page;
		}

		// The pages read the one selection list under these names.
		internal ArrayList selectedObjectsList { get { return _selectableElements; } }
		internal ArrayList SelectedGaugeElements { get { return _selectableElements; } }
		internal ArrayList SelectableElements { get { return _selectableElements; } }
		internal ArrayList linearScales { get { return _selectableElements; } }
		internal ArrayList selectedItems { get { return _selectableElements; } }
		internal ArrayList RangeArray { get { return _selectableElements; } }
		internal ArrayList bei { get { return _selectableElements; } }
		internal ArrayList m_selectedPointers { get { return _selectableElements; } }
		internal ArrayList _selectedElements { get { return _selectableElements; } }
		internal ArrayList m_activeGaugeElementsList { get { return _selectableElements; } }
		internal ArrayList SelectedElements { get { return _selectableElements; } }
		internal ArrayList gaugeLabels { get { return _selectableElements; } }
		internal ArrayList selectedElements { get { return _selectableElements; } }
		internal ArrayList seletedElements { get { return _selectableElements; } }
		internal ArrayList SelectedIndicators { get { return _selectableElements; } }

		// ... and set the preview's cursor under these.
		internal Cursor currentMouseCursor { get { return savedCursor; } set { savedCursor = value; } }
		internal Cursor MouseCursor { get { return savedCursor; } set { savedCursor = value; } }
		internal Cursor selectedCursor { get { return savedCursor; } set { savedCursor = value; } }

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
