using System.Drawing;
using System.Drawing.Drawing2D;

namespace Dundas.Gauges.Wizard
{
	/// <summary>
	/// Holds the paths and brushes used to draw a knob style.
	/// </summary>
	internal class KnobStyleAttrib
	{
		// Graphics path objects list
		public GraphicsPath[]	paths;

		// Brushes object list
		public Brush[]			brushes;

        /// <summary>
        /// Class constructor.
        /// </summary>
		public KnobStyleAttrib()
		{
			paths = null;
			brushes = null;
		}

        /// <summary>
        /// Dispose paths and brushes
        /// </summary>
		public void Dispose()
		{
			// Each array is released once and then nulled, so calling Dispose again is harmless;
			// null entries inside the arrays are skipped.
			if( paths != null)
			{
				foreach(GraphicsPath p in paths)
					if(p != null) p.Dispose();
				paths = null;
			}
			if( brushes != null)
			{
				foreach(Brush b in brushes)
					if(b != null) b.Dispose();
				brushes = null;
			}
		}
	}
}
