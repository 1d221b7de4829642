// Stand-in for NGUI's UISpriteAnimation: flips a sprite through frames; the frames' art is missing.
using UnityEngine;

public class UISpriteAnimation : MonoBehaviour
{
    /// <summary>
    /// Back to the first frame: with no frames there is nothing to change.
    /// </summary>
    public void ResetToBeginning()
    {
    }
}
