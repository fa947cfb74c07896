using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Dundas.Gauges.Wizard
{
    /// <summary>
    /// Class encapsulates information about regions were HitTest can be performed
    /// </summary>
    internal class HotRegion : IDisposable
    {
        #region Fields

        // Pathes list for hit-testing
        private GraphicsPath[] m_Pathes = null;
        // Bounds of hit region
        RectangleF m_Bounds = RectangleF.Empty;
        // Selected object
        object m_SelectedObject = null;
        // Pin point of any gauge
        PointF m_PinPoint = PointF.Empty;

        /// <summary>
        /// Despite the names, InverseMatrix maps relative to absolute and Matrix maps absolute to
        /// relative; both start as identity until SetMatrix runs.
        /// </summary>
        private Matrix m_InverseMatrix = new Matrix();
        private Matrix m_Matrix = new Matrix();

        /// <summary>
        /// One-element buffer reused by every point conversion to avoid allocating an array per
        /// call, so conversions on one region must not run concurrently.
        /// </summary>
        private PointF[] m_transform = new PointF[4];
        private PointF[] m_hitTestPoints = new PointF[1];

        /// <summary>
        /// True if object was disposed
        /// </summary>
        protected bool disposed = false;
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor of hot region - should not be called by user
        /// </summary>
        internal HotRegion()
        {
        }
        #endregion

        #region Interface

        /// <summary>
        /// Pathes of area which should be considered as hot region 
        /// </summary>
        internal GraphicsPath[] Pathes
        {
            get
            {
                return m_Pathes;
            }
            set
            {
                m_Pathes = value;
            }
        }

        /// <summary>
        /// Bounds of hot region - if bounds are not set then compite them basing on Paths 
        /// </summary>
        internal RectangleF Bounds
        {
            get
            {
                // Bounds are computed lazily once, as the union of all path bounds, and
                // cached; an explicitly set empty rectangle triggers recomputation. Pathes must be
                // non-null here or this throws.
                if (m_Bounds == RectangleF.Empty && m_Pathes.Length > 0)
                {
                    RectangleF r = m_Pathes[0].GetBounds();
                    // Each path widens the rectangle, so for paths bounded by 0,0,10,10 and
                    // 5,5,10,10 the result is 0,0,15,15.
                    for (int i = 1; i < m_Pathes.Length; i++)
                        r = RectangleF.Union(r, m_Pathes[i].GetBounds());
                    m_Bounds = r;
                }
                return m_Bounds;
            }
            set
            {
                m_Bounds = value;
            }
        }

        /// <summary>
        /// Object related to hot regino 
        /// </summary>
        internal object SelectedObject
        {
            get
            {
                return m_SelectedObject;
            }
            set
            {
                m_SelectedObject = value;
            }
        }

        /// <summary>
        /// Pin points of gauge (most conmmonly center od dials) 
        /// </summary>
        internal PointF PinPoint
        {
            get
            {
                return m_PinPoint;
            }
            set
            {
                m_PinPoint = value;
            }
        }

        /// <summary>
        /// Inverse matrix used to transform coords to relative coord system
        /// </summary>
        internal Matrix InverseMatrix
        {
            get
            {
                return m_InverseMatrix;
            }
        }

        /// <summary>
        /// Direct matrix used to transform coords to absolute coord system
        /// </summary>
        internal Matrix Matrix
        {
            get
            {
                return m_Matrix;
            }
        }

        /// <summary>
        /// Transform given graphics object to create matrix which will be able to
        /// transform relative coords to absolute in GauageGraphics and viceversa
        /// </summary>
        internal void SetMatrix(GaugeGraphics graph)
        {
            // The relative-to-absolute matrix is built translate then scale, so a relative point
            // is scaled by the absolute size of the unit rectangle before the graphics offset is
            // applied.
            m_InverseMatrix.Reset();
            RectangleF absRect;
            // The unit rectangle makes the absolute size equal to the scale factors, e.g. a 1x1
            // relative rectangle mapping to 200x100 gives scale 200, 100.
            RectangleF relRect = new RectangleF(0f, 0f, 1f, 1f);
            absRect = graph.GetAbsoluteRectangle(relRect);
            m_InverseMatrix.Translate(graph.Transform.OffsetX, graph.Transform.OffsetY);
            m_InverseMatrix.Scale(absRect.Size.Width, absRect.Size.Height);
            // Converting the same unit rectangle back to relative gives the reverse factors; the
            // matrix undoes the offset first and then scales, mirroring the order above.
            relRect = graph.GetRelativeRectangle(relRect);
            m_Matrix.Reset();
            m_Matrix.Scale(relRect.Size.Width, relRect.Size.Height);
            m_Matrix.Translate(-graph.Transform.OffsetX, -graph.Transform.OffsetY);
        }


        /// <summary>
        /// Transform rect from Relative Logical Coords to Absolute Coords 
        /// </summary>
        internal RectangleF GetAbsRectangle(RectangleF rect)
        {
            return new RectangleF(this.GetAbsPoint(rect.Location), this.GetAbsSize(rect.Size)); 
        }

        /// <summary>
        /// Transform rect from Absolute Coords to Relative Logical Coords
        /// </summary>
        internal RectangleF GetRelRectangle(RectangleF rect)
        {
            return new RectangleF(this.GetRelPoint(rect.Location), this.GetRelSize(rect.Size));
        }

        /// <summary>
        /// Transform point from Relative Logical Coords to Absolute Coords
        /// </summary>
        internal PointF GetAbsPoint(PointF point)
        {
            // GDI+ transforms points in place, so the result is read back from the buffer.
            m_hitTestPoints[0] = point;
            m_InverseMatrix.TransformPoints(m_hitTestPoints);
            return m_hitTestPoints[0];
        }

        /// <summary>
        /// Transform point from Absolute Coords to Relative Logical Coords
        /// </summary>
        internal PointF GetRelPoint(PointF point)
        {
            m_hitTestPoints[0] = point;
            m_Matrix.TransformPoints(m_hitTestPoints);
            return m_hitTestPoints[0];
        }

        /// <summary>
        /// Transform size from Relative Logical Coords to Absolute Coords
        /// </summary>
        public SizeF GetAbsSize(SizeF relSize)
        {
            // A size is converted as a vector, so only the scaling applies and the matrix offset
            // is not added.
            m_hitTestPoints[0] = relSize.ToPointF();
            m_InverseMatrix.TransformVectors(m_hitTestPoints);
            return new SizeF(m_hitTestPoints[0]);
        }

        /// <summary>
        /// Transform size from Absolute Coords to Relative Logical Coords
        /// </summary>
        internal SizeF GetRelSize(SizeF size)
        {
            m_hitTestPoints[0] = size.ToPointF();
            m_Matrix.TransformVectors(m_hitTestPoints);
            return new SizeF(m_hitTestPoints[0]);
        }

        #endregion

        #region IDisposable Members

        /// <summary>
		/// Public implementation of Dispose pattern callable by consumers.
		/// </summary>
		public void Dispose() 
		{
			Dispose(true);				// Do clean up - free memory
			GC.SuppressFinalize(this);	// Take this object off the finalization queue 
										// and prevent finalization code for this object
										// from executing a second time.
		}


        /// <summary>
        /// Protected implementation of Dispose pattern
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // Only the paths are released; the two matrices stay alive, and a second call does
            // nothing.
            if(!disposed)
            {
                // Y - managed disposing, N - unmanaged cleaning
                if(disposing)
                {
                    // Realease managed objects                    
                    if (m_Pathes!=null)
                    {
                        foreach (GraphicsPath gp in m_Pathes)
                            if(gp != null) gp.Dispose(); 
                        m_Pathes = null;                        
                    }
                }
            }
            disposed = true;
        }
     
        #endregion
    }
}
