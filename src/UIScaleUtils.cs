/*
 * Scales this object uniformly every frame, even in the editor, by the screen's width relative to
 * a 4:3 shape of the same height.
 */
using UnityEngine;

[ExecuteInEditMode]
public class UIScaleUtils : MonoBehaviour {
    private const float BASE_SCREEN_WIDTH = 1024f;
    private const float BASE_SCREEN_HEIGHT = 768f;

    // Use this for initialization
    void Start () {
	
        
	}
	
	// Update is called once per frame
	void Update () {
        AnchorScale();
	}

    private void AnchorScale() {
        // For example, at 1920x1080 the width is 1440 and the scale is 1.333.
        float width = Screen.height * BASE_SCREEN_WIDTH / BASE_SCREEN_HEIGHT;
        float _scale = Screen.width / width;
        transform.localScale = Vector3.one * _scale;
    }
}
