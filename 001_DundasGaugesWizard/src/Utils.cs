/*
 * Static helpers: localized strings from a ResourceManager built once, rounding to decimals or to
 * tens and hundreds, angle conversion and wrapping, and rectangle geometry.
 */
using System;
using System.Resources;
using System.Reflection;
using System.Drawing;
using Dundas.Gauges.WinControl;


namespace Dundas.Gauges.Wizard
{
	internal class Utils
	{
		// access to resource files
		private static ResourceManager _resourceManager = null;
		static Utils()
		{
            // Resources are looked up under the GaugeContainer namespace plus ".Localization" in
            // this assembly.
            _resourceManager = new ResourceManager(typeof(GaugeContainer).Namespace + ".Localization", Assembly.GetExecutingAssembly());
		}
		internal static ResourceManager RM
		{
			get
			{
				return _resourceManager;
			}
		}
		internal static string Res(string name)
		{
			return _resourceManager.GetString(name);
		}
        internal static string Res(string name, params object[] args)
		{
			return string.Format(_resourceManager.GetString(name), args);
		}

		internal static double RoundEx(double value, int digits)
		{
			if (digits >= 0)
				return Math.Round(value,digits);
			else
			{
				//if digits < 0, 
				//e.g. 325 is the number that needs to be round, digits is -2, 
				// then this 325 is round to 300
 
				digits = (-digits);//now digits is 2. 
				double k = Math.Pow(10d,(double)digits);// now k = 100;
				// Math.Round rounds halves to even, so 250 with digits -2 gives 2.5, then 2, then
				// 200.
				double r = Math.Round(value/k,0)*k;//325/100 = 3.25, round 3,3*100 = 300
				return (r);

			}
		}
		/// <summary>
		/// convert Angle to Radian
		/// </summary>
		internal static float ToRadian(float angle)
		{
            // The absolute value drops the sign, so -90 and 90 both give π/2.
            return (float)(Math.Abs(angle) * Math.PI / 180f);
		}
		/// <summary>
		/// convert Radian to Angle
		/// </summary>
		internal static float ToAngle(float radian)
		{
			return (float)(Math.Abs(radian) / Math.PI * 180f);
		}
		/// <summary>
		/// Make sure Angle between 0 to 360
		/// </summary>
		internal static float AngleCorrect(float angle)
		{
			// Only one 360 is added or removed, so results stay in 0..360 just for inputs from
			// -360 to 720; -30 gives 330 and 370 gives 10.
			if(angle < 0)
				return 360f+angle;
			else if(angle > 360)
				return angle-360f;
			else
				return angle;
		}
		/// <param name="Size">Ellipse Size</param>
		/// <param name="Angle">Rotate Angle</param>
		/// <returns>Radis within Ellipse</returns>
		internal static float ElliRadis(SizeF Size, float Angle)
		{
			// Folds the angle into 0..90 by symmetry; 250 becomes 70 and 120 becomes 60.
			Angle = AngleCorrect(Math.Abs(Angle));
			if(Angle >= 180)
				Angle %= 180;
			if((Angle % 180) > 90)
				Angle = 180 - (Angle % 180);

			// RectAngle is the diagonal's angle from vertical. Steeper angles use half the width
			// over the sine; shallower ones use half the height over the cosine. For 100x100, 30
			// degrees gives about 57.7 and 90 gives 50.
			float RectAngle = ToAngle((float)Math.Atan(Size.Width / Size.Height));
			float Radis = 0f;
			if(Angle >= RectAngle)
				Radis = (float)(Size.Width / 2 / Math.Sin(ToRadian(Angle)));
			else     
				Radis = (float)(Size.Height / 2 / Math.Cos(ToRadian(Angle)));
			return Radis;
		}

		internal static float ShapeConvert(float Angle)
		{
			Angle += 90;
			// Shifts by 90 and wraps once, so 300 gives 30.
			return (Angle > 360 ? Angle - 360 : Angle);
		}

		internal static RectangleF FixRectRatio(RectangleF Rect, SizeF Size, bool MaintainAspectRatio)
		{
			RectangleF r_return = Rect;
			// Fits Size's aspect ratio inside Rect, centred on the slack axis; Rect 200x100 with a
			// square Size becomes 100x100 with X moved by 50. Otherwise Size is used as is and
			// centred, so the offsets go negative when Size is larger than Rect.
			if(MaintainAspectRatio)
			{
				float Ratio = Size.Width / Size.Height;
				float RectRatio = Rect.Size.Width / Rect.Size.Height;
				if(RectRatio > Ratio)
				{
					r_return.Height = Rect.Size.Height;
					r_return.Width = r_return.Height * Ratio;
					r_return.X += ((Rect.Size.Width-r_return.Width)/2);
				}
				else
				{
					r_return.Width = Rect.Size.Width;
					r_return.Height = r_return.Width / Ratio;
					r_return.Y += ((Rect.Size.Height-r_return.Height)/2);
				}
			}
			else
			{
				r_return.Width = Size.Width;
				r_return.Height = Size.Height;
				r_return.X += ((Rect.Size.Width-r_return.Width)/2);
				r_return.Y += ((Rect.Size.Height-r_return.Height)/2);
			}
			return r_return;
		}
	}
}
