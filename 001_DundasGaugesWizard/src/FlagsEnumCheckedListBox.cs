using System;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Security.Permissions;
using System.Web.UI;

namespace Dundas.Gauges.Wizard
{
    /// <summary>
    /// Checked list box that adds multi-selection to flags enumerations.
    /// Also provides the ability to get the new value.
    /// </summary>
    internal class FlagsEnumCheckedListBox : CheckedListBox
    {
        private object enumValue = null; //value passed in
        private Type enumValueType = null; //type of value passed in

        /// <summary>
        /// The constructor of this class.
        /// </summary>
        /// <param name="editValue">
        /// The initial value that the list box is supposed to display, an enumeration.
        /// </param>
        /// <param name="editType">The type of the initial value.</param>

        public FlagsEnumCheckedListBox(object editValue, Type editType)
        {
            this.enumValue = editValue;
            this.enumValueType = editType;
            this.BorderStyle = BorderStyle.None;
            initListing();
        }
        /// <summary>
        /// Extract each item of the enumeration to the list box
        /// </summary>
        private void initListing()
        {
            // Only int-backed enums are accepted, since values are cast to int below.
            if (!enumValueType.IsEnum)
                throw new ArgumentException("EnumValue is not a enum");
            if (Enum.GetUnderlyingType(enumValueType) != typeof(int))
                throw new ArgumentException("EnumValue is not based on Integer type");
            int editVal = 0;
            // A null value is treated as 0, so nothing starts checked.
            if (this.enumValue != null)
                editVal = (int)this.enumValue;
            foreach (object val in Enum.GetValues(enumValueType))
            {
                int itemValue = (int)val;
                //I think it is meaningless to set "None" to true, 
                //cause we've already had "None" based on the way it works
                if (itemValue != 0)
                {
                    // A multi-bit member gets its own row and is checked only when all of its bits
                    // are set.
                    bool itemChecked = ((editVal & itemValue) == itemValue);
                    this.Items.Add(Enum.GetName(enumValueType, val), itemChecked);
                }
            }
        }
        /// <summary>
        /// Get the new value from the list box and translate it to a new enum value.
        /// </summary>
        /// <returns>The new value, an enumeration</returns>
        public object GetNewValue()
        {
            // ORs the checked members together. With nothing checked the result is the enum value
            // 0.
            int newValue = 0;
            foreach (object item in this.CheckedItems)
            {
                int i = (int)Enum.Parse(enumValueType, (string)item);
                newValue |= i;
            }
            return Enum.ToObject(enumValueType, newValue);
        }
    }
}
