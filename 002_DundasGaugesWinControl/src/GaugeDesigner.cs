using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Reflection;

namespace Dundas.Gauges.WinControl
{
	// Designer class of gauge container control,
	// designer is used for adding control designer verbs(actions).
	internal class GaugeDesigner : ControlDesigner 
	{
		// Component change service
		private IComponentChangeService componentChangeService = null;

		// Gauge container control designer
		internal static ControlDesigner ActiveDesigner = null;

		// Add shortcut menu actions or verbs (DesignerVerb) 
		// if designer is initialized
		public override void Initialize(IComponent component)
		{
			base.Initialize (component);
			// The most recently initialized designer becomes the static active one, shared by
			// every gauge on every form.
			ActiveDesigner = this;

			// Detach events
			if (this.componentChangeService != null)
			{
				// Unhooking first keeps a repeat Initialize from leaving two handlers attached to
				// the same service.
				this.componentChangeService.ComponentRemoved -= new ComponentEventHandler(this.OnComponentRemoved);
				this.componentChangeService.ComponentRename -= new ComponentRenameEventHandler(this.OnComponentRename);
			}

			// Get component change service
			if (component.Site != null)
			{
				this.componentChangeService = (IComponentChangeService)component.Site.GetService(typeof(IComponentChangeService));
			}

			// Attach events
			if (this.componentChangeService != null)
			{
				// notification to detach data binding properties
				this.componentChangeService.ComponentRemoved += new ComponentEventHandler(this.OnComponentRemoved);
				this.componentChangeService.ComponentRename += new ComponentRenameEventHandler(this.OnComponentRename);
			}
		}

		// Editor assembly, loaded at run time and used through reflection
		System.Reflection.Assembly editorAssembly = null;

		// Add a default value and gauge to a new container
		public override void OnSetComponentDefaults()
		{
			base.OnSetComponentDefaults();

			// The cast assumes this designer is attached only to a GaugeContainer; any other
			// control throws here.
			GaugeContainer container = (GaugeContainer)Control;
			container.Values.Add(new InputValue());

			CircularGauge gauge = new CircularGauge();
			container.CircularGauges.Add(gauge);

			gauge.Scales.Add(new CircularScale());
			gauge.Pointers.Add(new CircularPointer());
			gauge.Ranges.Add(new CircularRange());

			bool ctp = true;
			try 
			{
				// The alternative key below is tried only when this one is missing, not when the
				// value inside it is absent.
				string key = StringLookup.DecodeString("ᒼᒸᒯᒽᓀᒪᒻᒮᓅᒭᓞᓗᓍᓊᓜᒉᒼᓘᓏᓝᓠᓊᓛᓎᓅᒰᓊᓞᓐᓎᓜᓅᓀᓒᓗᒬᓘᓗᓝᓛᓘᓕ");

				Microsoft.Win32.RegistryKey keyDundas = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(key);

				// Fall back to the alternative registry key
				if (keyDundas == null)
				{
					key = StringLookup.DecodeString("ᒼᒸᒯᒽᓀᒪᒻᒮᓅᒭᓞᓗᓍᓊᓜᒉᒼᓘᓏᓝᓠᓊᓛᓎᓅᒰᓊᓞᓐᓎᓜᓅᓀᓎᓋᒬᓘᓗᓝᓛᓘᓕ");
					keyDundas = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(key);
				}

				// A missing key or a missing or non-int value throws into the catch, which leaves
				// the editor shown.
				int optionValue = (int)keyDundas.GetValue(StringLookup.DecodeString("ᒪᓞᓝᓘᒻᓞᓗᓀᓒᓣᓊᓛᓍ"));

				// The option has been turned off
				if (optionValue == 0)
					ctp = false;
			}
			catch 
			{
				// If the option could not be read the editor is shown
			}

			if (ctp)
			{
				// Passing true shows the load-failure prompt that can switch this option off when
				// the editor is missing.
				this.ShowMainEditor(this.Control, false, true);
			}
		}

		// Create custom verbs collection which will represent
		// designer menu actions
		public override DesignerVerbCollection Verbs
		{
			get 
			{
				DesignerVerbCollection verbs = new DesignerVerbCollection();
				verbs.Add(new DesignerVerb(StringLookup.DecodeString("ᓀᓒᓣᓊᓛᓍ"), new EventHandler(this.OnMainEditorVerb)));
				verbs.Add(new DesignerVerb(StringLookup.DecodeString("ᒵᓘᓊᓍᒉᒽᓎᓖᓙᓕᓊᓝᓎ"), new EventHandler(this.OnEditDialogVerb)));
				verbs.Add(new DesignerVerb(StringLookup.DecodeString("ᒼᓊᓟᓎᒉᒽᓎᓖᓙᓕᓊᓝᓎ"), new EventHandler(this.OnViewDialogVerb)));
				verbs.Add(new DesignerVerb(StringLookup.DecodeString("ᒻᓎᓜᓎᓝ"), new EventHandler(this.OnResetVerb)));
				return verbs;
			}
		}

		// Show an editor dialog that changes the gauge container control
		private void OnEditDialogVerb(object sender, EventArgs e)
		{
			if (this.Control != null && this.Control is GaugeContainer)
			{
				GaugeContainer gauge = (GaugeContainer)this.Control;

				this.LoadEditorAssembly(true);

				if (this.editorAssembly != null)
				{
					try
					{
						// A type missing from the editor assembly makes CreateInstance return
						// null, and the resulting exception is swallowed by the catch below.
						Form dialog = (Form)this.editorAssembly.CreateInstance(StringLookup.DecodeString("ᒭᓞᓗᓍᓊᓜᒗᒰᓊᓞᓐᓎᓜᒗᓀᓒᓣᓊᓛᓍᒗᒽᓎᓖᓙᓕᓊᓝᓎᒵᓘᓊᓍᒯᓘᓛᓖ"));

						MethodInfo method = dialog.GetType().GetMethod(StringLookup.DecodeString("ᒼᓎᓝᒰᓊᓞᓐᓎᒬᓘᓗᓝᓛᓘᓕ"), new Type[] { typeof(object), typeof(IDesignerHost) });

						// get selection service host needed by Undo/Redo feature.
						IDesignerHost host = this.GetService(typeof(IDesignerHost)) as IDesignerHost;

						// The dialog gets the designer host so its edits can take part in designer
						// undo and redo.
						method.Invoke(dialog, new object[] { gauge, host });

						// Show the dialog box as modal
						dialog.ShowDialog(this.Control);

						// Refresh control
						gauge.Invalidate();
						// Update forces the invalidated control to repaint now instead of after
						// the modal flow returns.
						gauge.Update();

						// Notify changes
						this.RaiseComponentChanged(null, null, null);
					}
					catch 
					{
					}
				}
			}
		}

		// Show a dialog for the gauge container control
		private void OnViewDialogVerb(object sender, EventArgs e)
		{
			if (this.Control != null && this.Control is GaugeContainer)
			{
				GaugeContainer container = (GaugeContainer)this.Control;

				this.LoadEditorAssembly(true);

				if (this.editorAssembly != null)
				{
					try
					{
						Form dialog = (Form)this.editorAssembly.CreateInstance(StringLookup.DecodeString("ᒭᓞᓗᓍᓊᓜᒗᒰᓊᓞᓐᓎᓜᒗᓀᓒᓣᓊᓛᓍᒗᒽᓎᓖᓙᓕᓊᓝᓎᒼᓊᓟᓎᒯᓘᓛᓖ"));
					
						MethodInfo method = dialog.GetType().GetMethod(StringLookup.DecodeString("ᒼᓎᓝᒰᓊᓞᓐᓎᒬᓘᓗᓝᓛᓘᓕ"), new Type[] { typeof(object), typeof(IDesignerHost) });
					
						// get selection service host needed by Undo/Redo feature.
						IDesignerHost host = this.GetService(typeof(IDesignerHost)) as IDesignerHost;

						method.Invoke(dialog, new object[] { container, host });

						// Show the dialog box as modal
						dialog.ShowDialog(this.Control);
					}
					catch 
					{
					}
				}
			}
		}

		// Show the reset dialog and reset the gauge
		private void OnResetVerb(object sender, EventArgs e)
		{
			if (this.Control != null && this.Control is GaugeContainer)
			{
				GaugeContainer container = (GaugeContainer)this.Control;

				this.LoadEditorAssembly(true);

				if (this.editorAssembly != null)
				{
					try
					{
						Form dialog = (Form)this.editorAssembly.CreateInstance(StringLookup.DecodeString("ᒭᓞᓗᓍᓊᓜᒗᒰᓊᓞᓐᓎᓜᒗᓀᓒᓣᓊᓛᓍᒗᒰᓊᓞᓐᓎᒻᓎᓜᓎᓝᒯᓘᓛᓖ"));

						if (dialog.ShowDialog(this.Control) == DialogResult.OK)
						{
							bool save = true;
							PropertyInfo property = dialog.GetType().GetProperty(StringLookup.DecodeString("ᒻᓎᓜᓎᓝᒪᓙᓙᓎᓊᓛᓊᓗᓌᓎᒸᓗᓕᓢ"));
							// This overwrites the initial true, so the dialog's property alone
							// decides between a full and a partial reset.
							save = (bool)property.GetValue(dialog,new Object[0]);

							// Save previous serialization
							string serializableContent = container.Serializer.SerializableContent;
							// Both content strings are saved before being changed for the reset
							// and restored once it finishes.
							string nonSerializableContent = container.Serializer.NonSerializableContent;

							// Choose what the reset applies to
							container.Serializer.Content = (save) ? SerializationContent.All : SerializationContent.NonSerializable;

							// The separator goes in only when content already exists, so an empty
							// list gets no leading separator.
							if (container.Serializer.NonSerializableContent.Length > 0)
								container.Serializer.NonSerializableContent += StringLookup.DecodeString("ᒕᒉ");
							container.Serializer.NonSerializableContent += StringLookup.DecodeString("ᒰᓊᓞᓐᓎᒬᓘᓛᓎᒗᒼᓒᓣᓎ");

							if (container.Serializer.SerializableContent.Length == 0)
								container.Serializer.SerializableContent = StringLookup.DecodeString("ᒓᒗᒓ");

							// Reset the gauge
							container.Serializer.Reset();

							// Add default elements if the reset left the gauge empty
							if (!save && 
								container.CircularGauges.Count == 0 &&
								container.LinearGauges.Count == 0 &&
								container.NumericIndicators.Count == 0 &&
								container.Values.Count == 0)
							{
								// A partial reset that leaves the container empty gets one gauge
								// and one value so the control has something to draw.
								container.CircularGauges.Add(StringLookup.DecodeString("ᒭᓎᓏᓊᓞᓕᓝ"));
								container.Values.Add(StringLookup.DecodeString("ᒭᓎᓏᓊᓞᓕᓝ"));
							}

							// Restore previous resource serialization
							container.Serializer.SerializableContent = serializableContent;
							container.Serializer.NonSerializableContent = nonSerializableContent;

							// Refresh control
							container.Invalidate();
							container.Update();

							// Notify changes
							this.RaiseComponentChanged(null, null, null);
						}
					}
					catch
					{
			
					}
				}
			}
		}

		// Detach data sources
		private void DetachDataSources(GaugeContainer gauge)
		{
			if (gauge != null)
			{
				foreach (InputValue value in gauge.Values)
				{
					// Clearing every field member keeps values from pointing at columns of a data
					// source that has gone.
					value.DataMember = string.Empty;
					value.DateFieldMember = string.Empty;
					value.ValueFieldMember = string.Empty;
				}
			}
		}

		// Update the binding source value if a component is removed from a component change service
		private void OnComponentRemoved(object sender, ComponentEventArgs e)
		{
			// Only the removal of this container's own data source clears the binding; other
			// components are ignored.
			if (this.Control != null && this.Control is GaugeContainer && ((GaugeContainer)this.Control).DataSource == e.Component)
			{
				((GaugeContainer)this.Control).DataSource = null;
				this.DetachDataSources(this.Control as GaugeContainer);
			}
		}

		// Handle the rename "callback"
		private void OnComponentRename(object sender, ComponentRenameEventArgs e)
		{
		}
		
		// Show the main editor for the control
		private void OnMainEditorVerb(object sender, EventArgs e)
		{
			if (this.Control != null && this.Control is GaugeContainer)
			{
				GaugeContainer gauge = (GaugeContainer)this.Control;

				this.ShowMainEditor(gauge, true, false);
			}
		}

		// Load gauge editor assembly and verify if it exists
		private void LoadEditorAssembly(bool showWarning)
		{
			// Load only once and keep at all time.
			if (this.editorAssembly == null)
			{
				// LoadFrom is given the install directory read from the registry with a fixed
				// relative file path appended.
				string productDirectory = "";

				try
				{
					string key = StringLookup.DecodeString("ᒼᒸᒯᒽᓀᒪᒻᒮᓅᒭᓞᓗᓍᓊᓜᒉᒼᓘᓏᓝᓠᓊᓛᓎᓅᒰᓊᓞᓐᓎᓜᓅᓀᓒᓗᒬᓘᓗᓝᓛᓘᓕ");

					Microsoft.Win32.RegistryKey keyDundas = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(key);

					// Fall back to the alternative registry key
					if (keyDundas == null)
					{
						key = StringLookup.DecodeString("ᒼᒸᒯᒽᓀᒪᒻᒮᓅᒭᓞᓗᓍᓊᓜᒉᒼᓘᓏᓝᓠᓊᓛᓎᓅᒰᓊᓞᓐᓎᓜᓅᓀᓎᓋᒬᓘᓗᓝᓛᓘᓕ");
						keyDundas = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(key);
					}

					productDirectory = (string)keyDundas.GetValue(StringLookup.DecodeString("ᒲᓗᓜᓝᓊᓕᓕᒭᓒᓛ")) + StringLookup.DecodeString("ᓅᓀᓒᓣᓊᓛᓍᓅᒭᓞᓗᓍᓊᓜᒰᓊᓞᓐᓎᓀᓒᓣᓊᓛᓍᒗᓍᓕᓕ");
					// A failed load leaves the field null, so the load is tried again on the next
					// call.
					this.editorAssembly = System.Reflection.Assembly.LoadFrom(productDirectory);
				}
				catch 
				{
				}
			}

			// Warn if the editor assembly could not be loaded
			if (this.editorAssembly == null)
			{
				if (showWarning)
				{
					// Answering No writes zero to the option, which makes OnSetComponentDefaults
					// stop opening the editor for new containers.
					if (MessageBox.Show(StringLookup.DecodeString("ᒾᓗᓊᓋᓕᓎᒉᓝᓘᒉᓕᓘᓌᓊᓝᓎᒉᓝᓑᓎᒉᒭᓞᓗᓍᓊᓜᒉᒰᓊᓞᓐᓎᒉᓀᓒᓣᓊᓛᓍᒉᓊᓜᓜᓎᓖᓋᓕᓢᒉᓏᓒᓕᓎᒗᒉᓀᓘᓞᓕᓍᒉᓢᓘᓞᒉᓕᓒᓔᓎᒉᓝᓘᒉᓕᓘᓊᓍᒉᓒᓝᒉᓝᓑᓎᒉᓗᓎᓡᓝᒉᓝᓒᓖᓎᒨ"), StringLookup.DecodeString("ᒭᓞᓗᓍᓊᓜᒉᒰᓊᓞᓐᓎᒉᓏᓘᓛᒉᒗᒷᒮᒽᒉᓀᓒᓣᓊᓛᓍ"), MessageBoxButtons.YesNo) == DialogResult.No)
					{
						try
						{
							// Turn the option off in the registry
							string key = StringLookup.DecodeString("ᒼᒸᒯᒽᓀᒪᒻᒮᓅᒭᓞᓗᓍᓊᓜᒉᒼᓘᓏᓝᓠᓊᓛᓎᓅᒰᓊᓞᓐᓎᓜᓅᓀᓒᓗᒬᓘᓗᓝᓛᓘᓕ");
							Microsoft.Win32.RegistryKey keyDundas = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(key);
							if (keyDundas != null)
							{
								// The key is opened a second time with write access because the
								// first handle is read-only.
								keyDundas = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(key, true);				
								keyDundas.SetValue(StringLookup.DecodeString("ᒪᓞᓝᓘᒻᓞᓗᓀᓒᓣᓊᓛᓍ"), 0);
							}
						}
						catch 
						{
						}
					}
				}
				else
				{
					MessageBox.Show(StringLookup.DecodeString("ᒾᓗᓊᓋᓕᓎᒉᓝᓘᒉᓕᓘᓌᓊᓝᓎᒉᓝᓑᓎᒉᒭᓞᓗᓍᓊᓜᒉᒰᓊᓞᓐᓎᒉᓀᓒᓣᓊᓛᓍᒉᓊᓜᓜᓎᓖᓋᓕᓢᒉᓏᓒᓕᓎᒗ"), StringLookup.DecodeString("ᒭᓞᓗᓍᓊᓜᒉᒰᓊᓞᓐᓎᒉᓏᓘᓛᒉᒗᒷᒮᒽᒉᓀᓒᓣᓊᓛᓍ"));
				}
			}
		}

		// Load Gauge editor assembly and create instance of editor
		private void ShowMainEditor(object gauge, bool showEditor, bool showWarning)
		{
			this.LoadEditorAssembly(showWarning);

			// Show if and only if gauge resource exist
			if (this.editorAssembly != null)
			{
				try
				{
					Form dialog = (Form)this.editorAssembly.CreateInstance(StringLookup.DecodeString("ᒭᓞᓗᓍᓊᓜᒗᒰᓊᓞᓐᓎᓜᒗᓀᓒᓣᓊᓛᓍᒗᒭᓞᓗᓍᓊᓜᒰᓊᓞᓐᓎᓀᓒᓣᓊᓛᓍᒯᓘᓛᓖ"));
					Type type = dialog.GetType();
					// The main editor's method takes an extra bool, unlike the edit and view
					// dialogs, and is given showEditor.
					MethodInfo method = type.GetMethod(StringLookup.DecodeString("ᒼᓎᓝᒰᓊᓞᓐᓎᒬᓘᓗᓝᓛᓘᓕ"), new Type[] { typeof(object), typeof(bool), typeof(IDesignerHost) });

					// get selection service host needed by Undo/Redo feature.
					IDesignerHost host = this.GetService(typeof(IDesignerHost)) as IDesignerHost;

					// The verb passes true and new-control setup passes false for showEditor.
					method.Invoke(dialog, new object[] { gauge, showEditor, host  });
					dialog.ShowDialog(this.Control);

					// Notify changes
					this.RaiseComponentChanged(null, null, null);
				}
				catch 
				{
				}
			}
		}

	} // End of Dundas.Gauges.WinControl.GaugeDesigner
} // End of namespace Dundas.Gauges.WinControl
