using System;
using System.Drawing.Design;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Security.Permissions;
using System.ComponentModel.Design;
using System.Web.UI;

namespace Dundas.Gauges.Wizard
{
    /// <summary>
    /// Design time UI editor for flags enumerations.
    /// </summary>
    internal class FlagsEnumUITypeEditor : UITypeEditor
    {
        /// <summary>
        /// Overwritten on each EditValue call. If a later call has neither a value nor a
        /// descriptor, valueType keeps the previous type.
        /// </summary>
        private Type valueType = null;
        private IWindowsFormsEditorService wfEditorSrv = null;

        /// <summary>
        /// UITypeEditor.EditValue override.
        /// Host a custome control, FlagsEnumCheckedListBox, within a dropdown and interact with it.
        /// </summary>
        /// <param name="context">An ITypeDescriptorContext that can be used to gain additional context information.</param>
        /// <param name="provider">A service provider object through which editing services may be obtained.</param>
        /// <param name="value">An instance of the value being edited or its type.</param>
        /// <returns>The new value of the object.</returns>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // Without an instance, a provider or the editor service, the value comes back
            // unchanged.
            if (context != null && context.Instance != null && provider != null)
            {
                this.wfEditorSrv = (IWindowsFormsEditorService)provider.GetService(
					typeof(IWindowsFormsEditorService));
                if (this.wfEditorSrv != null)
                {
                    // The type comes from the value itself, falling back to the property type when
                    // the value is null.
                    if (value != null)
                        this.valueType = value.GetType();
                    else if (context != null && context.PropertyDescriptor != null)
                        this.valueType = context.PropertyDescriptor.PropertyType;
                    if (this.valueType != null)
                    {
                        // The list box throws ArgumentException for types that are not int-based
                        // enums. That exception is not caught here.
                        FlagsEnumCheckedListBox flagsEnumListBox = new FlagsEnumCheckedListBox(value, this.valueType);
                        //add ListBox control to the popup form and display it
                        this.wfEditorSrv.DropDownControl(flagsEnumListBox);
                        //get the new value from the list box and pass it back to the property grid
                        value = flagsEnumListBox.GetNewValue();
                    }                    
                }
            }
            return value;
        }
        /// <summary>
        /// Provides the value of the FlagsEnumUITypeEditor property indicating what kind of UI elements are provided for the editor.
        /// </summary>
        /// <param name="context">An ITypeDescriptorContext that can be used to gain additional context information.</param>
        /// <returns>A value indicating what kind of UI elements are provided for the editor.</returns>
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            // Without an instance, the base style is used and no drop-down is offered.
            if (context != null && context.Instance != null)
                return UITypeEditorEditStyle.DropDown;
            return base.GetEditStyle(context);
        }
    }
}
