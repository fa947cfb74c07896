using Dundas.Gauges.WinControl;
using System;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace Dundas.Gauges.Wizard
{
	/// <summary>
	/// Collection class used by the <see cref="GaugeLabel">GaugeLabels</see> dialog.
	/// </summary>
	[
	Editor(typeof(Dundas.Gauges.Wizard.GaugeLabelCollectionEditorDialog), typeof(System.Drawing.Design.UITypeEditor)), 
	TypeConverter(typeof(GaugeLabelConverter))
	]
	public class GaugeLabelCollection : Dundas.Gauges.Wizard.NamedCollection
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		internal GaugeLabelCollection(NamedElement parent, CommonElements common) : base(parent, common)
		{
			this.CollectionType = typeof(GaugeLabel);
		}
		
		public GaugeLabel Add(string name)
		{
			GaugeLabel item = new GaugeLabel();
			item.Name = name;
			Add(item);
			return item;
		}

		/// <summary>
		/// Adds a label to the list.
		/// </summary>
		/// <param name="value"><see cref="GaugeLabel"/> to add.</param>
		/// <returns>Index if the <see cref="GaugeLabel"/> added.</returns>
		public int Add(GaugeLabel value)
		{
			return List.Add(value);
		}

		/// <summary>
		/// Removes a label from the list.
		/// </summary>
		/// <param name="value"><see cref="GaugeLabel"/> to remove.</param>
		public void Remove(GaugeLabel value)
		{
			List.Remove(value);
		}

        /// <summary>
		/// Gets or sets the <see cref="GaugeLabel"/> in the specific poisition.
		/// </summary>
		private GaugeLabel this[int index]
		{
			get 
			{
                // Reading index 0 of an empty collection first adds a default label, so this read
                // can change the count.
                if (index == 0 && List.Count == 0) this.Add(new GaugeLabel());
				return (GaugeLabel)List[index];
			}
			// Setting by index replaces the label at that place.
			set	{ List[index] = value; }
		}
		
		/// <summary>
		/// Gets the GaugeLabel with the specified name.
		/// </summary>
		private new GaugeLabel this[string name]
		{
			get	{ return (GaugeLabel)base[name]; }
			set { base[name] = value; }
		}

		/// <summary>
		/// indexer
		/// </summary>
		public new GaugeLabel this[object obj]
		{
			get 
			{	
				// Strings look a label up by name and ints by position; any other key type throws
				// ArgumentException.
				if (obj is string) return this[(string)obj];
				else if (obj is int) return this[(int)obj];
				else throw new ArgumentException(StringLookup.DecodeString("ᒲᓗᓟᓊᓕᓒᓍᒉᓒᓗᓍᓎᓡᓎᓛᒉᓊᓛᓐᓞᓖᓎᓗᓝᒗ")); 
			}
			set
			{	
				if (obj is string) this[(string)obj] = value;
				else if (obj is int) this[(int)obj] = value;
				else throw new ArgumentException(StringLookup.DecodeString("ᒲᓗᓟᓊᓕᓒᓍᒉᓒᓗᓍᓎᓡᓎᓛᒉᓊᓛᓐᓞᓖᓎᓗᓝᒗ")); 
			}
		}


		#region NamedCollection overrides

		internal override string GetDefaultElementName(NamedElement el) { return StringLookup.DecodeString("ᒵᓊᓋᓎᓕᒚ"); }
		internal override string GetElementNameFormat(NamedElement el) { return StringLookup.DecodeString("ᒵᓊᓋᓎᓕᓤᒙᓦ"); }
		
		protected override void OnInsertComplete (int index, object value)
		{
			base.OnInsertComplete(index, value);
			GaugeLabel label = (GaugeLabel)value;
			// With default values on, each label after the first sits 3 units right and down from
			// the one before it, e.g. (10, 20) becomes (13, 23).
			if (label.CommonElements.DefaultValues && index != 0)
            {
                GaugeLabel prevLab = this[index-1];
                label.Location.X = prevLab.Location.X + 3;
                label.Location.Y = prevLab.Location.Y + 3;
			}

			// A label without a parent attaches to the first circular gauge, else the first linear
			// gauge; with neither it stays unattached.
			if (label.CommonElements != null && label.Parent.Length == 0 && CommonElements != null)
				if (CommonElements.Gauge.CircularGauges.Count > 0)
                    label.Parent = StringLookup.DecodeString("ᒬᓒᓛᓌᓞᓕᓊᓛᒰᓊᓞᓐᓎᓜᒗ") + CommonElements.Gauge.CircularGauges[0].Name;
				else if (CommonElements.Gauge.LinearGauges.Count > 0)
                    label.Parent = StringLookup.DecodeString("ᒵᓒᓗᓎᓊᓛᒰᓊᓞᓐᓎᓜᒗ") + CommonElements.Gauge.LinearGauges[0].Name;
		}
		#endregion
	}
}
