using System;
using System.Collections;
using System.ComponentModel;
using Dundas.Gauges.Wizard;

namespace Dundas.Gauges.WinControl
{
	/// <summary>
	/// Base class of every gauge element that has a name and lives in a NamedCollection.
	/// </summary>
	public partial class NamedElement
	{
		private string name = string.Empty;
		private CommonElements common = null;
		private NamedCollection collection = null;

		public NamedElement()
		{
		}

		/// <summary>
		/// The element's name; a collection gives an unnamed element its default name. A new name
		/// that another element of the collection holds, an empty one, or one with any of
		/// . , / ; | ( ) { } is refused with ArgumentException.
		/// </summary>
		[Category("Misc"), Description("The name of the element.")]
		public virtual string Name
		{
			get { return name; }
			set
			{
				if (value != name && (string.IsNullOrEmpty(value) || value.IndexOfAny(".,/;|(){}".ToCharArray()) >= 0 || (collection != null && collection.FindByName(value) != null)))
					throw new ArgumentException("The name '" + value + "' is not valid: it must be unique in its collection, have at least 1 character and hold none of . , / ; | ( ) { }");
				name = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Shared state; an element without its own reaches it through its collection.
		/// </summary>
		internal virtual CommonElements Common
		{
			get
			{
				if (common != null)
					return common;
				return collection != null ? collection.Common : null;
			}
			set { common = value; }
		}

		internal NamedCollection Collection
		{
			get { return collection; }
			set { collection = value; }
		}

		internal GaugeCore GetGaugeCore()
		{
			CommonElements c = Common;
			return c != null ? c.Theme : null;
		}

		/// <summary>
		/// Asks the core for a repaint; the core decides when the control is invalidated.
		/// </summary>
		internal virtual void Invalidate()
		{
			GaugeCore core = GetGaugeCore();
			if (core != null)
				core.Invalidate();
		}

		public override string ToString()
		{
			return Name;
		}
	}

	/// <summary>
	/// A list of named elements, reachable by name and by index.
	/// </summary>
	public abstract class NamedCollection : CollectionBase
	{
		/// <summary>
		/// The element type this collection holds; each derived collection sets it.
		/// </summary>
		internal Type elementType = typeof(NamedElement);
		private NamedElement parent = null;
		private CommonElements common = null;
		private bool showExceptions = false;
		private int initCount = 0;

		internal NamedCollection(NamedElement parent, CommonElements common)
		{
			this.parent = parent;
			this.common = common;
		}

		internal NamedElement Parent
		{
			get { return parent; }
		}

		internal CommonElements Common
		{
			get
			{
				if (common != null)
					return common;
				return parent != null ? parent.Common : null;
			}
			set { common = value; }
		}

		internal bool ShowExceptions
		{
			get { return showExceptions; }
			set { showExceptions = value; }
		}

		internal bool IsInitializing
		{
			get { return initCount > 0; }
		}

		internal void BeginInit()
		{
			initCount++;
		}

		internal void EndInit()
		{
			if (initCount > 0)
				initCount--;
			if (initCount == 0 && parent != null)
				parent.Invalidate();
		}

		public int IndexOf(object value)
		{
			return List.IndexOf(value);
		}

		/// <summary>
		/// Returns the element with the given name, or null when there is none.
		/// </summary>
		internal NamedElement FindByName(string name)
		{
			foreach (NamedElement element in List)
			{
				if (element.Name == name)
					return element;
			}
			return null;
		}

		/// <summary>
		/// Returns the element with the given name, or null when there is none.
		/// </summary>
		internal NamedElement GetByName(string name)
		{
			return FindByName(name);
		}

		/// <summary>
		/// The index of the element with the given name, or -1.
		/// </summary>
		/// <summary>
		/// The element of the typed collections' indexers: a string key finds it by name (null
		/// when there is none), an int key by index; any other key throws ArgumentException.
		/// </summary>
		internal NamedElement GetByKey(object key)
		{
			if (key is string)
				return GetByName((string)key);
			if (key is int)
				return (NamedElement)List[(int)key];
			throw new ArgumentException("Invalid type of specified object");
		}

		internal void SetByKey(object key, NamedElement value)
		{
			if (key is string)
				SetByName((string)key, value);
			else if (key is int)
				List[(int)key] = value;
			else
				throw new ArgumentException("Invalid type of specified object");
		}

		internal int GetIndex(string name)
		{
			NamedElement element = FindByName(name);
			return element != null ? List.IndexOf(element) : -1;
		}

		/// <summary>
		/// Puts the element in the place of the one with that name, or adds it when no element
		/// has that name.
		/// </summary>
		internal void SetByName(string name, NamedElement element)
		{
			NamedElement old = FindByName(name);
			if (old != null)
				List[List.IndexOf(old)] = element;
			else
				List.Add(element);
		}

		/// <summary>
		/// The name given to the first unnamed element.
		/// </summary>
		internal virtual string GetDefaultElementName(NamedElement el)
		{
			return el.GetType().Name + "1";
		}

		/// <summary>
		/// The format of the names that follow, {0} being a number from 1 up.
		/// </summary>
		internal virtual string GetElementNameFormat(NamedElement el)
		{
			return el.GetType().Name + "{0}";
		}

		/// <summary>
		/// The name of the owner's property that holds this collection, e.g. "CircularGauges".
		/// </summary>
		internal string GetCollectionName()
		{
			if (parent != null)
			{
				foreach (System.Reflection.PropertyInfo p in parent.GetType().GetProperties())
				{
					if (p.GetIndexParameters().Length == 0 && typeof(NamedCollection).IsAssignableFrom(p.PropertyType) && p.GetValue(parent, null) == this)
						return p.Name;
				}
			}
			return GetType().Name;
		}

		/// <summary>
		/// The default name if it is free, else the first free name of the name format.
		/// </summary>
		internal string GenerateUniqueName(NamedElement el)
		{
			string name = GetDefaultElementName(el);
			for (int i = 1; FindByName(name) != null; i++)
			{
				name = string.Format(GetElementNameFormat(el), i);
			}
			return name;
		}

		protected override void OnValidate(object value)
		{
			base.OnValidate(value);
			if (!elementType.IsInstanceOfType(value))
			{
				throw new ArgumentException(string.Format("Only {0} objects can be added to {1}.", elementType.Name, GetType().Name));
			}
		}

		protected override void OnInsert(int index, object value)
		{
			base.OnInsert(index, value);
			NamedElement element = (NamedElement)value;
			if (element.Name.Length == 0)
			{
				element.Name = GenerateUniqueName(element);
			}
		}

		protected override void OnInsertComplete(int index, object value)
		{
			base.OnInsertComplete(index, value);
			NamedElement element = (NamedElement)value;
			element.Collection = this;
			element.Invalidate();
		}

		protected override void OnSetComplete(int index, object oldValue, object newValue)
		{
			base.OnSetComplete(index, oldValue, newValue);
			((NamedElement)oldValue).Collection = null;
			((NamedElement)newValue).Collection = this;
			((NamedElement)newValue).Invalidate();
		}

		protected override void OnRemoveComplete(int index, object value)
		{
			base.OnRemoveComplete(index, value);
			((NamedElement)value).Collection = null;
			if (parent != null)
				parent.Invalidate();
		}

		protected override void OnClear()
		{
			foreach (NamedElement element in List)
			{
				element.Collection = null;
			}
			base.OnClear();
		}

		protected override void OnClearComplete()
		{
			base.OnClearComplete();
			if (parent != null)
				parent.Invalidate();
		}
	}
}
