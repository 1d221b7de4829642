/*
 * Shared mutable static network settings: heartbeat interval, read buffer size in bytes, reply
 * timeout and NetInvalidTime.
 */
using UnityEngine;

public class NetworkDefine
{
    public NetworkDefine()
    {
    }

    ///<summary>
    ///发送心跳包时间间隔，每次发完都重置计时器  
    ///</summary>
    public static float HeartBeatTime = 60f;

    // 最大Buffer
    public static int BufferSize = 512 * 1024;

    //消息回复超时时间
    public static float MsgTimeOut = 20f;

    public static int NetInvalidTime = 1190; //网络被强制断开
}
