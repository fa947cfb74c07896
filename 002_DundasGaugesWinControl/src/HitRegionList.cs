using Dundas.Gauges.Wizard;
namespace Dundas.Gauges.WinControl
{
	using System;
	using System.Collections;
    using System.Drawing;
    using System.Drawing.Drawing2D;
	
	/// <summary>
	/// Internal class for storing hit testing regions for a gauge.
	/// </summary>
    internal class HitRegionList : GaugeObject
    {
        /// <summary>
        /// Region list member, for storing gauge hit testing regions.
        /// </summary>
        private ArrayList regions = new ArrayList();

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="parent">The parent GaugeObject</param>
		public HitRegionList(object parent):base(parent)
		{
		}

        /// <summary>
        /// The hit region collection.
        /// </summary>
        internal ArrayList Regions
        {
            get { return regions; }
        }

        /// <summary>
        /// The object creating the region.
        /// </summary>
        /// <param name="obj">The object that was hit.</param>
        /// <returns>Index</returns>
        internal int IndexOfOwner(object obj)
        {
            //go through the list of regions to find the object.
            for (int i = 0; i < regions.Count; i++)
            {
                // Owners are compared by reference, so each owner object keeps at most one region.
                if (((HitRegion)regions[i]).Owner == obj)
                    return i;
            }
            return -1;
        }
		
        /// <summary>
        /// Method for adding a region to the hit collection.
        /// </summary>
        /// <param name="obj">The object owning the region</param>
        /// <param name="paths">The paths of the region</param>
        public void AddRegion(object obj, params GraphicsPath[] paths)
        {
            AddRegion(obj, PointF.Empty, paths);
        }

        /// <summary>
        /// Method for adding a region to the hit collection.
        /// </summary>
        /// <param name="obj">The object owning the region</param>
        /// <param name="scaleOrigin">The scale origin point</param>
        /// <param name="paths">The paths of the region</param>
        public void AddRegion(object obj, PointF scaleOrigin, params GraphicsPath[] paths)
        {
            //try to find the region
            HitRegion hit;
            //the index of the region
            int index = IndexOfOwner(obj);
            //if the region was not found, then create a new one
            if (index == -1)
            {
                hit = new HitRegion();
                // A new region is appended at the end, which makes it the topmost one for
                // RegionAt.
                index = regions.Add(hit);
            }
            else
                hit = (HitRegion)regions[index];
            hit.Owner = obj;
            // The paths are moved into device space with the current graphics transform before
            // they are stored.
            Matrix m = Common.Graphics.Transform;
            if (m != null)
            {
                for (int i = 0; i < paths.Length; i++)
                {
                    if (paths[i] != null)
                    {
                        try
                        {
                            // The caller's path objects are transformed in place and then kept, so
                            // the region owns them afterwards.
                            paths[i].Transform(m);
                        }
                        catch
                        {
                            // If a transform fails, the method returns early; the region keeps its
                            // owner but not the new paths or transforms.
                            return;
                        }
                    }
                }
            }
            else
            {
                // When the graphics transform is null, an identity transform is installed so the
                // later transform calculations have a matrix to read.
                Common.Graphics.Transform = m = new Matrix();
            }
            hit.Paths = paths;
            //translate scaleOrigin
            if (!scaleOrigin.IsEmpty)
            {
                // The same offset is applied to the origin as to the paths; an empty origin is
                // left unchanged as a marker for no scale origin.
                scaleOrigin.X += m.OffsetX;
                scaleOrigin.Y += m.OffsetY;
            }
            hit.Location = scaleOrigin;
            hit.UpdateTransforms(Common.Graphics);
        }
        /// <summary>
        /// Finds the topmost region that contains the point.
        /// </summary>
        /// <param name="x">The x position of a point</param>
        /// <param name="y">The y position of a point</param>
        /// <returns>A HitRegion or null</returns>
        internal HitRegion RegionAt(int x, int y)
        {
            // regions are searched from top to bottom
            for (int i = regions.Count-1; i >= 0; i--)
            {
                // The paths are read without a null check, so every stored region must have a
                // non-null paths array.
                foreach (GraphicsPath p in ((HitRegion)regions[i]).Paths)
                {                    
                    // The point is tested as floats against the paths in device coordinates.
                    if ((p != null) && (p.IsVisible((float)x, (float)y)))
                        return (HitRegion)regions[i];
                }
            }
            return null;
        }

     /// <summary>
     /// clear the collection
     /// </summary>
        internal void ClearRegions()
        {
            // Each region disposes its paths before the list is emptied.
            foreach (HitRegion hit in regions)
            {
                hit.Dispose();
            }

            regions.Clear();



        }
    }
}
