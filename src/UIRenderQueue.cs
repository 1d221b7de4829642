/*
 * Copies a render queue and sorting order onto this object's renderer, taking them from a sample
 * widget's draw call when one is set. It applies them on enable and every LateUpdate, in edit mode
 * too. On enable it can also scale the object to the screen aspect.
 */
using UnityEngine;

[ExecuteInEditMode]
public class UIRenderQueue : MonoBehaviour
{
    public bool runOnlyOnce = false;
    public bool isInstanceMat = false;
    public UIWidget sampleWidget;
    public int renderQueue = 0;
    public int sortOrder = 0;
    public bool fixUISizeAnchor = true;

    private Renderer m_Renderer;

    void Awake()
    {
        m_Renderer = GetComponent<Renderer>();
    }

    void OnEnable()
    {
        ApplyQueue();
        FixUISizeAnchor();
    }

    void LateUpdate()
    {
        ApplyQueue();
    }

    void ApplyQueue()
    {
        // Without a renderer the component disables itself instead of failing each frame.
        if (m_Renderer == null)
        {
            enabled = false;
            return;
        }

        if (sampleWidget != null && sampleWidget.drawCall != null)
        {
            renderQueue = sampleWidget.drawCall.renderQueue;
            sortOrder = sampleWidget.drawCall.sortingOrder;
        }

        // Outside Play mode the shared material is always changed, which affects every renderer
        // that uses that material.
        if (isInstanceMat && Application.isPlaying)
        {
            if (m_Renderer.material != null)
            {
                m_Renderer.material.renderQueue = renderQueue;
                m_Renderer.sortingOrder = sortOrder;
            }
        }
        else
        {
            if (m_Renderer.sharedMaterial != null)
            {
                m_Renderer.sharedMaterial.renderQueue = renderQueue;
                m_Renderer.sortingOrder = sortOrder;
            }
        }

        // runOnlyOnce stops updates only in Play mode; in the editor the values keep being
        // applied.
        if (runOnlyOnce && Application.isPlaying)
            enabled = false;
    }

	void FixUISizeAnchor()
	{
        if (fixUISizeAnchor)
        {
            // Scale is the screen aspect over 16:9: 1920x1080 gives 1.0, and 2340x1080 gives about
            // 1.22 on x and z.
            float screenRatio = Screen.width * 1f / Screen.height;
            float unityRatio = 16f / 9f;
            transform.localScale = new Vector3(screenRatio / unityRatio, 1, screenRatio / unityRatio);
        }
    }

    void OnDestroy()
    {
        // -1 sets the shared material back to its shader's own queue.
        if (m_Renderer != null && m_Renderer.sharedMaterial != null)
            m_Renderer.sharedMaterial.renderQueue = -1;
    }
}
