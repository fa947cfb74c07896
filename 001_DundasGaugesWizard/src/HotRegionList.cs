using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Dundas.Gauges.Wizard
{
    /// <summary>
    /// Class encapsulates list of HotRegions and provides methods to add/remove/find HotRegions 
    /// </summary>
    internal class HotRegionList : GaugeObject
    {
        #region Fields

        // List of registered hot region
        ArrayList m_Regions = new ArrayList();

        #endregion

        #region Constructors

        /// <summary>
        /// Class constructor.
        /// </summary>
        /// <param name="parent">Parent object</param>
        public HotRegionList(object parent) : base(parent)
        {
        }
    
        #endregion

        #region Properties

        /// <summary>
        /// List of registered regions
        /// </summary>
        internal ArrayList Regions
        {
            get
            {
                return m_Regions;
            }            
        }

        /// <summary>
        /// Return index of region of selected object
        /// </summary>
        internal int IndexOf(object o)
        {
            // Compare objects by reference
            for (int i=0; i<m_Regions.Count; i++)
               if(((HotRegion)m_Regions[i]).SelectedObject == o)
                    return i;
            return -1;
        }

        #endregion

        #region Interface

        /// <summary>
        /// Method adds new region to list
        /// </summary>
        public void SetHotRegion(object selectedObject, params GraphicsPath[] paths)
        {
            SetHotRegion(selectedObject, PointF.Empty, paths);
        }

        /// <summary>
        /// Method adds new region to list - take into account new position of pin point
        /// </summary>
        public void SetHotRegion(object selectedObject, PointF pinPoint, params GraphicsPath[] paths)
        {
            HotRegion hrNew;

            // Regions are keyed by the selected object's reference, so drawing the same element
            // again replaces its paths and keeps its place in the list.
            int idx = IndexOf(selectedObject);
            if (idx == -1)
            {
                hrNew = new HotRegion();
                idx = m_Regions.Add(hrNew);
            }
            else
                hrNew = (HotRegion)m_Regions[idx];

            hrNew.SelectedObject = selectedObject;
            // Transform of Graphic is changed to be in relative coordinates - so transform passed paths to be concurrent
            Matrix m = Common.Graphics.Transform;
            if (m != null)
            {
                for (int i = 0; i < paths.Length; i++)
                    if (paths[i] != null)
                    {
                        try
                        {
                            paths[i].Transform(m);
                        }
                        catch
                        {
                            // A failed transform aborts leaving the region already added with its
                            // new object but old paths and matrix.
                            return;
                        }
                    }
            }
            else
                Common.Graphics.Transform = m = new Matrix();
            hrNew.Pathes = paths;
            // Calculate pin point taking into account offset
            if (!pinPoint.IsEmpty)
            {
                // The pin point is shifted by the graphics offset so it lies in the same space as
                // the transformed paths; an empty pin point is left as is.
                pinPoint.X += m.OffsetX;
                pinPoint.Y += m.OffsetY;
            }
            hrNew.PinPoint = pinPoint;
            hrNew.SetMatrix(Common.Graphics);
        }

        /// <summary>
        /// Method return hot region at given position
        /// </summary>
        internal HotRegion GetRegion(int x, int y)
        {
            // Regions are searched from last added to first, so elements drawn later, which appear
            // on top, win the hit.
            for (int j = m_Regions.Count - 1; j >= 0; j--)
            {
                foreach (GraphicsPath gp in ((HotRegion)m_Regions[j]).Pathes)
                    if (gp != null && gp.IsVisible(x, y))
                        return ((HotRegion)m_Regions[j]);
            }
            return null;
        }

        /// <summary>
        /// Method releases right and clear list of hot regions
        /// </summary>
        internal void ClearRegions()
        {
            // Disposing each region frees its paths before the list forgets them.
            foreach (HotRegion hr in m_Regions)
                hr.Dispose();
            m_Regions.Clear();
        }

        #endregion
    }
}
