using System;
using System.Windows.Forms;

using Dundas.Gauges.Wizard;
namespace Dundas.Gauges.WinControl
{
	#region NumericIndicatorCollection class
	/// <summary>
	/// Collection of NumericIndicator objects
	/// </summary>
	public partial class NumericIndicatorCollection : NamedCollection
	{
		#region Constructors

		internal NumericIndicatorCollection(NamedElement parent, CommonElements common) : base(parent, common)
		{
			elementType = typeof(NumericIndicator);
		}

		#endregion

		#region Methods

		/// <summary>
		/// Adds new NumericIndicator to the collection.
		/// </summary>
		/// <param name="name">Name of the NumericIndicator.</param>
		/// <returns>New NumericIndicator object.</returns>
		public NumericIndicator Add(string name)
		{
			NumericIndicator numericIndicator
				= new NumericIndicator();
			numericIndicator.Name = name;
			Add( numericIndicator );
			
			return numericIndicator;
		}

		/// <summary>
		/// Adds an NumericIndicator to the NumericIndicatorCollection
		/// </summary>
		/// <param name="value">The NumericIndicator to be added to the end of the NumericIndicatorCollection.</param>
		/// <returns>The NumericIndicatorCollection index at which the value has been added.</returns>
		public int Add( NumericIndicator value )
		{
			return base.List.Add( value );
		}

		/// <summary>
		/// Removes the first occurrence of a specific NumericIndicator from the NumericIndicatorCollection.
		/// </summary>
		/// <param name="value">The NumericIndicator value to remove from the NumericIndicatorCollection</param>
		public void Remove( NumericIndicator value )
		{
			base.List.Remove( value );
		}

		/// <summary>
		/// Index 0 on an empty collection creates and adds a default indicator instead of failing.
		/// Any other index out of range still throws.
		/// </summary>
		private NumericIndicator GetByIndex(int index)
		{
			if (index == 0 && base.List.Count == 0)
			{
				Add(new NumericIndicator());
			}
			return (NumericIndicator)base.List[index];
		}

		private void SetByIndex(int index, NumericIndicator value)
		{
			// Setting by index replaces the item at that index; later items and Count stay the same.
			base.List[index] = value;
		}

		private NumericIndicator GetByName(string name)
		{
			return (NumericIndicator)base.GetByName(name);
		}

		private void SetByName(string name, NumericIndicator value)
		{
			base.SetByName(name, value);
		}

		#endregion

		#region Properties

		public NumericIndicator this[ object obj ]
		{
			get
			{
				if( obj is string )
				{
                    return GetByName((string)obj);
				}
				else if( obj is int )
				{
                    return GetByIndex((int)obj);
				}
				else
				{
					throw new ArgumentException( StringLookup.DecodeString("ᒲᓗᓟᓊᓕᓒᓍᒉᓒᓗᓍᓎᓡᓎᓛᒉᓊᓛᓐᓞᓖᓎᓗᓝᒗ") );
				}
			}
			set
			{
				if( obj is string )
				{
                    SetByName((string)obj, value);
				}
				else if( obj is int )
				{
                    SetByIndex((int)obj, value);
				}
				else
				{
					throw new ArgumentException( StringLookup.DecodeString("ᒲᓗᓟᓊᓕᓒᓍᒉᓒᓗᓍᓎᓡᓎᓛᒉᓊᓛᓐᓞᓖᓎᓗᓝᒗ") );
				}
			}
		}

		#endregion

		internal override string GetDefaultElementName(NamedElement el)
		{
			return StringLookup.DecodeString("ᒷᓞᓖᓎᓛᓒᓌᒲᓗᓍᓒᓌᓊᓝᓘᓛᒚ");
		}

		internal override string GetElementNameFormat(NamedElement el)
		{
			return StringLookup.DecodeString("ᒷᓞᓖᓎᓛᓒᓌᒲᓗᓍᓒᓌᓊᓝᓘᓛᓤᒙᓦ");
		}
		/// <summary>
		/// An embedded indicator is placed 3 units right of and below the one before it. If it has
		/// no parent, it is attached to the first circular gauge, or to the first linear gauge if
		/// there are no circular ones. If there are no gauges, Parent stays empty.
		/// </summary>
		protected override void OnInsertComplete( int index, object value )
		{
			base.OnInsertComplete (index, value);
			NumericIndicator numericIndicator = (NumericIndicator)value;
			if (numericIndicator.Common.IndicatorIsEmbedded)
            {
				if (index != 0)
				{
					// Reading index - 1 is safe here because index is not 0, so the previous item
					// exists.
					NumericIndicator numericIndicator2 = this.GetByIndex(index - 1);
					numericIndicator.Location.X = numericIndicator2.Location.X + 3f;
					numericIndicator.Location.Y = numericIndicator2.Location.Y + 3f;
				}
				if (numericIndicator.Parent.Length == 0 && this.Common != null)
				{
					if (this.Common.Theme.CircularGauges.Count > 0)
					{
						numericIndicator.Parent = StringLookup.DecodeString("ᒬᓒᓛᓌᓞᓕᓊᓛᒰᓊᓞᓐᓎᓜᒗ") + this.Common.Theme.CircularGauges[0].Name;
					}
					else if (this.Common.Theme.LinearGauges.Count > 0)
					{
						numericIndicator.Parent = StringLookup.DecodeString("ᒵᓒᓗᓎᓊᓛᒰᓊᓞᓐᓎᓜᒗ") + this.Common.Theme.LinearGauges[0].Name;
					}
				}
			}
		}
	}
	#endregion
}
