/*
 * GetStandardValues collects the DoubleConverterHint bounds from the property descriptor's
 * attributes. ConvertTo and ConvertFrom each intercept only the NaN case and pass everything else
 * to DoubleConverter, so NaN round-trips as text.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Globalization;
using System.Security.Permissions;
using System.Web.UI;

namespace Dundas.Gauges.Wizard
{
    /// <summary>
    /// A converter class for the double type that offers the bounds of DoubleConverterHint attributes in the pull-down list and handles "NaN".
    /// </summary>
    internal class DoubleInfinityConverter : DoubleConverter
    {
        public override bool GetStandardValuesSupported(System.ComponentModel.ITypeDescriptorContext context)
        {
            return true;
        }
        /// <summary>
        /// Not exclusive, so the user may still type any double besides the listed bounds.
        /// </summary>
        public override bool GetStandardValuesExclusive(System.ComponentModel.ITypeDescriptorContext context)
        {
            return false;
        }
        public override TypeConverter.StandardValuesCollection GetStandardValues(System.ComponentModel.ITypeDescriptorContext context)
        {
            ArrayList base_values = new ArrayList();
            // Without a context the list is empty; bounds are added in attribute order, duplicates
            // included.
            if (context != null)
            {
                foreach (Attribute attrib in context.PropertyDescriptor.Attributes)	// get custom attributes
                {
                    if (attrib is DoubleConverterHint)
                    {
                        base_values.Add(((DoubleConverterHint)attrib).Bound);
                    }
                }
            }
            return new StandardValuesCollection(base_values);
        }
        public override object ConvertTo(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, System.Type destinationType)
        {
            // The value is unboxed as a double before the destination type is checked.
            double d_value = (double)value;
            if (destinationType == typeof(string) && double.IsNaN(d_value))
                return "NaN";
            else
                return base.ConvertTo(context, culture, value, destinationType);
        }
        public override object ConvertFrom(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            if (value is string)
            {
                string s_value = (string)value;
                // The comparison ignores case and uses the invariant culture, so "nan" or "NAN"
                // also give double.NaN; any other text is parsed by DoubleConverter.
                if (String.Compare(s_value, "NaN", true, System.Globalization.CultureInfo.InvariantCulture) == 0)
                {
                    return double.NaN;
                }
            }
            return base.ConvertFrom(context, culture, value);
        }
    }
}
