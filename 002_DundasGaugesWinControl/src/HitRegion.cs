namespace Dundas.Gauges.WinControl
{
	using System;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	

	/// <summary>
	/// Internal class to track hit testing regions.
	/// </summary>
	internal class HitRegion : IDisposable
	{
        /// <summary>
        /// GraphicsPath backing field.
        /// </summary>
        private GraphicsPath[] paths = null;
        /// <summary>
        /// Rectangle backing field.
        /// </summary>
        private RectangleF bounds = RectangleF.Empty;
        /// <summary>
        /// Object for the object hit.
        /// </summary>
        private object owner = null;
        /// <summary>
        /// Point on the graphics path for better scale value calculation.
        /// </summary>
        private PointF location = PointF.Empty;
        /// <summary>
        /// Relative transform matrix.
        /// </summary>
        private Matrix relativeTransform = new Matrix();
        /// <summary>
        /// Absolute transform matrix.
        /// </summary>
        private Matrix absoluteTransform = new Matrix();
        /// <summary>
        /// Temporary store for transformed points.
        /// </summary>
        private PointF[] cornerPoints = new PointF[4];
        /// <summary>
        /// Temporary store for transformed points.
        /// </summary>
        private PointF[] pointBuffer = new PointF[1];
        /// <summary>
        /// Disposed flag.
        /// </summary>
        protected bool IsDisposed = false;

        /// <summary>
        /// Constructor.
        /// </summary>
		internal HitRegion()
		{
		}
        /// <summary>
        /// Graphics paths of the region.
        /// </summary>
		internal GraphicsPath[] Paths 
        {
            get 
            {
                return paths;
            }
            set 
            {
                paths = value;
            }
        }

        /// <summary>
        /// Bounds of the region.
        /// </summary>
        internal RectangleF Bounds
        {
            get 
            {
                // Bounds are computed lazily, once, while no explicit value has been set; an empty
                // paths array leaves them empty.
                if (bounds == RectangleF.Empty && paths.Length > 0)
                {
                    // The paths are united, so the bounds cover the area of every path.
                    RectangleF result = paths[0].GetBounds();
                    for (int i = 1; i < paths.Length; i++)
                        result = RectangleF.Union(result, paths[i].GetBounds());
                    // The computed rectangle is cached, so later changes to the paths are not
                    // reflected unless Bounds is reset to empty.
                    bounds = result;
                }
                return bounds;
            }
            set 
            {
                bounds = value;
            }
        }

        /// <summary>
        /// The object that owns the region.
        /// </summary>
        internal object Owner
        {
            get 
            {
                return owner;
            }
            set 
            {
                owner = value;
            }
        }
        /// <summary>
        /// Scale origin point of the region.
        /// </summary>
        internal PointF Location
        {
            get 
            {
                return location;
            }
            set 
            {
                location = value;
            }
        }

        /// <summary>
        /// Absolute transform matrix.
        /// </summary>
        internal Matrix AbsoluteTransform
        {
            get
            {
                return this.absoluteTransform;
            }
        }

        /// <summary>
        /// Relative transform matrix.
        /// </summary>
        internal Matrix RelativeTransform
        {
            get
            {
                return this.relativeTransform;
            }
        }

		/// <summary>
		/// Calculates absolute and relative transform matrices.
		/// </summary>
		/// <param name="graphics">GaugeGraphics object.</param>
		internal void UpdateTransforms(GaugeGraphics graphics)
		{
			//absoluteTransform matrix
			this.absoluteTransform.Reset();
			// The unit rectangle gives the scale factor per relative unit, e.g. a 200x100 client
			// maps (1,1) to (200,100).
			RectangleF rect = new RectangleF(0, 0, 1, 1);
			RectangleF clipRect = graphics.GetAbsoluteRectangle(rect);
			// The translation is added before the scale, so the graphics offset is applied in
			// absolute units and is not multiplied by the scale factor.
			this.absoluteTransform.Translate(graphics.Transform.OffsetX, graphics.Transform.OffsetY);
			this.absoluteTransform.Scale(clipRect.Size.Width, clipRect.Size.Height);
			
			//Relative matrix
			clipRect = graphics.GetRelativeRectangle(rect);
			this.relativeTransform.Reset();
			this.relativeTransform.Scale(clipRect.Size.Width, clipRect.Size.Height);
			this.relativeTransform.Translate(-graphics.Transform.OffsetX, -graphics.Transform.OffsetY);
		}

		/// <summary>
		/// Makes a transform from relative to absolute coordinates.  
		/// </summary>
		/// <param name="point">A value to transform (relative coordinate system).</param>
		/// <returns></returns>
		internal RectangleF ToAbsoluteRectangle(RectangleF point)
		{			
			// Location and size are converted separately, so the size is scaled without the offset
			// being added twice.
			RectangleF array = new RectangleF(this.ToAbsolutePoint(point.Location), this.ToAbsoluteSize(point.Size));			
			return array;
		}

		/// <summary>
		/// Makes a transform from absolute to relative coordinates.
		/// </summary>
		/// <param name="point">A value to transform (absolute coordinate system).</param>
		/// <returns></returns>
		internal RectangleF ToRelativeRectangle(RectangleF point)
		{			
            RectangleF array = new RectangleF(this.ToRelativePoint(point.Location), this.ToRelativeSize(point.Size));			
            return array;
		}

        /// <summary>
        /// Makes a transform from relative to absolute coordinates.  
        /// </summary>
        /// <param name="point">A value to transform (relative coordinate system).</param>
        /// <returns></returns>
        internal PointF ToAbsolutePoint(PointF point)
        {
            // A shared one-element buffer is reused for every conversion, so this method is not
            // safe for concurrent calls.
            pointBuffer[0] = point;
            absoluteTransform.TransformPoints(pointBuffer);
            return pointBuffer[0];
        }

        /// <summary>
        /// Makes a transform from absolute to relative coordinates.
        /// </summary>
        /// <param name="point">A value to transform (absolute coordinate system).</param>
        /// <returns></returns>
        internal PointF ToRelativePoint(PointF point)
        {
            pointBuffer[0] = point;
            relativeTransform.TransformPoints(pointBuffer);
            return pointBuffer[0];
        }

        /// <summary>
        /// Makes a transform from relative to absolute coordinates.  
        /// </summary>
        /// <param name="size">Size to transform (relative coordinate system).</param>
        /// <returns></returns>
        public SizeF ToAbsoluteSize(SizeF size)
        {
            // The size goes through the vector transform, so the translation part of the matrix is
            // not added to it.
            pointBuffer[0] = size.ToPointF();
            absoluteTransform.TransformVectors(pointBuffer);
            return new SizeF(pointBuffer[0]);
        }

        /// <summary>
        /// Makes a transform from absolute to relative coordinates.
        /// </summary>
        /// <param name="size">Size to transform (absolute coordinate system).</param>
        /// <returns></returns>
        internal SizeF ToRelativeSize(SizeF size)
        {
            pointBuffer[0] = size.ToPointF();
            relativeTransform.TransformVectors(pointBuffer);
            return new SizeF(pointBuffer[0]);
        }
        #region IDisposable Members
        /// <summary>
        /// IDisposable implementation.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Finalization is suppressed because there is no finalizer work left once paths are
            // released.
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// IDisposable dispose functin.
        /// </summary>
        /// <param name="disposing">Dispose flag.</param>
        protected virtual void Dispose(bool disposing)
        {
            // Check to see if Dispose has already been called.
            if(!IsDisposed)
            {
                // If disposing equals true, dispose all managed 
                // and unmanaged resources.
                if(disposing)
                {
                    // Dispose managed resources.
                    if (paths != null)
                    {
                        // The region owns its paths; disposing it disposes every path it was
                        // given.
                        foreach (GraphicsPath p in paths)
                        {
                            if (p != null)
                                p.Dispose();
                        }
                        // Paths is nulled so a second Dispose or later use does not touch disposed
                        // paths.
                        paths = null;
                    }
                    
                }
                
                // Note disposing has been done.
                IsDisposed = true;
            }
        }
        #endregion
	}
}
