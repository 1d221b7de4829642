// Stand-in for NGUI's UISprite: a widget showing a named sprite of an atlas.
using UnityEngine;

public class UISprite : UIWidget
{
    public string spriteName;
    public UIAtlas atlas;
    public float fillAmount = 1f;

    /// <summary>
    /// The atlases' art is missing, so any name in a set atlas counts as found.
    /// </summary>
    public bool isValid
    {
        get { return atlas != null && !string.IsNullOrEmpty(spriteName); }
    }
}
