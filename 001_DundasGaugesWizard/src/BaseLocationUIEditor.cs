/*
 * Drop-down property-grid editor for GaugeLocation values. EditValue reads the property's
 * ValidateBound limits and gives a LocationUIControl a clone of the value to edit. Once the
 * drop-down closes, it returns that control's value.
 */
using System;
using System.Drawing.Drawing2D;
using System.Drawing.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Dundas.Gauges.Wizard
{
	internal class BaseLocationUIEditor : UITypeEditor
	{
		public BaseLocationUIEditor():base(){}
				
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.DropDown;
		}
	
		public override object EditValue(ITypeDescriptorContext context,IServiceProvider provider,object value)
		{
			if(!(value is GaugeLocation))
				return value;
			if((context == null) || (context.Instance==null) || (context.PropertyDescriptor==null)) 
				return value;
		
			IWindowsFormsEditorService wfEditorSrv = (IWindowsFormsEditorService) provider.GetService(typeof(IWindowsFormsEditorService));
			if(wfEditorSrv != null)
			{
				// Limits default to 100 on each axis; if several ValidateBound attributes are
				// present, the last one read wins.
				float XLimit=100f;
				float YLimit=100f;
				foreach(Attribute attrib in context.PropertyDescriptor.Attributes)	// get custom attributes
				{
					if(attrib is ValidateBound)
					{
						XLimit = (float)((ValidateBound)attrib).X;
						YLimit = (float)((ValidateBound)attrib).Y;
					}
				}
				// The control works on this copy and keeps it as its Escape value.
				GaugeLocation EditValue = (GaugeLocation)((ICloneable)value).Clone();
				LocationUIControl RectUI = new LocationUIControl(EditValue, XLimit, YLimit, context);
				
				try
				{
					// Blocks until the drop-down closes; the finally block disposes the control
					// whether the call returns or throws.
					wfEditorSrv.DropDownControl(RectUI); 
					return RectUI.EditValue;
				}
				finally
				{
					if(RectUI != null)
						RectUI.Dispose();
				}
			}
			return value;
		}
		public override bool GetPaintValueSupported(ITypeDescriptorContext context) 
		{
			return false;
		}
	}
}
