/*
 * Callback type for network messages, which arrive as an untyped object the handler must cast.
 */
using UnityEngine;

public delegate void NetMessageDelegate(object netMsgObj);
