/*
 * Keeps settings in an XML file, reading the whole file again on each get and save so that no
 * values are held in memory between calls. Saves rewrite the file at once. FindSetting finds a
 * section and a key in the loaded document, creating them only when saving.
 */
using System.IO;
using System.Xml;

namespace EvteTo
{
	/// <summary>
	/// Settings kept in one XML file as sections of keys:
	/// &lt;Settings&gt;&lt;Section name="Forms"&gt;&lt;Setting key="EvteTo_Top" value="2"/&gt;&lt;/Section&gt;&lt;/Settings&gt;.
	/// A missing file, section or key reads as the default; each save writes the file at once.
	/// </summary>
	public class XMLSettings
	{
		private readonly string m_sFileName;

		public XMLSettings(string sFileName)
		{
			m_sFileName = sFileName;
		}

		public int GetSetting(string sSection, string sKey, int iDefault)
		{
			// A missing key reads as null, which fails to parse, as does a value like "2a", so
			// either gives iDefault.
			return int.TryParse(GetSetting(sSection, sKey, (string)null), out int iValue) ? iValue : iDefault;
		}

		public string GetSetting(string sSection, string sKey, string sDefault)
		{
			XmlElement setting = FindSetting(LoadDocument(), sSection, sKey, false);
			return setting == null ? sDefault : setting.GetAttribute("value");
		}

		public void SaveSetting(string sSection, string sKey, int iValue)
		{
			SaveSetting(sSection, sKey, iValue.ToString());
		}

		public void SaveSetting(string sSection, string sKey, string sValue)
		{
			XmlDocument doc = LoadDocument();
			FindSetting(doc, sSection, sKey, true).SetAttribute("value", sValue);
			using (FileStream fs = File.Create(m_sFileName))
				doc.Save(fs);
		}

		private XmlDocument LoadDocument()
		{
			XmlDocument doc = new XmlDocument();
			// No external DTD or entity is fetched while the file loads.
			doc.XmlResolver = null;
			if (File.Exists(m_sFileName))
			{
				using (FileStream fs = File.OpenRead(m_sFileName))
					doc.Load(fs);
			}
			else
				doc.AppendChild(doc.CreateElement("Settings"));
			return doc;
		}

		private static XmlElement FindSetting(XmlDocument doc, string sSection, string sKey, bool bCreate)
		{
			XmlElement section = null;
			foreach (XmlElement el in doc.DocumentElement.SelectNodes("Section"))
				if (el.GetAttribute("name") == sSection) section = el;
			if (section == null)
			{
				if (!bCreate) return null;
				section = (XmlElement)doc.DocumentElement.AppendChild(doc.CreateElement("Section"));
				section.SetAttribute("name", sSection);
			}
			foreach (XmlElement el in section.SelectNodes("Setting"))
				if (el.GetAttribute("key") == sKey) return el;
			if (!bCreate) return null;
			// With bCreate true, a Setting element is always returned, never null.
			XmlElement setting = (XmlElement)section.AppendChild(doc.CreateElement("Setting"));
			setting.SetAttribute("key", sKey);
			return setting;
		}
	}
}
