using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;

namespace Dundas.Gauges.Wizard
{
	#region HitTestResult Class

	/// <summary>
	/// Encapsulates information about single gauge hit-testing.
	/// </summary>
	public class HitTestResult
	{
        #region Fields

        // Point representing hit-testing point in Relative Logical Coordinates 
		private PointF			m_hitTestPoint = PointF.Empty;

		// Selectiom element result
		private object			m_selectedObject = null;

        // Reference to selected region
        private HotRegion       m_hotRegion;

        #endregion

		#region Constructors

		/// <summary>
		/// The constructor of the class
		/// </summary>
		internal HitTestResult(HotRegion region, PointF hitTestPoint)
		{
            // The region is kept even when null so ScaleValue can read its pin point; a null
            // region leaves Object null and Success false.
            m_hotRegion = region;
            if(region != null)
                m_selectedObject = region.SelectedObject;
			m_hitTestPoint = hitTestPoint;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Returns the object found at the hit testing point
		/// Return null if nothing is found.
		/// </summary>
		public object	Object
		{
			get{return m_selectedObject;}
		}

		/// <summary>
		/// True if HitTest was successful.
		/// </summary>
		public bool	Success
		{
			// Success depends only on the selected object, so a region whose SelectedObject is
			// null still counts as a miss.
			get{return ( m_selectedObject != null );}
		}

		/// <summary>
		/// Name of the object found at the hit testing point
		/// </summary> 
		public string	Name
		{
			get
			{
				// Named elements report their Name; any other object falls back to ToString, which
				// throws when nothing was hit.
				if(m_selectedObject is NamedElement)
					return ((NamedElement)m_selectedObject).Name;
				return m_selectedObject.ToString();
			}
		}

		/// <summary>
		/// Scale value found at the hit testing point
		/// </summary>
		public double ScaleValue
		{
			get{
				// Only scales yield a value, computed from the region's pin point and the stored
				// hit point; every other element gives 0.
				if(m_selectedObject is ScaleBase)
                    return ((ScaleBase)m_selectedObject).GetValue( m_hotRegion.PinPoint, m_hitTestPoint);
				return 0;
			}
		}

		#endregion

        /// <summary>
        /// Returns region which is checked when hit test is performed
        /// </summary>
        internal HotRegion HotRegion
        {
            get { return m_hotRegion; }
        }
	}
	#endregion // HitTestResult Class
}
