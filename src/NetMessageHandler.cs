/*
 * Pairs a message object type with the delegate that handles it.
 */
using System;

public class NetMessageHandler
{
    public System.Type MsgObjType;
    public NetMessageDelegate MsgHandleFunc;
}
