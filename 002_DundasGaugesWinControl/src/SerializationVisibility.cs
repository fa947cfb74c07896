/*
 * Three internal serialization visibilities; Hidden is the default zero value.
 */
namespace Dundas.Gauges.WinControl
{
	internal enum SerializationVisibility
	{
		Hidden, Attribute, Element
	}
}
