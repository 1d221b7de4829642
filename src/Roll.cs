/*
 * Scrolls the texture of a child named Plane each frame by adding Time.deltaTime times m_Speedu to
 * an offset. With the default speed of -1, the texture's vertical offset grows by 1 per second.
 */
using UnityEngine;

public class Roll : MonoBehaviour
{
    public Transform[] child;
    private Renderer plane;
    public float m_Speedu = -1.0f;
    private float m_offsetX = 0.0f;
    private Vector2 newVector2;
    // Use this for initialization
    public void Start()
    {

        // Inactive children are included; if several are named Plane, the last one found is used.
        child = this.GetComponentsInChildren<Transform>(true);
        foreach (Transform child in child)
        {
            if (child.name == "Plane")
            {
                plane = child.GetComponent<Renderer>();
            }
        }
    }

    void Update()
    {
        m_offsetX += Time.deltaTime * m_Speedu;
        if (plane)
        {
            plane.material.mainTextureOffset = new Vector2(0, -m_offsetX);
        }
    }
}
