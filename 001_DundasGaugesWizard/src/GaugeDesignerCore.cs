using System;
using System.Collections;
using System.ComponentModel;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.ComponentModel.Design;
using System.Drawing;

using Dundas.Gauges.WinControl;
namespace Dundas.Gauges.Wizard
{
	// Provides standard methods to convery CustomLabel class to
	// and from other data types used by PropertyGrid
	internal class CustomLabelConverter : CollectionItemTypeConverter
	{
		public CustomLabelConverter()
		{
			m_type = typeof(CustomLabel);
		}
	}

	/// <summary>
	/// Encapsulates a collection of CustomLabel objects.
	/// </summary>
	public class CustomLabelCollection : NamedCollection
	{
		// CustomLabel collection constructor
        internal CustomLabelCollection(NamedElement parent, CommonElements common)
            : base(parent, common)
		{
			elementType = typeof(CustomLabel);
		}

		// Add new custom label and retreives reference to it
		public CustomLabel Add(string name)
		{
			CustomLabel el = new CustomLabel();
			el.Name = name;
			// The label is added before it is returned, so the caller gets the instance stored in
			// the list.
			Add(el);
			return el;
		}

		// Adds a custom label object to the collection.
		public int Add(CustomLabel value)
		{
			return List.Add(value);
		}

		// Removes the specific custom label from the collection.
		public void Remove(CustomLabel value)
		{
			List.Remove(value);
		}

		// Get Custom Label by index
		private CustomLabel GetByIndex(int index)
		{
			return (CustomLabel)List[index];
		}

		// Set Custom Label by index
		private void SetByIndex(int index, CustomLabel value)
		{
			List[index] = value;
		}

		// Get Custom Label by name
		private CustomLabel GetByName(string name)
		{
			return (CustomLabel)(object)base.GetByName(name);
		}

		// Set Custom Label by name
		private void SetByName(string name, CustomLabel value)
		{
			base.SetByName(name, value);
		}

		/// <summary>
		/// Gets or sets a CustomLabel in the collection by index or name.
		/// </summary>
		public CustomLabel this[object obj]
		{
			// Only string and int keys are accepted. Any other type, such as long, throws
			// ArgumentException.
			get 
			{ 
				// If index is a STRING
				if(obj is string)
					return GetByName((string)obj);
				// If index is a INT
				if(obj is int)
					return GetByIndex((int)obj);
				// Otherwise raise an exception
				throw new ArgumentException("EXC_ILLEGAL_INDEX_TYPE");
			}
			set 
			{ 
				// If index is a STRING
				if(obj is string)
					SetByName((string)obj, value);
				// If index is a INT
				else if(obj is int)
					SetByIndex((int)obj, value);
				// Otherwise raise an exception
				else throw new ArgumentException("EXC_ILLEGAL_INDEX_TYPE");
			}
		}

        internal override string GetDefaultElementName(NamedElement el)
        {
            return "CustomLabel";
        }
    }

	internal class TimerState
	{
		public double start;
		public double target;
		public double current;
		public double delta;

		public TimerState(double start, double target, double delta)
		{
			this.start = start;
			this.target = target;
			this.current = start;
			// The step sign points toward the target. For example, start 10, target 4 and delta 2
			// give a step of -2. Equal start and target give a negative step.
			this.delta = delta * (this.target>this.start?1:-1);
		}
	}

	internal class ValueSourceConverter : StringConverter
	{
		public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
		{
			return true;
		}

		public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
		{
			// Not exclusive, so a name missing from the list can still be typed.
			return false;
		}

		public override TypeConverter.StandardValuesCollection GetStandardValues(
			ITypeDescriptorContext context)
		{
			ArrayList arr = new ArrayList();
			if (context != null && context.Instance != null)
			{
                NamedElement instance = null;
                if (context.Instance != null && context.Instance is NamedElement)
                    instance = (NamedElement)context.Instance;

                // With a multi-selection, the list comes from the first selected element, which
                // must be a NamedElement or the cast throws.
                if (context.Instance != null && context.Instance is IList && ((IList)context.Instance).Count>0)
                    instance = (NamedElement)((IList)context.Instance)[0];

                if (instance != null && instance.Common != null)
                {
                    foreach (InputValue val in instance.Common.Theme.Values)
                    {
                        arr.Add(val.Name);
                        foreach (CalculatedValue val2 in val.CalculatedValues)
                            arr.Add(string.Format("{0}.{1}", val2.OwnerCollection.Parent.Name, val2.Name));
                    }
                }
			}
			// "(None)" is always offered last, even when there is no context.
			arr.Add("(None)");
			return new TypeConverter.StandardValuesCollection(arr);
		}
	}
}
