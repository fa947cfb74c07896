namespace Dundas.Gauges.WinControl
{
	#region using

	using System;
	using System.Data;
	using System.Drawing;
	using System.Windows.Forms;

	#endregion

	/// <summary>
	/// The result of the Gauge.HitTest method.
	/// </summary>
	public class HitTestResult
	{
		#region
		private PointF hitPoint;
		private object resultObject = null;
		private HitRegion region = null;
		#endregion

		/// <summary>
		/// HitTestResult constructor.
		/// </summary>
		/// <param name="region">Hot region.</param>
		/// <param name="hitTestPoint">Hit point relative to gauge.</param>
		internal HitTestResult(HitRegion region, PointF hitTestPoint)
		{
			// A null region is allowed and leaves the result with no object, so Success is false.
			this.region = region;
			if (region != null)
				this.resultObject = region.Owner;
			this.hitPoint = hitTestPoint;
		}

		/// <summary>
		/// Returns the object that has been hit or null. Every GaugeContainer can be a hit result.
		/// </summary>
		public object Object{get {return resultObject;}}

		/// <summary>
		/// Returns true if the Gauge.HitTest returned at least one valid hit result.
		/// </summary>
		public bool Success{get {return resultObject != null;}}

		/// <summary>
		/// Name of the hit result. Default name is a class name of underlying object (if object is a null then the result is an empty string).
		/// </summary>
		public string Name
		{
			get 
			{
				if (resultObject == null)
					return string.Empty;
				// Named elements report their own name; any other owner falls back to its ToString
				// text.
				if (resultObject is NamedElement)
					return ((NamedElement)resultObject).Name;
				return resultObject.ToString();
			}
		}

		/// <summary>
		/// Returns scale value of the hit point relative to origin. If hit object is not a scale the result is always 0.
		/// </summary>
		public double ScaleValue
		{
			get
			{
				// The region is not checked for null here, because a scale owner can only come
				// from a non-null region.
				if (resultObject is ScaleBase)
				{
					// The value is measured from the scale origin stored on the region to the hit
					// point.
					return ((ScaleBase)resultObject).GetValue(region.Location, hitPoint);
				}	
				return 0.0;
			}
		}

		/// <summary>
		/// The hit region of this result.
		/// </summary>
		internal HitRegion Region
		{
			get { return region; }
		}
	}
}
