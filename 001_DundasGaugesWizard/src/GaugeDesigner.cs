/*
 * Provides design-time behaviour for the gauge container control. It seeds a new control with one
 * input value and one circular gauge, and it adds context-menu verbs that open a wizard dialog. It
 * also clears data bindings when the bound data source is removed from the design surface. Every
 * wizard entry point loads an external assembly on first use, from a path read from the registry,
 * then creates a dialog by type name and drives it through reflection. After a dialog closes, the
 * designer raises a component-changed notification. Exceptions while creating or running a dialog
 * are caught and ignored.
 */
namespace Dundas.Gauges.Wizard
{
	#region Using Directives

	using System;
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using System.Windows.Forms;
	using System.Windows.Forms.Design;
	using System.IO;
	using System.Reflection;

	#endregion

	/// <summary>
	/// Class to customize the behavior of the display control (usercontrol) 
	/// at designtime.
	/// </summary>
	internal class GaugeDesigner : System.Windows.Forms.Design.ControlDesigner
	{
		private IComponentChangeService _changeService = null;

		private Assembly _wizardAssembly = null;

		/// <summary>
		/// Static, so it is shared by every designer instance and holds whichever designer ran
		/// Initialize most recently.
		/// </summary>
		internal static ControlDesigner _designer = null;
        
		#region Constructor

		public GaugeDesigner() : base()
		{
		}
		#endregion

		#region IComponent Related Members

		///<summary>Initializes the designer with the specified component.</summary>
		///<param name="component">The <see cref="System.ComponentModel.IComponent"/> 
		/// to associate the designer with.</param>
		public override void Initialize(IComponent component)
		{
			base.Initialize(component);

            GaugeDesigner._designer = this;

			if(_changeService != null)
			{
				// Handlers are removed before they are added again, so a repeated Initialize on
				// the same designer does not subscribe twice.
				_changeService.ComponentRemoved -= new ComponentEventHandler(OnComponentRemoved);
				_changeService.ComponentRename -= new ComponentRenameEventHandler(OnComponentRename);
			}

			if(component.Site != null) // this will fail if just put on the form
				_changeService = (IComponentChangeService)component.Site.GetService(typeof(IComponentChangeService));

			if(_changeService != null)
			{
				_changeService.ComponentRemoved += new ComponentEventHandler(OnComponentRemoved);
				_changeService.ComponentRename += new ComponentRenameEventHandler(OnComponentRename);				
			}
		}
		#endregion

		#region Design-Time Default Setup
		/// <summary>
		/// Method to set initial default properties of the control at
		/// designtime
		/// </summary>
		public override void OnSetComponentDefaults()
		{
			// Make sure the base functionality is invoked.
			base.OnSetComponentDefaults();

			// The cast assumes the designed control is a gauge container. The defaults are added
			// before the wizard opens, so the wizard starts from a populated container: one value
			// and one circular gauge with one scale, one pointer and one range.
			GaugeContainer gaugeContainer = (GaugeContainer)this.Control;
			gaugeContainer.Values.Add( new InputValue() );

			CircularGauge circularGauge = new CircularGauge();
			gaugeContainer.CircularGauges.Add( circularGauge );
			circularGauge.Scales.Add( new CircularScale() );
			circularGauge.Pointers.Add( new CircularPointer() );
			circularGauge.Ranges.Add( new CircularRange() );

			bool fWizardRunning = true;
			try
			{
				// The evaluation key is tried first, and the other key is read only when the
				// evaluation key is absent.
				string pathName = 
					 @"SOFTWARE\Dundas Software\AlriTor (evaluation)";
				Microsoft.Win32.RegistryKey pathKey = 
					Microsoft.Win32.Registry.LocalMachine.OpenSubKey(pathName);
				if ( pathKey == null )
				{
					pathName = 
						@"SOFTWARE\Dundas Software\AlriTor";
					pathKey = 
						Microsoft.Win32.Registry.LocalMachine.OpenSubKey(pathName);
				}
				// If neither key exists, pathKey is null and this throws. It also throws when
				// EnableWizard is missing or is not an integer. The catch then leaves
				// fWizardRunning true, so the wizard still launches; only a stored 0 suppresses
				// it.
				int enableWiz = (int) pathKey.GetValue("EnableWizard");
				if ( enableWiz == 0 )
					fWizardRunning = false;
			}
			catch
			{
				//the registry wasn't installed
				//for some reason,  just place the defaults in
				//this control
			}
			
			// Passing true for fConfiguration means a missing wizard assembly brings up the prompt
			// that can switch the wizard off.
			if ( fWizardRunning )
				RunWizard(Control, false, true);

		}
		#endregion				
		#region Popup Menu Entries

		/// <summary>
		/// Creates the Verb Menus
		/// </summary>
		public override System.ComponentModel.Design.DesignerVerbCollection Verbs 
		{
			get
			{
				// A new collection is built on every get, and the order of the Add calls is the
				// order of the menu entries.
				DesignerVerbCollection verbs = new DesignerVerbCollection();
				verbs.Add(new System.ComponentModel.Design.DesignerVerb("About...", new System.EventHandler(this.OnAbout)));
				verbs.Add(new System.ComponentModel.Design.DesignerVerb("Start Data Integration Wizard", new System.EventHandler(this.OnActivateDataIntegrationWizard)));
				verbs.Add(new System.ComponentModel.Design.DesignerVerb("Start Appearance Wizard", new System.EventHandler(this.OnActivateStyleWizard)));
				verbs.Add(new System.ComponentModel.Design.DesignerVerb("Setup Designer Serialization...", new System.EventHandler(this.OnWizardSerializableContent)));
				return verbs;
			}
		}

		/// <summary>
		/// Event handler for the data integration wizard menu item. 
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">A <see cref="System.EventArgs"/> that contains the 
		/// event data.</param>
		private void OnActivateDataIntegrationWizard( object sender, EventArgs e )
		{
			if (this.Control != null && this.Control is GaugeContainer)
			{
				GaugeContainer gaugeContainer = (GaugeContainer)this.Control;

				InitializeWizardAssembly(true);

				if ( _wizardAssembly != null )
				{
					try
					{
						System.Windows.Forms.Form frm = 
							(System.Windows.Forms.Form) 
							_wizardAssembly.CreateInstance("Demeanor.DataWizard.DataWizardDlg");

						Type frmType = frm.GetType();
						// The two-argument Initialize(object, IDesignerHost) overload is found by
						// exact signature. If the dialog lacks it, info is null and Invoke throws;
						// the catch swallows that, so no dialog appears.
						MethodInfo info = frmType.GetMethod("Initialize", new Type[2] {typeof(object), typeof(IDesignerHost)});
					
						IDesignerHost host = this.GetService(typeof(IDesignerHost)) as IDesignerHost;
						info.Invoke(frm, new object[2] {gaugeContainer, host});

						frm.ShowDialog( this.Control);

						// Repaints at once so the design surface shows what the dialog changed.
						gaugeContainer.Invalidate();
						gaugeContainer.Update();

						// Null member and values report a general change, so the host treats the
						// component as modified.
						base.RaiseComponentChanged(null, null, null);

					}
					catch
					{
					}
				}
			}
		}

		/// <summary>
		/// Event handler for the appearance wizard menu item. 
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">A <see cref="System.EventArgs"/> that contains the 
		/// event data.</param>
		private void OnActivateStyleWizard( object sender, EventArgs e )
		{
			if (this.Control != null && this.Control is GaugeContainer)
			{
				GaugeContainer gaugeContainer = (GaugeContainer)this.Control;

				InitializeWizardAssembly(true);

				if ( _wizardAssembly != null )
				{
					try
					{
						System.Windows.Forms.Form frm = 
							(System.Windows.Forms.Form) 
							_wizardAssembly.CreateInstance("Demeanor.DataWizard.DataWizardDlg");

						Type frmType = frm.GetType();
						MethodInfo info = frmType.GetMethod("Initialize", new Type[2] {typeof(object), typeof(IDesignerHost)});
					
						IDesignerHost host = this.GetService(typeof(IDesignerHost)) as IDesignerHost;
						info.Invoke(frm, new object[2] {gaugeContainer, host});

						// Unlike the data integration verb, no Invalidate/Update follows the
						// dialog here, only the change notification.
						frm.ShowDialog( this.Control);

						base.RaiseComponentChanged(null, null, null);
					}
					catch
					{
					}
				}
			}
		}

		/// <summary>
		/// Event handler for configure designer serialization menu item. 
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">A <see cref="System.EventArgs"/> that contains the 
		/// event data.</param>
		private void OnWizardSerializableContent( object sender, EventArgs e )
		{
			if (this.Control != null && this.Control is GaugeContainer)
			{
				GaugeContainer gaugeContainer = (GaugeContainer)this.Control;

				InitializeWizardAssembly(true);

				if ( _wizardAssembly != null )
				{
					try
					{
						System.Windows.Forms.Form frm = 
							(System.Windows.Forms.Form) 
							_wizardAssembly.CreateInstance("Demeanor.DataWizard.DataWizardDlg");

						// This verb shows the dialog without calling Initialize, and only an OK
						// result applies anything.
						if ( frm.ShowDialog(Control) == DialogResult.OK )
						{
							bool fCodeSerialization = true;
							PropertyInfo info = 
								frm.GetType().GetProperty("HasCodeSerializableContent");

							// True selects code serialization and false selects file
							// serialization. A missing property makes info null, and the resulting
							// exception is swallowed with nothing applied.
							fCodeSerialization = (bool)(info.GetValue (frm, new object[]{} ));

							// The user's content lists are saved here because they are overwritten
							// temporarily below.
							string currentSerializableContent = 
									gaugeContainer.Serializer.SerializableContent;
							string currentNonSerializableContent = 
									gaugeContainer.Serializer.NonSerializableContent;

							gaugeContainer.Serializer.Content = 
								fCodeSerialization ? 
								SerializationContent.Code		: 
								SerializationContent.File;

							// Modify non-serializable content list
							if (gaugeContainer.Serializer.NonSerializableContent.Length > 0 )
								gaugeContainer.Serializer.NonSerializableContent += ", ";
							// For example, an empty list becomes "Values.*,
							// CircularGauges.*.Pointers.*.Value", and "Foo" becomes "Foo,
							// Values.*, CircularGauges.*.Pointers.*.Value".
							gaugeContainer.Serializer.NonSerializableContent += "Values.*, CircularGauges.*.Pointers.*.Value";

							// Modify serializable content list
							if ( gaugeContainer.Serializer.SerializableContent.Length == 0 )
								gaugeContainer.Serializer.SerializableContent = "*";

							// Reset runs while the temporary content lists are in place.
							gaugeContainer.Serializer.Reset();

							// In file mode with a completely empty container, one circular gauge
							// and one value, both named "Gauge1", are added.
							if ( fCodeSerialization == false &&
								gaugeContainer.CircularGauges.Count == 0 && 
								gaugeContainer.LinearGauges.Count == 0 && 
								gaugeContainer.NumericIndicators.Count == 0 && 
								gaugeContainer.Values.Count == 0 )
							{
								gaugeContainer.CircularGauges.Add("Gauge1");
								gaugeContainer.Values.Add("Gauge1");
							}

							// Puts back the saved lists, so the temporary exclusions and the "*"
							// default never remain after this verb.
							gaugeContainer.Serializer.SerializableContent = currentSerializableContent;
							gaugeContainer.Serializer.NonSerializableContent = currentNonSerializableContent;

							gaugeContainer.Invalidate();
							gaugeContainer.Update();

							base.RaiseComponentChanged(null, null, null);							
						}
					}
					catch
					{
					}
				}
			}
		}
		#endregion
		#region Utility Methods
		/// <summary>
		/// Empties the three binding members of every input value; a null container is ignored.
		/// </summary>
		private void ClearDataBinding( GaugeContainer gaugeContainer )
		{
			if ( gaugeContainer != null )
			{
				foreach( InputValue value in gaugeContainer.Values )
				{
					value.DataMember = String.Empty;
					value.DateFieldMember = String.Empty;
					value.ValueFieldMember = String.Empty;
				}
			}
		}

		private void OnComponentRemoved(object sender, ComponentEventArgs cea)
		{
			// When the component removed from the designer is the container's data source, both
			// the source and every value's binding members are cleared, so nothing refers to the
			// deleted component.
			if ( Control != null && Control is GaugeContainer
				&& ((GaugeContainer)Control).DataSource == cea.Component )
			{
				((GaugeContainer)Control).DataSource = null;
				ClearDataBinding( Control as GaugeContainer );
			}
		}

		/// <summary>
		/// Subscribed and unsubscribed in Initialize, but takes no action.
		/// </summary>
		private void OnComponentRename(object sender, ComponentRenameEventArgs cea)
		{
		}
		private void OnAbout( object sender, EventArgs e )
		{
			if (this.Control != null && this.Control is GaugeContainer)
			{
				GaugeContainer gaugeContainer = (GaugeContainer)this.Control;
				// Because fConfiguration is false, a missing assembly produces the installation
				// hint rather than the disable prompt.
				RunWizard (gaugeContainer, true, false);
			}
		}
		private void InitializeWizardAssembly(bool showError)
		{
			// The loaded assembly is cached per designer. After a failure it stays null, and the
			// next call tries again.
			if ( _wizardAssembly == null )
			{
				string fileLocation = "";
				try
				{
					string pathName = 
						 @"SOFTWARE\Dundas Software\AlriTor (evaluation)";
					Microsoft.Win32.RegistryKey pathKey = 
						Microsoft.Win32.Registry.LocalMachine.OpenSubKey(pathName);
					if ( pathKey == null )
					{
						pathName = 
							@"SOFTWARE\Dundas Software\AlriTor";
						pathKey = 
							Microsoft.Win32.Registry.LocalMachine.OpenSubKey(pathName);
					}
					// InstallLocation is joined without a separator, so it must end with a
					// backslash for the path to resolve.
					fileLocation = (string) pathKey.GetValue("InstallLocation") + @"Wizard\bin\DesignerExtensibility.dll";
					_wizardAssembly = Assembly.LoadFrom( fileLocation );
				}
				catch
				{
					//error loading file
					//for some reason
				}
			}
			// Reached on every call while the assembly is still unavailable, so each attempt shows
			// the message again.
			if (_wizardAssembly == null)
			{
				if (showError)
				{
					// Answering Yes is what writes EnableWizard = 0, and only under the evaluation
					// key.
					if (MessageBox.Show("The Gauge Wizard is missing or is unable to run.  If you click Yes, the designer will stop complaining and you will get no help from the Gauge Wizard.  If you do this, and still want to deal with the Gauge Wizard, open up the registry key: " + @"HKEY_LOCAL_MACHINE\SOFTWARE\Dundas Software\AlriTor\EnableWizard and set it to DWORD 1" ,
						"Can't find Gauge Wizard",MessageBoxButtons.YesNo) == DialogResult.Yes)
					{
						try
						{
							string pathName = 
								@"SOFTWARE\Dundas Software\AlriTor (evaluation)";
							Microsoft.Win32.RegistryKey pathKey = 
								Microsoft.Win32.Registry.LocalMachine.OpenSubKey(pathName);
							// A read-only open first confirms the key exists, and only then is it
							// reopened writable. Any failure, such as lacking write access, is
							// ignored by the catch.
							if ( pathKey != null )
							{
								pathKey = 
									Microsoft.Win32.Registry.LocalMachine.OpenSubKey(pathName,true);
								// The value is stored as an integer, which the read in
								// OnSetComponentDefaults casts back. A 0 stops the wizard from
								// opening for controls added later.
								pathKey.SetValue ("EnableWizard", 0);
							}
						}
						catch{}
					}
				} 
				else
					MessageBox.Show("The Gauge Wizard is missing or is unable to run.  For more information on properly installing the Dundas Digital Gauges, please refer to the Quick Installation Guide for Developers in Getting Started with Dynamic Gauge Control, which is located in <folder where product was installed>\\Documents" ,
						"Can't find Gauge Wizard");   
			}
		}
		/// <summary>
		/// ctrl and fInitShowStyle are passed on to the dialog's three-argument Initialize.
		/// fConfiguration only chooses the error shown when the assembly is missing: true gives the
		/// yes/no disable prompt and false gives the installation hint.
		/// </summary>
		private void RunWizard(object ctrl, bool fInitShowStyle, bool fConfiguration)
		{
			InitializeWizardAssembly(fConfiguration);

			if ( _wizardAssembly != null )
			{
				try
				{
					System.Windows.Forms.Form frm = 
						(System.Windows.Forms.Form) 
						_wizardAssembly.CreateInstance("Demeanor.DataWizard.DataWizardDlg");

					Type frmType = frm.GetType();
					// Looks up the three-argument overload, unlike the two-argument one used by
					// the verbs; if it is missing, the resulting exception is swallowed.
					MethodInfo info = frmType.GetMethod("Initialize", new Type[3] {typeof(object), typeof(bool), typeof(IDesignerHost)});
					
					IDesignerHost host = this.GetService(typeof(IDesignerHost)) as IDesignerHost;
					info.Invoke(frm, new object[3] {ctrl, fInitShowStyle, host});

					frm.ShowDialog( this.Control);
					base.RaiseComponentChanged(null, null, null);
				}
				catch
				{
				}
			}
		}
		#endregion
	}
}
