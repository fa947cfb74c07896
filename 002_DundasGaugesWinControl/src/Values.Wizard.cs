/*
 * Gives an input value its calculated values, created on first read with the input value as their
 * parent; assigning a new collection replaces it and redraws.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dundas.Gauges.Wizard;

namespace Dundas.Gauges.WinControl
{
	public partial class InputValue
	{
		private CalculatedValueCollection _calculatedValues;

		public CalculatedValueCollection CalculatedValues
		{
			get
			{
				if (_calculatedValues == null)
					_calculatedValues = new CalculatedValueCollection(this, null);
				return _calculatedValues;
			}
			set
			{
				_calculatedValues = value;
				Invalidate();
			}
		}
	}
}
