using System;
using System.Collections;
using System.ComponentModel;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.ComponentModel.Design;
using System.Drawing;

using Dundas.Gauges.WinControl;

namespace Dundas.Gauges.Wizard
{
	internal partial class CommonElements
	{
        #region Private Fields

		private GaugeGraphics _Graphics;
		internal IServiceContainer _Container;
        internal bool EnableResizing;
        internal bool EnableZoomFactorChange;
		internal ObjectLinker _Linker;
		private int _Width;
		private int _Height;
        private GaugeCore _Theme;

        #endregion // Private Fields

        #region Internal Properties

        internal System.Drawing.Size Size
		{
			// A new Size is built from the current width and height on every read.
			get{return new System.Drawing.Size(_Width,_Height);}
		}

        internal bool ResizingEnabled
        {
            get{return EnableResizing;}
        }

        internal bool ZoomFactorChangeEnabled
        {
            get { return EnableZoomFactorChange; }
        }

        internal ImageLoader ImageLoader
        {
            get { return (ImageLoader)_Container.GetService(typeof(ImageLoader)); }
        }

        internal GaugeContainer Container
		{
			get{return Theme.Container;}
		}

		internal GaugeCore Theme
		{
			get
			{
				// The result is cached only once the service returns non-null. Until then each
				// read asks the container again.
				if(_Theme == null)
					_Theme = (GaugeCore)_Container.GetService(typeof(GaugeCore));
				return _Theme;
			}
		}

		internal GaugeGraphics Graphics
		{
			get
			{
				if(_Graphics != null)
					return _Graphics;
				// Reading before assignment throws. OnPaint and OnAfterPaint read the field
				// directly, so they pass whatever is stored, including null.
				throw new ApplicationException(Utils.Res("EXC_GRAPHICS_OBJECT"));
			}
			set{_Graphics = value;}
		}

		internal ObjectLinker Linker{get{return _Linker;}}

		internal int Width
		{
			get{return _Width;}
			set{_Width = value;}
		}

		internal int Height
		{
			get{return _Height;}
			set{_Height = value;}
		}

		#endregion // Internal Properties

		#region Constructor

		internal CommonElements(IServiceContainer container)
		{
			_Graphics = null;
			_Container = null;
            EnableResizing = true;
            EnableZoomFactorChange = false;
            _Linker = null;
			_Width = 0;
			_Height = 0;
			_Theme = null;

			// _Container must be set before Theme is read, because Theme fetches itself from the
			// container.
			_Container = container;
			_Linker = new ObjectLinker(Theme);
			// The linker's parent is the theme, so Common is set directly here rather than
			// resolved through the parent chain.
			_Linker.Common = this;
		}

        #endregion // Constructor

        /// <summary>
        /// True while the container is edited in a designer.
        /// </summary>
        internal bool IsDesignMode()
        {
            return Container != null && Container.InDesignMode();
        }

        /// <summary>
        /// True when new indicators are placed and parented for the user, which the designer
        /// does; at run time an indicator stays where it is put.
        /// </summary>
        internal bool IndicatorIsEmbedded
        {
            get { return IsDesignMode(); }
        }

        internal void OnPaint(object element)
        {
            Theme.OnPaint(element,new GaugePaintEventArgs(Container,_Graphics));
        }

        internal void OnAfterPaint(object element)
        {
            Theme.OnAfterPaint(element,new GaugePaintEventArgs(Container,_Graphics));
        }

        internal static double ParseDouble(string text)
        {
            double result=0;
            
            // try to parse string using invariant culture (English )
            try
            {
                // Invariant culture is tried first, so text such as "2.5" parses as 2.5 under any
                // current culture. If both attempts fail, the current-culture exception reaches
                // the caller, and that includes null text.
                result = double.Parse(text,CultureInfo.InvariantCulture);
            }
            catch
            {
                // if it failed - try to parse string using current culture info 
                result = double.Parse(text,CultureInfo.CurrentCulture);
            }

            return result;
        }

        internal static float ParseFloat(string text)
        {
            float result = 0;

            // try to parse string using invariant culture (English )
            try
            {
                // Same order as ParseDouble: invariant culture first, then current culture, with
                // the second failure propagated.
                result = float.Parse(text, CultureInfo.InvariantCulture);
            }
            catch
            {
                // if it failed - try to parse string using current culture info 
                result = float.Parse(text, CultureInfo.CurrentCulture);
            }

            return result;
        }
    }

	
    /// <summary>
    /// Generic gauge object class.
    /// </summary>
	public class GaugeObject : IDisposable
	{
        #region Private Fields

        internal bool bInit = true;
        private object _Parent = null;
        private CommonElements _Common = null;
        /// <summary>
        /// Gets a value indicating whether this component has been disposed.
        /// </summary>
        protected bool disposed = false;


        #endregion // Private Fields

        #region Internal Functions

        internal GaugeObject(object parent)
		{
			_Parent = parent;
        }

        internal virtual object Parent
        {
            get { return _Parent; }
            set{ _Parent = value;}
        }

        internal virtual CommonElements Common
        {
            get
            {
                // Once resolved, the value is cached. A parent of none of the listed types leaves
                // it null, and it is resolved again on the next read.
                if(_Common!=null)
                    return _Common;

                object tempParent = Parent;
                if(tempParent is GaugeObject)
                    _Common = ((GaugeObject)tempParent).Common;
                else if(tempParent is NamedElement)
                    _Common = ((NamedElement)tempParent).Common;
                else if(tempParent is NamedCollection)
                    _Common = ((NamedCollection)tempParent).Common;
                else if(tempParent is GaugeCore)
                    _Common = ((GaugeCore)tempParent).Common;

                return _Common;
            }
            set{_Common = value;}
        }

        internal virtual void Invalidate()
        {
            if(Common!=null)
                Common.Container.Invalidate();
        }

        internal virtual void Refresh()
        {
            if(Common!=null)
                Common.Container.Refresh();
        }

        internal virtual void BeginInit()
        {
            // bInit is false only between BeginInit and EndInit.
            bInit = false;
        }

        internal virtual void EndInit()
        {
            bInit = true;
        }

        internal virtual void ReconnectData(bool exact)
        {
        }

        internal virtual void Notify(MessageType msg, NamedElement element, object param)
        {
        }

        #endregion // Internal Functions

        #region Dispose

        /// <summary>
        /// Releases resources used by this component.
        /// </summary>
        public void Dispose()
        {
            // Call the Dispose method with disposing = true.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases resources used by this component.
        /// </summary>
        /// <param name="disposing">if true, the object is only being disposed, no memory is being release</param>
        protected virtual void Dispose(bool disposing)
        {
            // Check to see if Dispose has already been called.
            if(!disposed)
            {
                if(disposing)
                {
                    OnDispose();
                }
            }
            // This is set even when disposing is false. OnDispose therefore runs at most once, and
            // never if the first call passed false.
            disposed = true;
        }

        /// <summary>
        /// When overridden in a derived class, releases resources used by this component.
        /// </summary>
        protected virtual void OnDispose()
        {
        }

        #endregion // Dispose
    }

	internal class ObjectLinker : GaugeObject
	{
        private bool _IsDirty = true;
        private Hashtable _Hash = new Hashtable();

        internal ObjectLinker(object parent) : base(parent)
        {
        }

        /// <summary>
        /// The table is rebuilt lazily on the first lookup after Invalidate, so renames and
        /// additions cost nothing until a name is resolved.
        /// </summary>
        private Hashtable Hash
        {
            get
            {
                if(_IsDirty)
                {
                    _Hash = RebuildHash();
                    _IsDirty = false;
                }
                return _Hash;
            }
        }

        /// <summary>
        /// This overrides the base behaviour. It only marks the name table stale and does not
        /// repaint the container.
        /// </summary>
        internal override void Invalidate()
        {
            _IsDirty = true;
        }

        private Hashtable RebuildHash()
        {
            Hashtable hash = new Hashtable();
            if(Common!=null)
            {
                foreach(NamedCollection coll in Common.Theme.GetCollections())
                {
                    foreach(NamedElement e in coll)
                    {
                        // A second element with the same short name removes the entry, so an
                        // ambiguous short name finds nothing and only the qualified key reaches
                        // either element.
                        if(!hash.ContainsKey(e.Name))
                            hash.Add(e.Name,e);
                        else
                            hash.Remove(e.Name);

                        // The qualified "Collection.Name" key is always added. Hashtable.Add
                        // throws if two elements in one collection share a name.
                        hash.Add(
                            string.Format(
                            "{0}.{1}",
                            e.Collection.GetCollectionName(),
                            e.Name),e);
                   }
                }
            }
            return hash;
        }

        internal ArrayList BuildObjectList(object excluded)
        {
            ArrayList list = new ArrayList();
            if(Common!=null)
            {
                foreach(NamedCollection coll in Common.Theme.GetCollections())
                {
                    foreach(NamedElement e in coll)
                    {
                        // The excluded object is compared by reference. Only qualified names are
                        // listed.
                        if(e!=excluded)
                            list.Add(string.Format(
                                "{0}.{1}",
                                e.Collection.GetCollectionName(),
                                e.Name));
                    }
                }
            }

            return list;
        }

        internal NamedElement GetObject(string name)
        {
            // An empty name returns null without forcing a rebuild of the table.
            if(name!=string.Empty && Hash.ContainsKey(name))
                return (NamedElement)Hash[name];
            return null;
        }

        /// <summary>
        /// Walks the parent chain by name. Reaching origParent means a cycle. An empty name or
        /// "(None)" ends the chain as valid. An unknown name or an element that is not IRenderable
        /// also fails. Each failure returns false, or throws when raiseException is set.
        /// </summary>
        internal bool ValidateParentLink(IRenderable el, object origParent, bool raiseException)
        {
            string parentName = el.GetParentRenderableName();
            if(parentName != string.Empty && parentName != "(None)")
            {
                NamedElement obj = GetObject(parentName);
                if(obj != null)
                {
                    if(obj == origParent)
                    {
                        if(raiseException)
                            throw new ApplicationException(Utils.Res("EXC_REFERENCE_DEPENDANCY"));
                        return false;
                    }
                    if(!(obj is IRenderable))
                    {
                        if(raiseException)
                            throw new ApplicationException(Utils.Res("EXC_INVALID_TYPE", parentName));
                        return false;
                    }

                    return ValidateParentLink((IRenderable)obj, origParent, raiseException);
                }
                else
                {
                    if(raiseException)
                        throw new ApplicationException(Utils.Res("EXC_UNKNOWN_RENDERABLE", parentName));
                    return false;
                }
            }

            return true;
        }
    }
}
