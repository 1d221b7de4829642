/// <summary>
/// Holds the filter word list from the FilterWord config and checks or masks text by plain
/// substring matches against each word.
/// </summary>
public class FilterWordDescContianer : DescContianer
{

	private string[] m_FilterWordList;

    /// <summary>
    /// 判断是否符合和谐词
    /// </summary>
    /// <returns><c>true</c>, if match was ised, <c>false</c> otherwise.</returns>
    /// <param name="text">Text.</param>
	public bool IsMatch(ref string text)
	{
		// Null or empty text counts as a match, so the method returns true.
		if (string.IsNullOrEmpty (text)) {
			return true;
		}
		for (int i = 0; i < m_FilterWordList.Length; i++) {
			// Empty list entries are skipped, because every string contains the empty string.
			if (!string.IsNullOrEmpty (m_FilterWordList [i]) && text.Contains (m_FilterWordList [i])) {
				return true;
			}
		}
		return false;
	}

    /// <summary>
    /// 过滤和谐词，并将其替换为*
    /// </summary>
    /// <returns>The word.</returns>
    /// <param name="text">Text.</param>
    public void ReplaceWord (ref string text)
	{
		if (string.IsNullOrEmpty (text)) {
			return;
		}
		for (int i = 0; i < m_FilterWordList.Length; i++) {
			if (!string.IsNullOrEmpty (m_FilterWordList [i]) && text.Contains (m_FilterWordList [i])) {
				// Builds one asterisk per character, so a three-letter word becomes three
				// asterisks; the caller's text is changed in place through ref.
				string newValue = string.Empty;
				for (int j = 0; j < m_FilterWordList[i].Length; j++) {
					newValue += "*";
				}
				// Words are applied in list order, so each later word is matched against text that
				// earlier words have already masked.
				text = text.Replace (m_FilterWordList [i], newValue);
			}
		}
	}

    public override void Load()
    {
        string xmlText = ResourcesManager.Instance.LoadConfigXML("FilterWord");
        FilterWordDesc[] data = FilterWordDesc.Parse(xmlText);
        // The array is replaced on each Load and sized to the parsed entry count.
        m_FilterWordList = new string[data.Length];
        for (int i = 0; i < data.Length; i++)
        {
            m_FilterWordList[i] = data[i].m_text;
        }
    }
}
