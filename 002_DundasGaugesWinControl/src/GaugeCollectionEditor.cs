using System;
using System.ComponentModel;
#pragma warning disable 1591
using Dundas.Gauges.Wizard;
namespace Dundas.Gauges.WinControl
{
	#region GaugeCollectionEditor

	/// <summary>
	/// Represents type editor for gauge collections.
	/// </summary>
	public class GaugeCollectionEditor : System.ComponentModel.Design.CollectionEditor
	{

		System.ComponentModel.Design.CollectionEditor.CollectionForm _form = null;
		private string _helpTopic = "";
		System.Windows.Forms.Button addButton = null;
		System.Windows.Forms.Button removeButton = null;
		System.Windows.Forms.ListBox collectionListBox = null;
		NamedElement createdElement = null;

		// ***************************************************************
		// ***************   PUBLIC FUNCTIONS   **************************
		// ***************************************************************

		
		public GaugeCollectionEditor(Type type) : base(type)
		{
		}


		// ***************************************************************
		// ***************   OVERRIDDEN STANDARD FUNCTIONS   *************
		// ***************************************************************


		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) 
		{
			if(value is NamedCollection)
			{
				NamedCollection collection = (NamedCollection)value;
				// Create copy of array list
				System.Collections.ArrayList oldCollection = new System.Collections.ArrayList();
				// Snapshot of the elements before editing. The live collection is changed by the
				// dialog, so removed elements can only be found by comparing against this copy.
				oldCollection.AddRange(collection);
				// Exceptions are shown only while the dialog is open. The finally block turns them
				// off again even if the base editor throws.
				collection.ShowExceptions = true;
				try 
				{
					// Run editor
					object edited = base.EditValue(context, provider, value);
					// Any element in the snapshot that is no longer in the edited collection was
					// removed in the dialog. Its Common and Collection links are cleared so it no
					// longer points back to its former owner.
					foreach(NamedElement element in oldCollection)
					{
						if(collection.IndexOf(element) == -1)
						{
							element.Common = null;
							element.Collection = null;
						}
					}
					return edited;
				}
				finally
				{
					((NamedCollection)value).ShowExceptions = false;
				}
			}
			else
			{
				return base.EditValue (context, provider, value);
			}
		}


		protected override string HelpTopic
		{
			get
			{
				// An empty _helpTopic means no property-specific topic is set, so the base topic
				// is used.
				if(_helpTopic.Length > 0)
					return _helpTopic;
				return base.HelpTopic;
			}
		}


		/// <summary>
		/// Shows help (can be overridden to show new help).
		/// </summary>
		protected override void ShowHelp() 
		{
			// Clear help topic about currently selected item (only one type of collection editor can be shown at once)
			_helpTopic = "";
			System.Windows.Forms.PropertyGrid propertyGrid = null;

			// Search for property grid on the editor
			if(_form != null)
			{
				// Uses the first PropertyGrid found directly on the form. If there is none, the
				// default topic is shown.
				foreach(System.Windows.Forms.Control control in _form.Controls)
				{
					if(control is System.Windows.Forms.PropertyGrid)
					{
						propertyGrid = (System.Windows.Forms.PropertyGrid)control;
						break;
					}
				}
			}
			// If grid was found
			if(propertyGrid != null)
			{
				// Get selected grid item
				System.Windows.Forms.GridItem gridItem = propertyGrid.SelectedGridItem;
				if(gridItem != null)
				{
					// Check if a property or an array value is selected
					if(gridItem.GridItemType == System.Windows.Forms.GridItemType.Property ||
						gridItem.GridItemType == System.Windows.Forms.GridItemType.ArrayValue)
					{
						// Help topic format is the full component type name, then "##SYNC", then
						// the property name. It is built only when a property or array value is
						// selected; other grid item kinds keep the default topic.
						_helpTopic = gridItem.PropertyDescriptor.ComponentType.ToString() + "##SYNC" + gridItem.PropertyDescriptor.Name;
					}
				}
			}

			// base.ShowHelp reads HelpTopic, which returns _helpTopic while it is non-empty. The
			// field is cleared afterwards so later requests fall back to the base topic.
			base.ShowHelp();

			// Clear help topic after help was shows (only one type of collection editor can be shown at once)
			_helpTopic = "";
		}


		protected override System.ComponentModel.Design.CollectionEditor.CollectionForm CreateCollectionForm() 
		{
			_form = base.CreateCollectionForm();
			System.Windows.Forms.Button defaultOkButton = null;
			System.Windows.Forms.Button defaultCancelButton = null;

			// Mono's collection form leaves its controls unnamed: the ones looked for below are named after its fields.
			string[] names = { "moveUp", "arrowUp", "moveDown", "arrowDown", "doAdd", "upDownButton", "itemsList", "listbox" };
			for (int i = 0; i < names.Length; i += 2)
			{
				System.Reflection.FieldInfo field = _form.GetType().GetField(names[i], System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
				System.Windows.Forms.Control named = field != null ? field.GetValue(_form) as System.Windows.Forms.Control : null;
				if (named != null && named.Name.Length == 0)
					named.Name = names[i + 1];
			}

			foreach(System.Windows.Forms.Control control in _form.Controls)
			{
				// Search for property grid on the editor
				if(control is System.Windows.Forms.PropertyGrid)
				{
					System.Windows.Forms.PropertyGrid grid = (System.Windows.Forms.PropertyGrid)control;
					// Shows the grid's description pane and any command links the selected object
					// provides.
					grid.HelpVisible = true;
					grid.CommandsVisibleIfAvailable = true;
					grid.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(OnPropertyValueChanged);
                    grid.ControlAdded += new System.Windows.Forms.ControlEventHandler(OnGridControlAdded);
                    grid.ControlRemoved += new System.Windows.Forms.ControlEventHandler(OnGridControlAdded);
				}
                else if (control is System.Windows.Forms.Button)
                {
                    // Attach event handler to OK and Cancel buttons, because HelpRequest
                    // occurs after click event and PropertyGrid.SelectedGridItem might
                    // be cleared by closing the form.
                    if (((System.Windows.Forms.Button)control).DialogResult == System.Windows.Forms.DialogResult.OK ||
                        ((System.Windows.Forms.Button)control).DialogResult == System.Windows.Forms.DialogResult.Cancel)
                    {
                        ((System.Windows.Forms.Button)control).Click += new EventHandler(OnButtonClick);
                    }
                    // Find default buttons uf Up/Down state
                    if (control.Name == "arrowUp")
                    {
                        // These two buttons are used only as position and size references for the
                        // duplicate button.
                        defaultOkButton = (System.Windows.Forms.Button)control;
                    }
                    else if (control.Name == "arrowDown")
                    {
                        defaultCancelButton = (System.Windows.Forms.Button)control;
                    }
                    else if (control.Name == "upDownButton")
                    {
                        // This button's click is triggered from AddButton_Click to create the
                        // element that is then overwritten with the copy.
                        this.removeButton = (System.Windows.Forms.Button)control;
                    }

                }
                else if (control.Name == "listbox")
                {
                    this.collectionListBox = (System.Windows.Forms.ListBox)control;
                }
			}

            // Add duplicate button below the default up/down buttons
            if (defaultOkButton != null && defaultCancelButton != null)
            {
                // The duplicate button is added only for these item types. AddButton_Click checks
                // the same list again before copying.
                if(
                    // Check if editor is used for collection with states
                    this.CollectionItemType.IsSubclassOf(typeof(GaugeBase)) ||
                    this.CollectionItemType.IsSubclassOf(typeof(PointerBase)) ||
                    this.CollectionItemType.IsSubclassOf(typeof(RangeBase)) ||
                    this.CollectionItemType.IsSubclassOf(typeof(ScaleBase)) ||
                    this.CollectionItemType == typeof(NumericIndicator) ||
                    this.CollectionItemType == typeof(StateIndicator) ||
                    this.CollectionItemType == typeof(GaugeImage) ||
                    this.CollectionItemType == typeof(GaugeLabel)
                )
                {
                    {
                        this.addButton = new System.Windows.Forms.Button();
                        // Disabled until a list item is selected; the list box handler below
                        // switches it on.
                        this.addButton.Enabled = false;
                        this.addButton.Left = defaultOkButton.Left;
                        // Places the new button one more step below, using the same spacing as
                        // between the two existing buttons. For example, OK at Top 40 and Cancel
                        // at Top 70 gives 70 + 70 - 40 = 100.
                        this.addButton.Top = defaultCancelButton.Top + defaultCancelButton.Top - defaultOkButton.Top;
                        this.addButton.Width = defaultOkButton.Width;
                        this.addButton.Height = defaultOkButton.Height;
                        // Puts the new button right after the lower existing button in tab order.
                        this.addButton.TabIndex = defaultCancelButton.TabIndex + 1;
                        this.addButton.Image = new System.Drawing.Bitmap(typeof(GaugeContainer), "AddNewState.bmp");

                        System.Windows.Forms.ToolTip addButtonTip = new System.Windows.Forms.ToolTip();
                        addButtonTip.ShowAlways = true;
                        addButtonTip.SetToolTip(defaultOkButton, "Remove selected element");
                        addButtonTip.SetToolTip(defaultCancelButton, "Move collection element up");
                        addButtonTip.SetToolTip(this.addButton, "Duplicate selected element");
                        this.addButton.Click += new EventHandler(AddButton_Click);
                        this.collectionListBox.SelectedIndexChanged += new EventHandler(CollectionListBox_SelectedIndexChanged);

                        // Add button to the form
                        _form.Controls.Add(this.addButton);
                    }
                }
            }


			// Return instance of custom form
			return _form;
		}

        void CollectionListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Duplicating needs a source element, so the button is enabled only while a list item
            // is selected.
            this.addButton.Enabled = (this.collectionListBox.SelectedIndex != -1);
        }


        /// <summary>
        /// Add button click event handler.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>
        private void AddButton_Click(object sender, EventArgs e)
        {
            // No item selected
            if (this.collectionListBox.SelectedIndex == -1)
                return;

            // Check if editor is used for collection with states
            if (
                this.CollectionItemType.IsSubclassOf(typeof(GaugeBase)) ||
                this.CollectionItemType.IsSubclassOf(typeof(PointerBase)) ||
                this.CollectionItemType.IsSubclassOf(typeof(RangeBase)) ||
                this.CollectionItemType.IsSubclassOf(typeof(ScaleBase)) ||
                this.CollectionItemType == typeof(NumericIndicator) ||
                this.CollectionItemType == typeof(StateIndicator) ||
                this.CollectionItemType == typeof(GaugeImage) ||
                this.CollectionItemType == typeof(GaugeLabel)
            )
            {
                // Always use copy of array to enumerate collection elements.
                // This required because in Internet Explorer array is always returned
                // as reference (.NET value type bug?) even if specified in obtained object.
                object[] oldCollection = GetItems(_form.EditValue);

                // Get selected element
                NamedElement elementCopy = (NamedElement)oldCollection[this.collectionListBox.SelectedIndex];

                // Call regular Add button click event handler.
                this.removeButton.PerformClick();

                // Get collection after the element was added
                object[] newCollection = GetItems(_form.EditValue);

                // Get duplicated (adrress may has been changed in IE!!!); a form that keeps the new
                // element in its list until OK (Mono's) has it from CreateInstance.
                NamedElement element = this.collectionListBox.SelectedIndex < newCollection.Length ? (NamedElement)newCollection[this.collectionListBox.SelectedIndex] : this.createdElement;

                string typeName = this.CollectionItemType.ToString();
                // Keeps only the short type name. For "A.B.CircularGauge" this gives
                // "CircularGauge"; a name with no dot is kept whole, because LastIndexOf returns
                // -1 and -1 + 1 = 0.
                typeName = typeName.Substring(typeName.LastIndexOf('.') + 1);

                System.IO.MemoryStream serializationBuffer = new System.IO.MemoryStream();
                ElementSerializer serializer = new ElementSerializer();
                serializer.SetIndentString("	");
                serializer.SetDefaultNamespace(typeName + "<suffix>");
                // The selected element is serialized into the buffer, and the buffer is then
                // deserialized into the new element, so the new element gets the selected
                // element's values.
                serializer.Serialize(elementCopy, serializationBuffer);
                // Temporary remove common object
                CommonElements common = element.Common;
                try 
                { 
                    // Common is detached while deserializing and put back afterwards, also
                    // after a failure, which is shown.
                    element.Common = null;
                    serializationBuffer.Position = 0;
                    serializer.Deserialize(element, serializationBuffer);
                    element.Common = common;
                    // The copy has the selected element's values under a name of its own.
                    element.Name = ((NamedCollection)_form.EditValue).GenerateUniqueName(element);
                }
                catch (Exception ex) { System.Windows.Forms.MessageBox.Show(ex.Message); }
                finally { element.Common = common; }


            }
        }

		/// <summary>
		/// Validates the values of an element.
		/// </summary>
		/// <param name="element">Element to validate.</param>
		/// <returns>True if valid.</returns>
		private bool ValidateElement(string element)
		{
			// Accepts only text ending in "]" with digits between the first "[" and "]". For
			// example, "Range[12]" is true, "Range[1a]" is false, and "Range[12]x" is false.
			// "Range[]" is true, because an empty string passes IsDigits.
			int startPos = element.IndexOf("[");
			// No state found
			if(startPos == -1)
				return false;

			int endPos = element.IndexOf("]");
			// Invalid result format
			if(endPos == -1 || endPos < startPos || endPos < element.Length - 1)
				return false;
            
			string val = element.Substring(startPos+1, endPos-startPos-1);

			if(!IsDigits(val))
				return false;
			
			return true;

		}


		/// <summary>
		/// Determines if a string contains only digits.
		/// </summary>
		/// <param name="val">String to check.</param>
		/// <returns>True or false</returns>
		private static bool IsDigits(string val)
		{		
			// Only ASCII '0' to '9' count. An empty string returns true, because the loop never
			// runs.
			for(int i=0; i<val.Length; i++)
			{
				if(val[i] <'0' || val[i] >'9')
				{
					return false;
				}
			}
			return true;
		}


		/// <summary>
		/// Create an instance of the specified object.
		/// </summary>
		/// <param name="itemType">Type of the object to create.</param>
		/// <returns>Newly created object.</returns>
		protected override object CreateInstance(Type itemType) 
		{
            object element = base.CreateInstance(itemType);
            this.createdElement = element as NamedElement;
            // New gauges start with one scale, one pointer and one range of the matching circular
            // or linear kind, so they render something right away.
            if (element is CircularGauge)
            {
                CircularGauge gauge = (CircularGauge)element;
                gauge.Scales.Add(new CircularScale());
                gauge.Pointers.Add(new CircularPointer());
                gauge.Ranges.Add(new CircularRange());
            }
            else if (element is LinearGauge)
            {
                LinearGauge gauge = (LinearGauge)element;
                gauge.Scales.Add(new LinearScale());
                gauge.Pointers.Add(new LinearPointer());
                gauge.Ranges.Add(new LinearRange());
            }
			return element;
		}


		/// <summary>
		/// Handles click event of OK and Cancel buttons.
		/// </summary>
		/// <param name="sender">Clicked button.</param>
		/// <param name="e">Event arguments.</param>
		private void OnButtonClick(object sender, EventArgs e)
		{
			// Reset help topic to default
			_helpTopic = "";
		}


		/// <summary>
		/// Handles control added and control removed events of the grid.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnGridControlAdded(object sender, System.Windows.Forms.ControlEventArgs e)
		{
        }


		/// <summary>
		/// Handles property value changed event of the grid.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnPropertyValueChanged(object sender, System.Windows.Forms.PropertyValueChangedEventArgs e)
		{
		}


		// ***************************************************************
		// ***************   SHADOWED FUNCTIONS   ************************
		// ***************************************************************

 
		/// <summary>
		/// Determines whether the specified value can be removed from the collection
		/// (can be used to lock certain objects form being deleted).
		/// </summary>
		/// <param name="value">The collection element.</param>
		/// <returns>True if the value can be removed.</returns>
		protected override bool CanRemoveInstance(object value) 
		{
			// The owning collection goes through a BeginInit/EndInit pair before the removal
			// decision. Collection must be set on the element, or this line throws.
			if(value is Dundas.Gauges.WinControl.NamedElement)
			{
				((Dundas.Gauges.WinControl.NamedElement)value).Collection.BeginInit();
				((Dundas.Gauges.WinControl.NamedElement)value).Collection.EndInit();
			}

			// The base class alone decides whether removal is allowed.
			return base.CanRemoveInstance (value);
		} 
	}
	#endregion
}
#pragma warning restore 1591
