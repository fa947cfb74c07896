/*
 * Provides design-time converters and the named collection for numeric indicators. The
 * collection's indexers and Add overloads type the base list as NumericIndicator. Its insert hook
 * gives new indicators default placement when linkedDefaults() returns 1: each one after the first
 * is set 3 units from its predecessor in X and Y, and one with an empty Parent is attached to the
 * first circular gauge, or else the first linear gauge, of the owner's parent.
 */
namespace Dundas.Gauges.Wizard
{
	using System;
	using System.Xml.Schema;

    /// <summary>
    /// Class converter that supply additional design time support for various collections.
    /// </summary>
	internal class NumericIndicatorConverter : CollectionItemTypeConverter
	{
        /// <summary>
        /// Class constructor
        /// </summary>
		public NumericIndicatorConverter()
		{
			collectionItemType = typeof(NumericIndicator);
		}
	}

	/// <summary>
	/// Numeric indicator collection
	/// </summary>
	public class NumericIndicatorCollection : NamedCollection
	{
		internal NumericIndicatorCollection(NamedElement parent, CommonElements common) : base(parent, common) 
		{
			collectionItemType = typeof(NumericIndicator);
		}

        /// <summary>
        /// Defines a default indexed property for this collection class
        /// </summary>
        new public NumericIndicator this[object obj]
        {
            get
            {
                // An int goes to this class's int indexer, which creates a first element when the
                // collection is empty; any key that is neither string nor int throws
                // ArgumentException.
                if(obj is string)
                    return (NumericIndicator)this[(string)obj];
                else if(obj is int)
                    return (NumericIndicator)this[(int)obj];
                else
                    throw new ArgumentException(Wizard.Name.NAMEDCOLLECTION_INDEXEXCEPTION);
            }
            set
            {
                if(obj is string)
                    this[(string)obj] = value;
                else if(obj is int)
                    this[(int)obj] = value;
                else
                    throw new ArgumentException(Wizard.Name.NAMEDCOLLECTION_INDEXEXCEPTION);
            }
        }

		public NumericIndicator Add(string name) 
		{
			NumericIndicator el = new NumericIndicator();
			el.Name = name;
			Add(el);
			return el;
		}
		
		public int Add(NumericIndicator value) 
		{
			return base.List.Add(value);
		}
		
		public void Remove(NumericIndicator value) 
		{
			base.List.Remove(value);
		}
		
		new internal NumericIndicator this[int index] 
		{
			get 
			{
				// Reading index 0 of an empty collection adds a default indicator and returns it,
				// so this read has a side effect; other out-of-range reads are left to List.
				if (index == 0 && List.Count == 0) Add(new NumericIndicator());
				return (NumericIndicator)List[index];
			}
			set 
			{
				// Setting replaces the item at index; later items and Count stay the same.
				List[index] = value;
			}
		}
		
		new internal NumericIndicator this[string name] 
		{
			get 
			{
				return (NumericIndicator)base[name];
			}
			set 
			{
				base[name] = value;
			}
		}

		internal override string GetDefaultElementName(NamedElement el)
		{
			return DefaultNames.NumericIndicator;
		}

		internal override string GetElementNameFormat(NamedElement el)
		{
			return DefaultNames.NumericIndicatorFormat;
		}

		protected override void OnInsertComplete(int index, object value) 
		{
			base.OnInsertComplete (index, value);
			NumericIndicator innerEl = (NumericIndicator)value;
			// Index 0 has no predecessor. A later item is read at index - 1, which is already in
			// the list when this hook runs.
			if (innerEl.linkedDefaults() == 1 && index != 0) 
			{
				NumericIndicator prev = (NumericIndicator)this[index - 1];

				innerEl.Location.X = prev.Location.X + 3;
				innerEl.Location.Y = prev.Location.Y + 3;
			} 
			if (innerEl.linkedDefaults() == 1 && innerEl.Parent.Length == 0 && this.Parent != null) 
			{
				// Circular gauges take precedence; if the owner's parent has neither kind, Parent
				// stays empty.
				if (Parent.Parent.CircularGauges.Count > 0)
				{
					innerEl.Parent = Name.PARENT_CIRCULARGAUGE + Parent.Parent.CircularGauges[0].Name;
				}
				else if (Parent.Parent.LinearGauges.Count > 0)
				{
					innerEl.Parent = Name.PARENT_LINEARGAUGE + Parent.Parent.LinearGauges[0].Name;
				}
			}
		}
	}

	/// <summary>
	/// Follows the same converter pattern, with NumericRange as the item type.
	/// </summary>
	internal class NumericRangeConverter : CollectionItemTypeConverter
	{

		public NumericRangeConverter()
		{
			collectionItemType = typeof(NumericRange);
		}
	}
}
