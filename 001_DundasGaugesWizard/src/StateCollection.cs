/*
 * Holds State items in a named collection and supplies a type converter bound to State. Items are
 * added by name or by instance. The object indexer sends string keys to name lookup and int keys
 * to position.
 */
using System;
using System.Windows.Forms;
using Dundas.Gauges.WinControl;
namespace Dundas.Gauges.Wizard
{
	internal class StateConverter: CollectionItemTypeConverter
	{
		/// <summary>
		/// The converter's behaviour comes from its base; this constructor only sets m_type so
		/// conversions target State.
		/// </summary>
		public StateConverter() => m_type = typeof(State);
	}
	public class StateCollection: NamedCollection
	{
		internal StateCollection(NamedElement parent, CommonElements common): base(parent, common) => elementType = typeof(State);
		/// <summary>
		/// Returns the new named State itself, not the index that Add(State) reports.
		/// </summary>
		public State Add(string name)
		{
			State nstate = new State();
			nstate.Name = name;
			Add(nstate);
			return nstate;
		}
		public int Add(State value)
		{
			return List.Add(value);
		}
		public void Remove(State value)
		{
			List.Remove(value);
		}
		State Item(int index)
		{
			// Reading index 0 from an empty collection first adds a blank State, so the read
			// returns it instead of failing.
			if (index == 0 && List.Count == 0)
			{
				Add(new State());
			}
			return (State)List[index];
		}
		void Item(int index, State value)
		{
			// Setting by position replaces the state at that index; the count does not change.
			List[index] = value;
		}
		State Item(string name)
		{
			return (State)base.GetByName(name);
		}
		void Item(string name, State value)
		{
			SetByName(name, value);
		}
		/// <summary>
		/// Keys other than string or int, null included, throw ArgumentException on both get and
		/// set.
		/// </summary>
		public State this[object obj]
		{
			get
			{
				if (obj is string)
				{
					return Item((string)obj);
				}
				else if (obj is int)
				{
					return Item((int)obj);
				}
				else
				{
					throw new ArgumentException(StringLookup.DecodeString("ᒲᓗᓟᓊᓕᓒᓍᒉᓒᓗᓍᓎᓡᓎᓛᒉᓊᓛᓐᓞᓖᓎᓗᓝᒗ"));
				}
			}
			set
			{
				if (obj is string)
				{
					Item((string)obj, value);
				}
				else if (obj is int)
				{
					Item((int)obj, value);
				}
				else
				{
					throw new ArgumentException(StringLookup.DecodeString("ᒲᓗᓟᓊᓕᓒᓍᒉᓒᓗᓍᓎᓡᓎᓛᒉᓊᓛᓐᓞᓖᓎᓗᓝᒗ"));
				}
			}
		}
		internal override string GetDefaultElementName(NamedElement el)
		{
			return StringLookup.DecodeString("ᒼᓝᓊᓝᓎᒚ");
		}
		internal override string GetElementNameFormat(NamedElement el)
		{
			return StringLookup.DecodeString("ᒼᓝᓊᓝᓎᓤᒙᓦ");
		}
	}
}
