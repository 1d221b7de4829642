/*
 * Maps error code strings to display text loaded from ErrorCodeConfig, and falls back to the code
 * itself when no text exists.
 */
using System.Collections.Generic;

public class ErrorCodeDescContainer : DescContianer {
    private Dictionary<string, ErrorCodeDesc> m_ErrorCodeDescDic;

    public string GetContent (string code)
    {
        ErrorCodeDesc codeDesc = null;
        m_ErrorCodeDescDic.TryGetValue (code, out codeDesc);
        // An unknown code comes back unchanged, so callers can show the raw code when there is no
        // text for it.
        if (codeDesc != null) {
            return codeDesc.m_text;
        }
        return code.ToString ();
    }

    public override void Load()
    {
        // Load rebuilds the map every time, dropping entries from any earlier load.
        m_ErrorCodeDescDic = new Dictionary<string, ErrorCodeDesc> ();
        string xmlTxt = ResourcesManager.Instance.LoadConfigXML ("ErrorCodeConfig");
        ErrorCodeDesc[] data = ErrorCodeDesc.Parse (xmlTxt);

        for (int i = 0; i < data.Length; i++) {

            // A duplicate code keeps the first entry and logs a warning.
            if (!m_ErrorCodeDescDic.ContainsKey (data[i].m_id)) {
                m_ErrorCodeDescDic.Add (data[i].m_id, data[i]);
            } else {
                Debuger.LogWarning ("ErrorCodeConfig : id is repeated: " + data[i].m_id);
            }
        }
    }
}
