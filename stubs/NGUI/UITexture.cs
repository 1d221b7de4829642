// Stand-in for NGUI's UITexture: a widget showing a whole texture with an optional material.
using UnityEngine;

public class UITexture : UIWidget
{
    public Texture mainTexture;
    public Material material;
}
