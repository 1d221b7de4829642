// Stand-in for NGUI's UILabel: a text widget that keeps its text and colours.
using UnityEngine;

public class UILabel : UIWidget
{
    public string text = "";
    public Color effectColor = Color.black;

    /// <summary>
    /// No glyphs are laid out, so the touch position cannot pick a link: the label's first
    /// [url=...] link is the one touched. Null when the text holds none.
    /// </summary>
    public string GetUrlAtPosition(Vector3 worldPos)
    {
        if (string.IsNullOrEmpty(text))
        {
            return null;
        }
        int start = text.IndexOf("[url=");
        if (start < 0)
        {
            return null;
        }
        start += 5;
        int end = text.IndexOf(']', start);
        return end < 0 ? null : text.Substring(start, end - start);
    }
}
