using System;
using System.Windows.Forms;

namespace Dundas.Gauges.WinControl{
	// Enum property editor type (CheckedListBox)
	internal class EnumFlagsListBox : CheckedListBox
	{
		// Private fields
		private object editValue = null;
		/// <summary>
		/// The value must already be a boxed int-based enum or null; FillItems casts it straight to
		/// int and treats null as no flags set.
		/// </summary>
		private Type editType = null;

		public EnumFlagsListBox(object editValue, Type editType)
		{
			this.editValue = editValue;
			this.editType = editType;
			this.BorderStyle = BorderStyle.None;

			this.FillItems();
		}

		// Add each item from an enumeration to list box
		// and check items based on enumeration value.
		private void FillItems()
		{
			// Check that our editType (enum) has an underlying integer type.
			if (!this.editType.IsEnum)
				throw new ArgumentException(StringLookup.DecodeString("ᒾᒲᒉᓝᓢᓙᓎᒉᓎᓍᓒᓝᓘᓛᒉᓖᓊᓢᒉᓋᓎᒉᓜᓎᓝᒉᓏᓘᓛᒉᓝᓑᓎᒉᓎᓗᓞᓖᓎᓛᓊᓝᓒᓘᓗᓜᒉᓘᓗᓕᓢᒗ"));

			if (Enum.GetUnderlyingType(this.editType) != typeof(int))
				throw new ArgumentException(StringLookup.DecodeString("ᒾᒲᒉᓝᓢᓙᓎᒉᓎᓍᓒᓝᓘᓛᒉᓖᓊᓢᒉᓋᓎᒉᓜᓎᓝᒉᓏᓘᓛᒉᓝᓑᓎᒉᓎᓗᓞᓖᓎᓛᓊᓝᓒᓘᓗᓜᒉᓠᓒᓝᓑᒉᒲᓗᓝᒜᒛᒉᓞᓗᓍᓎᓛᓕᓢᓒᓗᓐᒉᓝᓢᓙᓎᒉᓘᓗᓕᓢᒗ"));

			int value = 0;
			if (this.editValue != null)
				value = (int) this.editValue;

			// loop through all enumeration values add names to list box
			// and check enumeration values based on editValue.
			foreach (object data in Enum.GetValues(this.editType))
			{
				// Unboxing an enum value to int works only because the underlying type was checked
				// to be int above.
				int val = (int) data;

				// Skip default "none" value.
				if (val == 0)
					continue;

				// A multi-bit member is checked only when all of its bits are set, e.g. value 5
				// checks members 1, 4 and 5 but not 6.
				bool check = (value & val) == val;

				this.Items.Add(Enum.GetName(this.editType, data), check);
			}
		}

		// Method that returns edited enumeration value
		// based on checked list box items.
		public object GetFlagsValue()
		{
			int result = 0;

			// add up checked items
			foreach (object itemChecked in this.CheckedItems)
			{
				// Each checked item is the name stored by FillItems, so parsing it gives back that
				// member's value.
				int val = (int) Enum.Parse(this.editType, (string) itemChecked);
				result |= val;
			}

			// With nothing checked the result is the enum's zero value, even though zero was never
			// listed.
			return Enum.ToObject(this.editType, result);
		}

	} // End of Dundas.Gauges.WinControl.EnumFlagsListBox

} // End of namespace Dundas.Gauges.WinControl
