namespace Dundas.Gauges.Wizard
{
	using System.Collections;
	using Dundas.Gauges.WinControl;

	internal partial class CommonElements
	{
		/// <summary>
		/// The pages ask for the elements an element can be placed in under these names; all
		/// give the one list of ParentList.
		/// </summary>
		internal ParentList Provider
		{
			get
			{
				return new ParentList(this);
			}
		}

		internal ParentList ObjectManager
		{
			get
			{
				return new ParentList(this);
			}
		}

		internal ParentList GetParentNames()
		{
			return new ParentList(this);
		}

		internal ArrayList GetSortedIndexArray(StateIndicator indicator)
		{
			return new ParentList(this).GetParentItems(indicator);
		}
	}

	/// <summary>
	/// The gauges an element can be placed in, as "CircularGauges.Name" and "LinearGauges.Name",
	/// sorted; a gauge is not offered as its own parent.
	/// </summary>
	internal class ParentList : IWizardNameChecker
	{
		private CommonElements common;

		internal ParentList(CommonElements common)
		{
			this.common = common;
		}

		internal ArrayList GetParentItems(NamedElement element)
		{
			ArrayList list = new ArrayList();
			GaugeCore core = common.Theme;
			if (core != null)
			{
				foreach (GaugeBase gauge in core.CircularGauges)
					if (gauge != element)
						list.Add(gauge.GetParentItemName());
				foreach (GaugeBase gauge in core.LinearGauges)
					if (gauge != element)
						list.Add(gauge.GetParentItemName());
			}
			list.Sort();
			return list;
		}

		internal ArrayList GetPossibleParents(NamedElement element)
		{
			return GetParentItems(element);
		}

		public ArrayList GetListOfParentGauges(GaugeBase gauge)
		{
			return GetParentItems(gauge);
		}
	}
}
