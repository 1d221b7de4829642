/*
 * Each frame copies the sorting layer and order of the referenced render onto any particle, sprite
 * or mesh renderer on this object, adding offset to the order so they stay layered relative to it.
 */
using UnityEngine;

public class PsLayer : MonoBehaviour {
    public SpriteRenderer render;

    public int offset;

    private ParticleSystemRenderer psRender = null;

    private SpriteRenderer spRender = null;

    private MeshRenderer msRender = null;

    void Awake()
    {
        psRender = GetComponent<ParticleSystemRenderer>();
        spRender = GetComponent<SpriteRenderer>();
        msRender = GetComponent<MeshRenderer>();
    }

    void Update () {
        if(psRender != null && render != null)
        {
            psRender.sortingLayerID = render.sortingLayerID;
            // With render.sortingOrder 5 and offset 2 this renderer sorts at 7, and a negative
            // offset places it behind.
            psRender.sortingOrder = render.sortingOrder + offset;
        }
        if (spRender != null && render != null)
        {
            spRender.sortingLayerID = render.sortingLayerID;
            spRender.sortingOrder = render.sortingOrder + offset;
        }
        if (msRender != null && render != null)
        {
            msRender.sortingLayerID = render.sortingLayerID;
            msRender.sortingOrder = render.sortingOrder + offset;
        }
    }
}
