//===============================================
//脚本名称：DontDestroyMe
//脚本功能：场景切换时，挂有该脚本的游戏物体不会被销毁
//===============================================
using UnityEngine;

public class DontDestroyMe : MonoBehaviour
{
    private void Awake()
    {
        DontDestroyOnLoad(gameObject);

        // Removing only this component keeps the GameObject persistent, because the flag set above
        // stays in effect.
        Destroy(this); //删除脚本
    }
}
