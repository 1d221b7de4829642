/*
 * Maps text ids to localized strings from LanguageConfig; GetText falls back to the id itself when
 * no entry exists.
 */
using System.Collections.Generic;

public class LanguageDescContainer : DescContianer
{
	private Dictionary<string,LanguageDesc> m_LanguageDescDic;
	public string GetText(string id)
	{
		// A null or empty id returns an empty string before any lookup, so TryGetValue never
		// receives null.
		if (string.IsNullOrEmpty (id)) {
			return string.Empty;
		}
		LanguageDesc descData = null;
		m_LanguageDescDic.TryGetValue (id, out descData);
		if (descData != null) {
			return descData.m_text;
		} else {
			return id;
		}
	}

	public override void Load()
	{
		m_LanguageDescDic = new Dictionary<string, LanguageDesc> ();
		string xmlText = ResourcesManager.Instance.LoadConfigXML ("LanguageConfig");
		LanguageDesc[] data = LanguageDesc.Parse (xmlText);
		for (int i = 0; i < data.Length; i++) {
			// Repeated ids are logged as errors, and the first entry stays.
			if (!m_LanguageDescDic.ContainsKey (data [i].m_id)) {
				m_LanguageDescDic.Add (data [i].m_id, data [i]);
			} else {
				Debuger.LogError ("LanguageConfig id repeated: " + data [i].m_id);
			}
		}
	}
}
