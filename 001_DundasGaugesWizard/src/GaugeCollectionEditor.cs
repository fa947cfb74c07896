/*
 * Customizes the design-time collection editor used for gauge elements. EditValue wraps the stock
 * dialog: it snapshots the collection, marks it editable while the dialog runs, and afterwards
 * detaches every element the user removed. CreateCollectionForm keeps the dialog form, finds its
 * property grid, OK/Cancel, move and add buttons and member list by type or name, and for certain
 * element types adds a Duplicate button. That button clones the selected element by clicking Add
 * and copying the source into the new element with a binary serializer. ShowHelp builds a
 * temporary help topic from the grid's selected property, which the HelpTopic override returns.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.IO;
using System.Web.UI;

namespace Dundas.Gauges.Wizard
{
    // Summary description for GaugeCollectionEditor.
    public class GaugeCollectionEditor : CollectionEditor
    {
        #region Private Members

        // Collection form
        private CollectionForm	_collectionForm = null;

        // Current help topic
        private string	_currentHelpTopic = "";

        // Button that duplicates selected object in the collection
        private System.Windows.Forms.Button _duplicateButton = null;

        // Button that adds new object to the collection
        private System.Windows.Forms.Button _addButton = null;

        // List box, that contains collection elements
        private System.Windows.Forms.ListBox _listBox = null;

        #endregion

        #region Construction

        /// <summary>
        /// The type is passed to the base editor, which derives the CollectionItemType tested by
        /// the duplicate logic below.
        /// </summary>
        public GaugeCollectionEditor(Type type):base(type)					
        {
        }

        #endregion

        #region Overrides

        /// <included />
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // Check if its NamedCollection
            if(value is NamedCollection)
            {
                // Only NamedCollection values get the snapshot, editable flag and cleanup;
                // anything else goes straight to the stock editor.
                NamedCollection namedCollection = (NamedCollection)value;

                // Remember named collection content
                ArrayList namedCollectionContent = new ArrayList();
                // The snapshot is taken before the dialog opens, so elements removed during the
                // edit can be found afterwards by comparing it with the edited collection.
                namedCollectionContent.AddRange(namedCollection);

                // Start editing
                namedCollection.CollectionIsEditable = true;

                // The finally block resets CollectionIsEditable even when the base editor throws,
                // so the collection does not stay in editing mode after this call.
                try
                {						
                    // Call editor
                    object resultValue = base.EditValue(context, provider, value);

                    // All element which was removet from collection during Edit would be removed from Common manually
                    foreach(NamedElement element in namedCollectionContent)
                    {
                        // Example: the snapshot holds A, B and C and the user deletes B;
                        // IndexOf(B) returns -1, so only B loses its Common and Collection links.
                        // Elements added during the edit are not in the snapshot and are not
                        // touched here.
                        if(namedCollection.IndexOf(element) == -1)
                        {
                            element.Common = null;						
                            element.Collection = null;
                        }
                    }

                    return resultValue;
                }    
                finally
                {						
                    ((NamedCollection)value).CollectionIsEditable = false;
                }
            }            
            else
            {
                return base.EditValue(context, provider, value);
            }
        }

        /// <included />
        protected override string HelpTopic 
        { 
            get 
            { 
                // An empty topic falls back to the base topic; ShowHelp fills the field only
                // around its own base.ShowHelp call.
                return (_currentHelpTopic.Length == 0)?base.HelpTopic:_currentHelpTopic;
            }
        }


        /// <included />
        protected override void	ShowHelp()
        {
            // Cleared first so no earlier topic survives when no grid or property row is found.
            _currentHelpTopic = "";

            // Find property grid
            PropertyGrid	propertyGrid = null;
            // _collectionForm is set by CreateCollectionForm; before that the search is skipped
            // and the base topic is used.
            if(_collectionForm != null)
            {
                foreach(System.Windows.Forms.Control childControl in _collectionForm.Controls)
                {
                    if(childControl is PropertyGrid)
                    {
                        propertyGrid = (PropertyGrid)childControl;
                        // Only the first property grid among the form's direct child controls is
                        // used.
                        break;
                    }
                }
            }

            // Use selected property as help topic
            if(propertyGrid != null)
            {
                GridItem	gridItem = propertyGrid.SelectedGridItem;
                if(gridItem != null)
                {
                    // Category rows and other non-property rows leave the topic empty, which
                    // yields the base topic.
                    if(gridItem.GridItemType == GridItemType.Property || 
                        gridItem.GridItemType == GridItemType.ArrayValue)
                    {
                        // The topic is the component type's full name directly followed by the
                        // property name with no separator; a type N.T and property Value give
                        // N.TValue.
                        _currentHelpTopic = gridItem.PropertyDescriptor.ComponentType.ToString() + "" + gridItem.PropertyDescriptor.Name;
                    }
                }
            }

            // Show help
            base.ShowHelp();

            // Reset help topic after show it
            _currentHelpTopic = "";
        }


        protected override CollectionForm	CreateCollectionForm()
        {
            // Stored in a field because ShowHelp and the duplicate handler later search and read
            // this same form.
            _collectionForm = base.CreateCollectionForm();

            // Buttons members
            Button		upButton = null;
            Button		downButton = null;

            // Add "Duplicate" button
            foreach(System.Windows.Forms.Control childControl in _collectionForm.Controls)
            {
                // Property grid
                if(childControl is PropertyGrid)
                {
                    PropertyGrid	propertyGrid = (PropertyGrid)childControl;
                    // Shows the description pane and any commands the selected object offers, and
                    // hooks the grid's change and child-control events.
                    propertyGrid.HelpVisible = true;
                    propertyGrid.CommandsVisibleIfAvailable = true;
                    propertyGrid.PropertyValueChanged += new PropertyValueChangedEventHandler(GaugeCollectionEditor_PropertyValueChanged);
                    propertyGrid.ControlAdded += new ControlEventHandler(GaugeCollectionEditor_ControlAdded);
                    propertyGrid.ControlRemoved += new ControlEventHandler(GaugeCollectionEditor_ControlAdded);
                }

                // Check for OK button
                else if(childControl is Button)
                {
                    // OK or Cancel button
                    if(((Button)childControl).DialogResult == DialogResult.OK || 
                        ((Button)childControl).DialogResult == DialogResult.Cancel)
                    {
                        // Closing the dialog with either OK or Cancel clears the help topic.
                        childControl.Click += new EventHandler(GaugeCollectionEditor_Click);
                    }

                    // Move up button
                    if(childControl.Name == "upButton")
                    {
                        // Controls of the base form are matched by their Name strings; if either
                        // move button is not found, no Duplicate button is added.
                        upButton = (Button)childControl;
                    }

                    // Move down button
                    else if(childControl.Name == "downButton")
                    {
                        downButton = (Button)childControl;
                    }

                    // Add button
                    else if(childControl.Name == "addButton")
                    {
                        _addButton = (Button)childControl;
                    }
                }

                // List box, that contains collection elements
                else if(childControl.Name == "membersListBox")
                {
                    // The member list is kept so the Duplicate button can follow its selection and
                    // the click handler can read the selected index.
                    _listBox = (ListBox)childControl;
                }
            }

            if(upButton != null && downButton != null)
            {
                // The Duplicate button is offered only for these element types; the click handler
                // repeats the same test before cloning.
                if(this.CollectionItemType.IsSubclassOf(typeof(GaugeBase)) || 
                    this.CollectionItemType.IsSubclassOf(typeof(PointerBase)) ||
                    this.CollectionItemType.IsSubclassOf(typeof(RangeBase)) ||
                    this.CollectionItemType.IsSubclassOf(typeof(ScaleBase)) ||
                    this.CollectionItemType == typeof(NumericIndicator) ||
                    this.CollectionItemType == typeof(StateIndicator) ||
                    this.CollectionItemType == typeof(GaugeImage) ||
                    this.CollectionItemType == typeof(GaugeLabel))
                {
                    // Add duplicate button and set properties
                    _duplicateButton = new Button();
                    // Starts disabled and is enabled only once the member list reports a
                    // selection.
                    _duplicateButton.Enabled = false;
                    _duplicateButton.Left = upButton.Left;
                    // Placed one button step below the down button: with the up button at Top 40
                    // and the down button at Top 70 the step is 30, so the duplicate lands at 100.
                    _duplicateButton.Top = downButton.Top + downButton.Top - upButton.Top;
                    _duplicateButton.Width = upButton.Width;
                    _duplicateButton.Height = upButton.Height;
                    // Comes right after the down button in tab order.
                    _duplicateButton.TabIndex = downButton.TabIndex + 1;

                    // Load image
                    _duplicateButton.Image = new Bitmap(typeof(GaugeContainer), "Widgets_2005_GaugeContainer.Images.Clone.gif");

                    // Atatch handlers
                    ToolTip	tooltip = new ToolTip();
                    tooltip.ShowAlways = true;
                    tooltip.SetToolTip(upButton, "Remove selected element of the collection.");
                    tooltip.SetToolTip(downButton, "Add new element to the collection.");
                    tooltip.SetToolTip(_duplicateButton, "Clone selected element of the collection.");

                    // The click handler does the cloning, and the list handler keeps the button's
                    // Enabled state in step with the selection.
                    _duplicateButton.Click += new EventHandler(_duplicateButton_Click);
                    _listBox.SelectedIndexChanged += new EventHandler(gaugeCollectionEditor_SelectListBox);
                    _collectionForm.Controls.Add(_duplicateButton);
                }
            }

            return _collectionForm;
        }

        #endregion

        #region Handlers

        private void gaugeCollectionEditor_SelectListBox(object sender, System.EventArgs e)
        {
            // Enabled exactly when an item is selected; a SelectedIndex of -1 means none.
            _duplicateButton.Enabled = (_listBox.SelectedIndex == -1)?false:true;			
        }


        private void  _duplicateButton_Click(object  sender, System.EventArgs e)
        {
            // Nothing is cloned without a selection.
            if(_listBox.SelectedIndex != -1)
            {
                if(this.CollectionItemType.IsSubclassOf(typeof(GaugeBase)) || 
                    this.CollectionItemType.IsSubclassOf(typeof(PointerBase)) ||
                    this.CollectionItemType.IsSubclassOf(typeof(RangeBase)) ||
                    this.CollectionItemType.IsSubclassOf(typeof(ScaleBase)) ||
                    this.CollectionItemType == typeof(NumericIndicator) ||
                    this.CollectionItemType == typeof(StateIndicator) ||
                    this.CollectionItemType == typeof(GaugeImage) ||
                    this.CollectionItemType == typeof(GaugeLabel))
                {
                    // Get object to clone
                    object[] currentItems = GetItems(_collectionForm.EditValue);
                    // The source is read before the Add click, because the destination is then
                    // read at the selected index after that click.
                    NamedElement	sourceObject = (NamedElement)currentItems[_listBox.SelectedIndex];

                    // Add new element into collection
                    _addButton.PerformClick();

                    // Get the new element
                    object[] newItems = GetItems(_collectionForm.EditValue);
                    // The destination is taken at whatever index the list selects after Add, so
                    // the copy lands in the new element only if Add leaves it selected.
                    NamedElement	destinationObject = (NamedElement)newItems[_listBox.SelectedIndex];

                    // Get string name of the type
                    string	typeName = this.CollectionItemType.ToString();
                    // Strips the namespace: a.b.GaugeLabel becomes GaugeLabel; a name without a
                    // dot stays whole, since LastIndexOf returns -1 and the start becomes 0.
                    typeName = typeName.Substring(typeName.LastIndexOf('.') + 1);

                    // Save element
                    MemoryStream	memStream = new MemoryStream();
                    BinaryFormatSerializer	serializer = new BinaryFormatSerializer();
                    serializer.SerializableContent = "common";
                    // For a GaugeLabel collection this yields GaugeLabel:elements.
                    serializer.NonSerializableContent = typeName + ":elements";
                    // Writing leaves the stream at its end, so it is rewound before Deserialize
                    // reads it back.
                    serializer.Serialize(sourceObject, memStream);
                    memStream.Position = 0;

                    // Restore element (destination)
                    CommonElements	realCommon = destinationObject.Common;
                    try
                    {
                        destinationObject.Common = null;
                        // Common is detached while deserializing so the copied values are not
                        // applied through the live container, then put back, also after a
                        // failure, so the clone stays attached.
                        serializer.Deserialize(destinationObject, memStream);
                    }
                    catch (Exception ex)
                    {
                        // A failed copy is shown in a message box and not rethrown; the element
                        // added by the Add click stays in the collection.
                        MessageBox.Show(ex.Message);
                    }
                    finally
                    {
                        destinationObject.Common = realCommon;
                    }
                }
            }
        }                
        

        // Check input name to be a value
        private bool _IsArtificialItem(string name)
        {
            // Searched name
            int		fromPosition = name.IndexOf("Gauge");

            // First group name
            if(fromPosition == -1)
            {
                return false;
            }

            // First group name
            else
            {
                int		toPosition = name.IndexOf("...");

                // Bad parameters
                if(toPosition == -1 || toPosition < fromPosition || toPosition < name.Length-1)
                {
                    return false;
                }
                
                // Check substring
                else
                {
                    string	subName = name.Substring(fromPosition+1, toPosition-fromPosition-1);
                    if(!_IsInteger(subName))
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
            }       		
        }


// Check input string to be a value
        private bool _IsInteger(string name)
        {
            for(int currIndex=0; currIndex<name.Length; currIndex++)
            {
                if(name[currIndex] < '0' || name[currIndex] > '9')
                    return	false;
            }

            return	true;
        }              

        // Create instance of collection item.
        protected override object CreateInstance(Type itemType)
        {
            // The base editor creates the element; a new circular or linear gauge then gets one
            // scale, one pointer and one range of the matching kind, and every other type is
            // returned as the base created it.
            object elementObj = base.CreateInstance(itemType);

            if(elementObj is CircularGauge)
            {
                CircularGauge	elementGauge = (CircularGauge)elementObj;
                elementGauge.Scales.Add(new CircularScale());
                elementGauge.Pointers.Add(new CircularPointer());
                elementGauge.Ranges.Add(new CircularRange());
            }
                
            else if(elementObj is LinearGauge)
            {
                LinearGauge	elementGauge = (LinearGauge)elementObj;
                elementGauge.Scales.Add(new LinearScale());
                elementGauge.Pointers.Add(new LinearPointer());
                elementGauge.Ranges.Add(new LinearRange());
            }

            return elementObj;
        }

        private void GaugeCollectionEditor_Click(object sender, System.EventArgs e)
        {
            // Wired to the OK and Cancel buttons in CreateCollectionForm, so closing the dialog
            // clears any topic left over from ShowHelp.
            _currentHelpTopic = "";
        }

        private void GaugeCollectionEditor_ControlAdded(object sender, ControlEventArgs e)
        {

        }

        private void GaugeCollectionEditor_PropertyValueChanged(object sender, PropertyValueChangedEventArgs e)
        {
        }

        /// <summary>
        /// For a NamedElement, BeginInit and EndInit are called on its owning collection before the
        /// base editor decides whether removal is allowed; other values go straight to the base.
        /// </summary>
        protected override bool CanRemoveInstance(object value)
        {
            // Update collection and notify property grid
            if(value is NamedElement)
            {
                ((NamedElement)value).Collection.BeginInit();
                ((NamedElement)value).Collection.EndInit();
            }

            return base.CanRemoveInstance(value);
        }

        #endregion

    }
}
