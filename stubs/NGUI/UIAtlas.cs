// Stand-in for NGUI's UIAtlas: the sprite sheet a UISprite names its sprite in (the art is missing).
using UnityEngine;

public class UIAtlas : MonoBehaviour
{
}
