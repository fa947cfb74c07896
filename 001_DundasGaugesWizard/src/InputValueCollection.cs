/*
 * Named collection of InputValue items that one object-keyed public indexer reaches by name or by
 * position. It adds typed add, insert and remove helpers and a DataBind pass over the items.
 */
using System;

namespace Dundas.Gauges.Wizard
{
	public class InputValueCollection : NamedCollection
	{
		internal InputValueCollection(NamedElement parent, CommonElements common)
			: base(parent, common)
		{ this.itemType = typeof(InputValue); }

		public InputValue this[object obj]
		{
			get
			{
				// The casts select the private string and int indexers rather than this one; any
				// other key type, null included, throws ArgumentException with a localized
				// message.
				if(obj is string)
                    return this[(string)obj];
				else if(obj is int)
                    return this[(int)obj];
				else
                    throw new ArgumentException(Utils.Res("SDUIInputValueCollection0002"));
			}
			set
			{
				if(obj is string)
                    this[(string)obj] = value;
				else if(obj is int)
                    this[(int) obj] = value;
				else
                    throw new ArgumentException(Utils.Res("SDUIInputValueCollection0002"));
			}
		}

		/// <summary>
		/// Creates an InputValue with the given name, appends it and returns the new item rather
		/// than its index.
		/// </summary>
		public InputValue Add(string name)
		{
			InputValue iv = new InputValue();
			iv.Name = name;
			Add(iv);
			return iv;
		}

		public int Add(InputValue value)
		{
			return List.Add(value);
		}

		public void Insert(int index, InputValue value)
		{
			List.Insert(index, value);
		}

		public void Remove(InputValue value)
		{
			List.Remove(value);
		}

		private InputValue this[string name]
		{
			get { return (InputValue)GetSubElementInfo(name); }
			set { SetSubElement(name, value); }
		}

		private InputValue this[int index]
		{
			get { return (InputValue)List[index]; }
			set { List[index] = value; }
		}

		/// <summary>
		/// Calls DataBind on each InputValue in collection order.
		/// </summary>
		internal void DataBind()
		{
			foreach(InputValue iv in this)
                iv.DataBind();
		}
	}
}
