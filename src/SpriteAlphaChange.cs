/*
 * Pulses the sprite's alpha up and down without end at 2 per second, reversing direction near 0.05
 * and 0.95.
 */
using UnityEngine;

public class SpriteAlphaChange:MonoBehaviour
{
    private SpriteRenderer render;
    private int sign = -2;
    void Awake()
    {
        render = GetComponent<SpriteRenderer>();
    }
    void Start()
    {
    }

    void Update()
    {
        render.color = new Color(render.color.r,render.color.g,render.color.b,render.color.a+sign*Time.deltaTime);
        // Alpha can overshoot these bounds by one frame's step before the sign flips.
        if (render.color.a < 0.05f)
        {
            sign = 2;
        }
        else if (render.color.a>0.95f){
            sign = -2;
        }
        
    }
}
