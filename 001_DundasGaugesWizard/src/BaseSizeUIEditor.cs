/*
 * Drop-down editor for GaugeSize values that inherits the drop-down style and the lack of a paint
 * preview. It repeats the location editor's flow with a SizeUIControl. The value comes back
 * unchanged when it is not a GaugeSize, the context is incomplete or no editor service exists.
 */
using System;
using System.Windows.Forms.Design;

namespace Dundas.Gauges.Wizard
{
	internal class BaseSizeUIEditor : BaseLocationUIEditor
	{
		public BaseSizeUIEditor():base(){}

		public override object EditValue(System.ComponentModel.ITypeDescriptorContext context,System.IServiceProvider provider,object value)
		{
			if(!(value is GaugeSize))
				return value;
			if((context == null) || (context.Instance==null) || (context.PropertyDescriptor==null)) 
				return value;

			IWindowsFormsEditorService wfEditorSrv = (IWindowsFormsEditorService) provider.GetService(
				typeof(IWindowsFormsEditorService));
			if(wfEditorSrv != null)
			{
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
				GaugeSize EditValue = (GaugeSize)((ICloneable)value).Clone();
				SizeUIControl SizeUI = new SizeUIControl(EditValue, XLimit, YLimit, context);
		
				try
				{
					wfEditorSrv.DropDownControl(SizeUI);
					// SizeUI is typed as SizeUIControl, so this reads its GaugeSize EditValue, not
					// the inherited GaugeLocation one.
					return SizeUI.EditValue;		
				}
				finally
				{
					if(SizeUI != null)
						SizeUI.Dispose();// dispose
				}
			}
			return value;
		}
	}
}
