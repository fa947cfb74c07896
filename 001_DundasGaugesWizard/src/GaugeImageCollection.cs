using System;
using System.Collections;
using Dundas.Gauges.WinControl;

namespace Dundas.Gauges.Wizard
{
	#region ZOrderSort

	/// <summary>
	/// Class used to sort elements
	/// </summary>
	internal class ZOrderSort : IComparer
	{
		ArrayList list = null;
			  
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="collection">Array list of elements that needs to be sorted.</param>
		public ZOrderSort(ArrayList collection)
		{
			list = collection;
		}

		#region Comparer

		/// <summary>
		/// Comparer that compares elements z-order.
		/// </summary>
		/// <param name="x">Current element.</param>
		/// <param name="y">Other element.</param>
		/// <returns>Value that indicates if current element position should be lower, higher or equal to the other element.</returns>
		int IComparer.Compare(object x, object y)
		{
			int result = 0;

			// Check type
			if((x is IRenderable) && (y is IRenderable))
			{
				// Get elements position
				int xDepth = ((IRenderable)x).GetZOrder();
				int yDepth = ((IRenderable)y).GetZOrder();
				// An element with z-order zero takes its position in the collection as its depth,
				// so zero-order elements draw in insertion order.
				if(xDepth == 0)
				{
				// Use the z-order of element with z-order equal to zero based on its position in collection
					xDepth = list.IndexOf(x);
				}
				else if(xDepth > 0)
				{
					// Adding the count puts positive z-orders above every index: with 4 elements,
					// z-order 2 becomes 6, past indexes 0 to 3. Negative z-orders are left as they
					// are and sort before all zero-order elements.
					xDepth += list.Count;
				}

				if(yDepth == 0)
				{
					yDepth = list.IndexOf(y);
				}
				else if(yDepth > 0)
				{
					yDepth += list.Count;
				}

				// Compare z-order
				result = xDepth - yDepth;
			}

			// If either item is not IRenderable, the pair compares as equal.
			return result;
		}

		#endregion
	}

	#endregion

	#region GaugeImageConverter

	/// <summary>
	/// GaugeImage type converter.
	/// </summary>
	internal class GaugeImageConverter : DescriptorBase
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		public GaugeImageConverter()
		{
			this._itemType = typeof(GaugeImage);
		}
	}

	#endregion

	#region GaugeImageCollection

	/// <summary>
	/// This class represents a collection of gauge images.
	/// </summary>
	public class GaugeImageCollection : NamedCollection
	{
		/// <summary>
		/// Internal constructor.
		/// </summary>
		internal GaugeImageCollection(NamedElement parent, CommonElements common) : base(parent, common)
		{
			this.elementType = typeof(GaugeImage);
		}

		/// <summary>
		/// Adds a new gauge image element with a specified name.
		/// </summary>
		/// <param name="name">Name of the gauge image element.</param>
		/// <returns>A reference to the newly created gauge image element.</returns>
		public GaugeImage Add(string name)
		{
			GaugeImage gaugeImage = new GaugeImage();
			gaugeImage.Name = name;
			this.Add(gaugeImage);
			return gaugeImage;
		}

        /// <summary>
		/// Adds a Gauge Image into the collection.
		/// </summary>
		/// <param name="value">Gauge Image to add.</param>
		/// <returns>Index of the new added item.</returns>
		public int Add(GaugeImage value)
		{
			return List.Add(value);
		}

		/// <summary>
		/// Removes a Gauge Image from the collection.
		/// </summary>
		/// <param name="value">Gauge Image to remove.</param>
		public void Remove(GaugeImage value)
		{
			List.Remove(value);
		}

		/// <summary>
		/// CollectionEditor requires this accessor.
		/// Even if you don't need it (you use the string accessor of class Collection), you need this one to be declared.
		/// </summary>
		private GaugeImage this[int index] 
		{
			get 
			{
				// Reading index 0 of an empty collection first creates and adds a default image,
				// so index 0 always returns an image.
				if ((index == 0) && base.List.Count == 0)
				{
					Add(new GaugeImage());
				}
				return (GaugeImage)base.List[index];
			}
			// Setting by index replaces the image already there.
			set { base.List[index] = value; }
		}

		/// <summary>
		/// CollectionEditor requires this accessor
		/// </summary>
		private GaugeImage this[string name]
		{
			get{ return (GaugeImage)base.GetByName(name)	; }
			set
			{ 
				SetByName(name,(NamedElement)value);			
			}
		}

		/// <summary>
		/// Gets or sets a gauge image from the Collection.
		/// </summary>
		/// <returns>A GaugeImage.</returns>
		public GaugeImage this[object obj]
		{
			get
			{
				// Only string and int keys are accepted; any other key type throws
				// ArgumentException.
				if ( obj is string)
					return this[(string) obj]	;
				else if (obj is int)
				{
					return this[ (int) obj];
				}
				else
					throw new ArgumentException("Invalid indexer type of class GaugeImageCollection");
			}
			set
			{
				if ( obj is string)
					this[(string)obj] = value;
				else if (obj is int)
				{
					this[(int) obj] = (value as GaugeImage);
				}
				else
					throw new ArgumentException("Invalid indexer type of class GaugeImageCollection");
			}
		}

        /// <summary>
        /// Returns the gauge default name.
        /// </summary>
        /// <returns>The gauge default name.</returns>
        internal override string GetDefaultElementName(NamedElement el)
        {
			return "image";
        }

        /// <summary>
        /// Returns the gauge default name format.
        /// </summary>
        /// <returns>The gauge default name format.</returns>
        internal override string GetElementNameFormat(NamedElement el)
        {
			return "image{0}";
        }


		/// <summary>
		/// This function is called after an image has been added to the collection.
		/// </summary>
		/// <param name="index">The index that the data was inserted into.</param>
		/// <param name="value">The value inserted.</param>
		protected override void OnInsertComplete(int index, object value)
		{
			base.OnInsertComplete (index, value);
			GaugeImage gaugeImage = (GaugeImage)value;
			// Only images still holding default values are moved, and the image at index 0 keeps
			// its location; each later one is placed 3 units right and down from the image before
			// it.
			if(((GaugeImage)value).DefaultValues && index != 0)
			{
				GaugeImage previousDir = this[index - 1];
				gaugeImage.Location.X = previousDir.Location.X + 3;
				gaugeImage.Location.Y = previousDir.Location.Y + 3;
			}

			if(gaugeImage.DefaultValues)
			{
				// An image with no parent set is attached to the first circular gauge, or to the
				// first linear gauge when there is no circular one; with neither, it stays
				// unattached.
				if(gaugeImage.Parent.Length == 0 && Parent != null)
				{
					if(Common.Theme.CircularGauges.Count > 0)
					{
						gaugeImage.Parent = "CircularGauge:" + Common.Theme.CircularGauges[0].Name;
					}
					else if(Common.Theme.LinearGauges.Count > 0)
					{
						gaugeImage.Parent = "LinearGauge:" + Common.Theme.LinearGauges[0].Name;
					}
				}
			}
		}
	}

	#endregion
}
