/*
 * Loops a 1.5-second effect: gl fades in for a third of a second and then fades out, pta is hidden
 * after two thirds, and at 1.5 seconds both restart.
 */
using UnityEngine;
public class LupaiJingji:MonoBehaviour {
    public UISpriteAnimation pta;
    public UISprite gl;
    private float time;
    void Start () {
        time = Time.time;
        gl.alpha = 0;
    }
    void Update () {
        float tempTime = Time.time - time;
        if (tempTime < 0.3333f)
        {
            // At 1.05 per second, alpha climbs to about 0.35 before the fade-out begins.
            gl.alpha += 1.05f * Time.deltaTime;
        }
        else
        {
            gl.alpha -= 1.05f * Time.deltaTime ;
        }
        if (tempTime>0.6666f)
        {
            pta.gameObject.SetActive(false);
        }
        if (tempTime >1.5f)
        {
            time = Time.time;
            gl.alpha = 0;
            pta.ResetToBeginning();
            pta.gameObject.SetActive(true);
        }
    }
}
