// Stand-in for NGUI's NGUIText: text helpers; the game uses the colour parser.
using System.Globalization;
using UnityEngine;

public static class NGUIText
{
    /// <summary>
    /// Reads a colour written as six hex digits RRGGBB starting at offset, e.g. "ff8000" is orange
    /// with alpha 1.
    /// </summary>
    public static Color ParseColor(string text, int offset = 0)
    {
        int rgb = int.Parse(text.Substring(offset, 6), NumberStyles.HexNumber);
        return new Color(((rgb >> 16) & 0xff) / 255f, ((rgb >> 8) & 0xff) / 255f, (rgb & 0xff) / 255f);
    }
}
