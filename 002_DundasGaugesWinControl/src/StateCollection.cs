using System;
using System.ComponentModel.Design;

using Dundas.Gauges.Wizard;
namespace Dundas.Gauges.WinControl
{
	/// <summary>
	/// Descriptor whose item type is State.
	/// </summary>
	internal class StateTypeDefault : DescriptorBase
	{
		public StateTypeDefault()
		{
			_itemType = typeof(State);
		}
	}

	/// <summary>
	/// A collection of states attached to the
	/// in-gauge state manager.
	/// </summary>
	public class StateCollection : NamedCollection
	{
		internal StateCollection(NamedElement parent, CommonElements common) : base(parent, common)
		{
			// Marks State as the item type this collection holds.
			elementType = typeof(State);
		}

		/// <summary>
		/// Creates a new <see cref="State"/> 
		/// </summary>
		/// <param name="name">The name of the state being created.</param>
		public State Add(string name)
		{
			State newState = new State();
			newState.Name = name;

			Add(newState);

			return newState;
		}

		/// <summary>
		/// Add the specified <see cref="State"/> object,
		/// to this <see cref="StateCollection"/>
		/// </summary>
		/// <param name="value">The new <see cref="State"/>
		/// to be added.</param>
		/// <returns>The index at which the state was inserted.</returns>
		public int Add(State value)
		{
			return List.Add(value);
		}

		/// <summary>
		/// Removes the specified <see cref="State"/>
		/// object from this collection.
		/// </summary>
		/// <param name="value">The <see cref="State"/>
		/// to be removed.</param>
		public void Remove(State value)
		{
			List.Remove(value);
		}

		private State This(int index)
		{
			// Reading index 0 of an empty collection first adds a default State, so [0] returns a
			// state there; any other index goes straight to List.
			if (index==0 && this.List.Count==0)
			    {
			    this.Add(new State());
			    }
			return (State)List[index];
		}

		private void This(int index, State value)
		{
			// Replaces the state at that index; the count does not change.
			List[index] = value;
		}

		private new State This(string name)
		{
			// Name lookup is left to the base collection's string indexer.
			return (State)base.GetByName(name);
		}

		private void This(string name, State value)
		{
			base.SetByName(name, value);
		}

        /// <summary>
        /// Gets the indexer by an object identifier.
        /// If obj is of type string then this is assumed to be the 
        /// <see cref="State.Name"/> of the state that is need.
        /// If obj is of type int, then this is the index of the <see cref="State"/> 
        /// that is need.
        /// </summary>
        /// <remarks>
        /// The value of a specified index can be set by supplying obj
        /// as the <see cref="State.Name"/> or the index of the <see cref="State"/>
		/// that is required.
        /// </remarks>
        /// <example>
        /// <code>
        /// C#
        /// //This example demonstrates how to use the indexer with a string.
        /// //This example assumes a gauge called 'MyGauge' exists, with a 
        /// //state called 'MyState'
        /// MyGauge.ManagedStates[ "MyState" ].Active = true;
        /// 
        /// //This example demonstrates how to use the indexer with an integer.
        /// //This example assumes a gauge called 'MyGauge' exists, which has 
        /// //and managed state, or in generic terms:
        /// //MyGauge.ManagedStates.Count &gt; 0
        /// MyGauge.ManagedStates[ 0 ].Active = true;
        /// 
        /// VB.NET
        /// 'This example demonstrates how to use the indexer with a string.
        /// 'This example assumes a gauge called 'MyGauge' exists, with a 
        /// 'state called 'MyState'
        /// MyGauge.ManagedStates( "MyState" ).Active = True
        /// 
        /// 'This example demonstrates how to use the indexer with an integer.
        /// 'This example assumes a gauge called 'MyGauge' exists, which has 
        /// 'and managed state, or in generic terms:
        /// 'MyGauge.ManagedStates.Count > 0
        /// MyGauge.ManagedStates( 0 ).Active = True
        /// </code>
        /// </example>
        /// <param name="obj">The identifier of the state need.</param>
        /// <returns></returns>
        /// <exception cref="System.ArgumentException">Thrown when provided
        /// obj is not of type string, nor int.</exception>
        public State this[ object obj ]
        {
            get
            {
				// Only a string or a boxed int is accepted; a long or short index throws
				// ArgumentException like any other type.
				if (obj is string)
				    {
                    return This( (string)obj);
				    }
				else if (obj is int)
				    {
                    return This( (int)obj);
				    }
				else
				    {
				    throw new System.ArgumentException(StringLookup.DecodeString("ᒲᓗᓟᓊᓕᓒᓍᒉᓒᓗᓍᓎᓡᓎᓛᒉᓊᓛᓐᓞᓖᓎᓗᓝᒗ"));
				    }
            }

            set
            {
                if (obj is string)
                    {
                    This( (string)obj, value );
                    }
                else if (obj is int)
                    {
					// Unlike the getter, an int key here inserts a new entry instead of replacing
					// one.
					This( (int)obj, value);
                    }
				else
				    {
                    throw new System.ArgumentException(StringLookup.DecodeString("ᒲᓗᓟᓊᓕᓒᓍᒉᓒᓗᓍᓎᓡᓎᓛᒉᓊᓛᓐᓞᓖᓎᓗᓝᒗ"));
				    }
            }
        }
			
		#region NameGenerator Overrides

		internal override string GetDefaultElementName(NamedElement el)
		{
			// The element is ignored; every state gets the same default name.
			return StringLookup.DecodeString("ᒼᓝᓊᓝᓎᒚ");
		}

		internal override string GetElementNameFormat(NamedElement el)
		{
			return StringLookup.DecodeString("ᒼᓝᓊᓝᓎᓤᒙᓦ");
		}

		#endregion

	}
}
