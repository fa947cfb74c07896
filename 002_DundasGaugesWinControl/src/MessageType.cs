/*
 * Internal message kinds for named-element changes, invalidated data and snapshot preparation.
 */
namespace Dundas.Gauges.WinControl
{
	internal enum MessageType
	{
		NamedElementAdded, NamedElementRemove, NamedElementRename,
		DataInvalidated, PrepareSnapShot
	}
}
