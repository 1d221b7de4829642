using UnityEngine;

/// <summary>
/// The battle field's background (the scene object "Bk"): the field spans 0..width and 0..height,
/// so the background sprite, one unit square, is centred on it and scaled to its size.
/// </summary>
public class BattleFieldSetting : MonoBehaviour
{
    public void SetWithAndHeight(float width, float height, string map)
    {
        GetComponent<SpriteRenderer>().sprite = ResourcesManager.Instance.LoadSpriteFromPrefab(map);
        transform.position = new Vector3(width / 2, height / 2, 0);
        transform.localScale = new Vector3(width, height, 1);
    }
}
