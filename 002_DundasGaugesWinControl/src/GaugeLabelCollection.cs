using System;
using System.Xml.Serialization;
using System.ComponentModel.Design;

using Dundas.Gauges.Wizard;
namespace Dundas.Gauges.WinControl
{
    /// <summary>
    /// Represents a collection of GaugeLabel objects.
    /// </summary>
    public partial class GaugeLabelCollection : NamedCollection
    {
        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="parent">Parent object.</param>
        internal GaugeLabelCollection(NamedElement parent, CommonElements common)
            : 
            base(parent, common)
        {
            // Tells the base collection which element type it holds; every item added here is
            // expected to be a GaugeLabel.
            this.elementType = typeof(GaugeLabel);
        }

        #endregion //Constructors

        #region Methods

        
        #region AddGaugeLabel Method

		/// <summary>
		/// Creates and adds a new <see cref="GaugeLabel"/> to this collection at the end of the array.
		/// After changes have been made, you must call <see cref="IGauge.Invalidate()"/> for changes to take effect on visualization.
		/// </summary>
		/// <param name="name">The <see cref="GaugeLabel"/> name.</param>
		public GaugeLabel Add(string name)
		{
			// The name is assigned before insertion, so OnInsertComplete and the base collection
			// see the final name rather than a default one.
			GaugeLabel label = new GaugeLabel();
			label.Name = name;
			this.Add(label);
			return label;
		}

		/// <summary>
        /// Adds a <see cref="GaugeLabel"/> to this collection.
		/// After changes have been made, you must call <see cref="IGauge.Invalidate()"/> for changes to take effect on visualization.
		/// </summary>
		/// <param name="value">The <see cref="GaugeLabel"/> to add.</param>
		/// <returns></returns>
		public int Add(GaugeLabel value) 
		{
			// Returns the index the new label took, which is its position at the end of the list.
			return this.List.Add(value);
		}

		#endregion
		
		#region RemoveGaugeLabel Method

		/// <summary>
		/// Removes the specified <see cref="GaugeLabel"/> from this collection.
		/// After changes have been made, you must call <see cref="IGauge.Invalidate()"/> for changes to take effect on visualization.
		/// </summary>
		/// <param name="value">The <see cref="GaugeLabel"/> to remove.</param>
		public void Remove(GaugeLabel value) 
		{
			this.List.Remove(value);
		}

		#endregion
		
		#region LabelGaugeLabel Method

		/// <summary>
		/// Locates the <see cref="GaugeLabel"/> that has a specified name.
		/// </summary>
		/// <param name="name">The name of the <see cref="GaugeLabel"/> to find as a String.</param>
		/// <returns>The located GaugeLabel if successful; otherwise, null.</returns>
		private GaugeLabel GetByName(string name) 
		{
			// A name with no matching element returns null, per the summary; a non-GaugeLabel
			// element would make the cast throw.
			return (GaugeLabel) base.GetByName(name);
		}

		/// <summary>
		/// Sets a <see cref="GaugeLabel"/> with a specified name. 
		/// </summary>
		/// <param name="name">The name of the GaugeLabel to set as a String.</param>
		/// <param name="label">The new value for the GaugeLabel.</param>
		private void SetByName(string name, GaugeLabel label) 
		{
			base.SetByName(name, label);
		}

		/// <summary>
        /// Retrieves a <see cref="GaugeLabel"/> according to an index or name.
		/// </summary>
		/// <param name="obj">The index or the name of the <see cref="GaugeLabel"/> to retrieve.</param>
		/// <returns>The located GaugeLabel if successful; otherwise, null.</returns>
		public GaugeLabel this[ object obj ] 
		{
			get 
			{
				// Only string and int keys are accepted; any other type, including null, throws
				// ArgumentException.
				if (obj is string)
					return GetByName((string)obj);
				else if (obj is int)
					return GetByIndex((int)obj);
				else
					throw new ArgumentException("Invalid type of specified object");
			}
			set
			{
				// Setting by int replaces the item at that index; an index equal to the count
				// appends.
				if (obj is string)
					SetByName((string)obj, value);
				else if (obj is int)
					SetByIndex((int)obj, value);
				else
					throw new ArgumentException("Invalid type of specified object");
			}
		}

		/// <summary>
		/// Retrieves a <see cref="GaugeLabel"/> according to an index.
		/// </summary>
		/// <param name="index">The index of the <see cref="GaugeLabel"/> to retrieve.</param>
		private GaugeLabel GetByIndex(int index) 
		{
            // Reading index 0 of an empty collection creates and adds a default label instead of
            // failing, so this read can change the collection. Any other out-of-range index still
            // throws.
            if ( index == 0 && this.List.Count == 0)
            {
                this.Add(new GaugeLabel());
            }
			return (GaugeLabel) this.List[index];
		}

		/// <summary>
		/// Sets a <see cref="GaugeLabel"/> according to an index.
		/// </summary>
		/// <param name="index">The index of the <see cref="GaugeLabel"/> to set.</param>
		/// <param name="newFont">New value for the <see cref="GaugeLabel"/>.</param>
		private void SetByIndex(int index, GaugeLabel newFont) 
		{
			// index == Count appends; other valid indexes replace; larger indexes throw.
			if (index == this.List.Count)
				this.List.Insert(index, newFont);
			else
				this.List[index] = newFont;
		}
		#endregion

        #endregion //Methods

        #region Overrides

        /// <summary>
		/// Gets the default element name.
		/// </summary>
		internal override string GetDefaultElementName(NamedElement el)
		{
			// Base name the collection uses for a new label that has no name of its own.
			return "Label";
		}

		/// <summary>
		/// Gets the default element name.
		/// </summary>
		internal override string GetElementNameFormat(NamedElement el)
		{
			// Format for generated names, where {0} is filled in by the base collection, for
			// example "Label1", "Label2".
			return "Label{0}";
		}

        /// <summary>
        /// Overriden OnInsertComplete method. 
        /// </summary>
        /// <param name="index">Index of the inserted collection item.</param>
        /// <param name="value">Inserted collection item.</param>
        protected override void OnInsertComplete(int index, object value)
        {
            // The base handler runs first, so any work it does on the new item, such as naming, is
            // done before the placement below.
            base.OnInsertComplete(index, value);

            GaugeLabel label = (GaugeLabel)value;

            // Set the relative location of this label based on other labels around location 
            if ( label.Common.IsDesignMode() == true && index > 0 )
            {
                // Only in design mode, each new label is placed 3 units right and 3 down from the
                // label before it. For example, a previous label at (10, 20) gives the new one
                // (13, 23), so stacked labels stay visible. The first label (index 0) is never
                // moved.
                GaugeLabel prevLabel = this.GetByIndex(index - 1);
                label.Location.X = prevLabel.Location.X + 3;
                label.Location.Y = prevLabel.Location.Y + 3;
            }

            // Check for default gauge parent
            if (label.IsDefaultParentRequired() == true && label.Parent.Length == 0 && this.Common != null)
            {
                if (this.Common.Theme.CircularGauges.Count > 0)
                {
                    label.Parent = "CircularGauges." + this.Common.Theme.CircularGauges[0].Name;
                }
                else if (this.Common.Theme.LinearGauges.Count > 0)
                {
                    label.Parent = "LinearGauges." + this.Common.Theme.LinearGauges[0].Name;
                }
            }
        }
        #endregion //Overrides
    }
}
