/*
 * Property attribute that holds one double bound, which DoubleInfinityConverter lists as a
 * standard value for that property.
 */
using System;
using System.Security.Permissions;
using System.Web.UI;

namespace Dundas.Gauges.Wizard
{
    [AttributeUsage(AttributeTargets.Property)]
    internal class DoubleConverterHint : Attribute
    {
        double bound;

        public DoubleConverterHint(double bound)
        {
            this.bound = bound;
        }
        public virtual double Bound
        {
            get { return bound; }
        }
    }
}
