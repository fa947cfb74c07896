namespace Dundas.Gauges.Wizard
{
	using System;
	using Dundas.Gauges.WinControl;

	/// <summary>
	/// A page of the wizard: AlriTorForm shows it, hands it the preview and the form, and asks it
	/// which elements it edits and which sub-step tabs it has.
	/// </summary>
	internal interface IWizardControl
	{
		string[] SubStepButtonNames { get; }
		string[] SubStepButtonControlNames { get; }
		int SubStepButtonIndex { get; }
		bool IsGaugeControlVisible { get; }
		void SetGaugeControl(object gaugeContainer, string param, AlriTorForm mainForm);
		void ReleaseGaugeControl();
		void LoadDataFromGauge();
		Type RequireElementSelection { get; }
		string SelectableElementTitle { get; }
		bool RequireMouseElementSelection { get; }
		string StepDescription { get; }
	}

	/// <summary>
	/// The gauge core's provider answers which gauges a gauge may be placed in.
	/// </summary>
	internal interface IWizardNameChecker
	{
		System.Collections.ArrayList GetListOfParentGauges(GaugeBase gauge);
	}
}
