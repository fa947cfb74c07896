using System;
using System.IO;

namespace Dundas.Gauges.WinControl
{
	/// <summary>
	/// What the wizard's TemplateSaveForm sets, by name, on the container's Gauge before it saves the
	/// gauge as a template: the storage format, the template flag and the template version. The
	/// gauge's own files neither save nor reset them.
	/// </summary>
	public partial class GaugeCore
	{
		private string templateVersion = string.Empty;

		[SerializationVisibility(SerializationVisibility.Hidden)]
		public SerializationFormat StorageFormat
		{
			get { return Serializer.Format; }
			set { Serializer.Format = value; }
		}

		[SerializationVisibility(SerializationVisibility.Hidden)]
		public bool IsTemplate
		{
			get { return Serializer.TemplateMode; }
			set { Serializer.TemplateMode = value; }
		}

		[SerializationVisibility(SerializationVisibility.Hidden)]
		public string SaveATemplateVersion
		{
			get { return templateVersion; }
			set { templateVersion = value == null ? string.Empty : value; }
		}

		public void Save(Stream stream)
		{
			Serializer.Save(stream);
		}
	}
}
