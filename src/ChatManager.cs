/*
 * Caches chat for the client: public messages per chat type, private messages per conversation
 * partner, unread counters and the chat room list. ReceiveChat files each message into the right
 * store, trims it to the configured size and raises change events, and the UI reads back through
 * the getters and clear methods. ReceiveChatRoomList and ReceiveSwitchChatRoom maintain the rooms
 * and a short history of joined rooms, matching rooms by sign against GamePlayer.ChatUserSign.
 */
using UnityEngine;
using System.Collections.Generic;
using netData;
public class ChatManager
{
    /// <summary>
    /// Per-list message cap read from the global config; each stored list drops its oldest entry
    /// once it reaches this size.
    /// </summary>
    private int m_ChatLimit;

    private Dictionary<ChatType, List<ChatData>> m_PubChatMsgDic;
    /// <summary>
    /// Unread counts per chat type for the red-dot badges; private chat is counted here too, under
    /// its own type.
    /// </summary>
    private Dictionary<ChatType, int> m_ChatNewSignDic;

    private Dictionary<string, List<ChatData>> m_PrivateChatMsgDic;
    private Dictionary<string, ChatData> m_PrivatePlayerDic;
    private Dictionary<string, int> m_NewChatNumDic;

    private List<ChatRoomData> m_ChatRoomsList;
    /// <summary>
    /// Rooms the player has been in, newest last, holding at most two entries (see
    /// ReceiveSwitchChatRoom).
    /// </summary>
    private List<ChatRoomData> m_ChatedRoomList;

    private float m_ChatTimeLimit;


    public ChatManager()
    {
        m_PubChatMsgDic = new Dictionary<ChatType, List<ChatData>>();
        m_ChatNewSignDic = new Dictionary<ChatType, int>();

        m_PrivateChatMsgDic = new Dictionary<string, List<ChatData>>();
        m_PrivatePlayerDic = new Dictionary<string, ChatData>();
        m_NewChatNumDic = new Dictionary<string, int>();

        m_ChatRoomsList = new List<ChatRoomData>();
        m_ChatedRoomList = new List<ChatRoomData>();

        m_ChatLimit =  DataManager.Instance.GlobalDescContainer.GetMaxChatNumber();
        m_ChatTimeLimit = DataManager.Instance.GlobalDescContainer.GetChatTimeLimit();
    }

    public int ChatLimitNum
    {
        get { return m_ChatLimit;}
    }
    public Dictionary<string, List<ChatData>> PrivateChatMsgDic
    {
        get { return m_PrivateChatMsgDic; }
    }

    public Dictionary<string, ChatData> PrivatePlayerList
    {
        get { return m_PrivatePlayerDic; }
    }

    public List<ChatRoomData> ChatRoomsList
    {
        get { return m_ChatRoomsList; }
    }

    public List<ChatRoomData> ChatedRoomList
    {
        get { return m_ChatedRoomList; }
    }

    public float MaxChatInterval
    {
        get {return m_ChatTimeLimit;}
    }

    public void ReceiveChat(ChatData data)
    {
        // Messages without text are dropped before any store or counter changes.
        if (data.msg == null)
        {
            Debuger.LogWarning("ChatManager: msg is null!");
            return;
        }
        //已收到的消息
        if (data.type != (int)ChatType.PrivateChatType)
        {
            //公共聊天
            List<ChatData> msgList = null;
            if (!m_PubChatMsgDic.TryGetValue((ChatType)data.type, out msgList))
            {
                msgList = new List<ChatData>();
                m_PubChatMsgDic[(ChatType)data.type] = msgList;
            }

            // Trimming before adding keeps the list at m_ChatLimit: with a limit of 50, the 51st
            // message removes the oldest and the count stays 50.
            if (msgList.Count == m_ChatLimit)
            {
                msgList.RemoveAt(0);
            }
            msgList.Add(data);
        }
        else
        {
            //私聊
            List<ChatData> msgList = null;
            // A private message is filed under the other party: the sender's uid normally, but the
            // recipient's uid when the local player sent it, so both directions share one
            // conversation list.
            string uid = data.uid;
            if (GamePlayer.Instance.Uid == data.uid)
            {
                uid = data.toUid;
            }
            if (!m_PrivateChatMsgDic.TryGetValue(uid, out msgList))
            {
                msgList = new List<ChatData>();
                m_PrivateChatMsgDic[uid] = msgList;
            }

            if (msgList.Count == m_ChatLimit)
            {
                msgList.RemoveAt(0);
            }
            msgList.Add(data);

            // Only a message from someone else touches the partner list; a new partner raises
            // AddPrivatePlayer, a known one just has its stored latest message replaced.
            if (GamePlayer.Instance.Uid != data.uid)
            {
                if (!m_PrivatePlayerDic.ContainsKey(data.uid))
                {
                    m_PrivatePlayerDic.Add(data.uid, data);
                    LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.AddPrivatePlayer);
                }
                else
                {
                    m_PrivatePlayerDic[data.uid] = data;
                }
            }
       
            if (m_NewChatNumDic.ContainsKey(data.uid))
            {
                m_NewChatNumDic[data.uid]++;
            }
            else
            {
                m_NewChatNumDic.Add(data.uid, 1);
            }
        }

        //聊天红点更新
        if (!m_ChatNewSignDic.ContainsKey((ChatType)data.type))
        {
            m_ChatNewSignDic[(ChatType)data.type] = 0;
        }
        // Every accepted message, public or private, bumps its type's badge count before
        // AddChatMsg is sent with the message.
        m_ChatNewSignDic[(ChatType)data.type]++;

        LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.AddChatMsg,data);
    }
    public void OnPrivateChat(CharBaseData info)
    {
        // Opens a conversation without any message by adding a partner entry built from the
        // character info; an existing partner is left unchanged and no event fires.
        if (!m_PrivatePlayerDic.ContainsKey(info.cid))
        {
            ChatData data = new ChatData();
            data.uid = info.cid;
            data.faceUrl = info.iconUrl;
            data.name = info.name;
            data.region = info.region;
            m_PrivatePlayerDic.Add(data.uid, data);
            LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.AddPrivatePlayer);
        }
    }

    /// <summary>
    /// 清除聊天新消息
    /// </summary>
    /// <param name="chatType"></param>
   public void ClearNewSign(ChatType chatType)
    {
        m_ChatNewSignDic[chatType] = 0;
    }
    public int GetNewSignNum(ChatType chatType)
    {
        if (m_ChatNewSignDic.ContainsKey(chatType))
        {
            return m_ChatNewSignDic[chatType];
        }
        return 0;
    }
    public void ReceiveChatRoomList(ChatRoomsData data)
    {
        // The new list replaces the old one, then each joined room copies the current player count
        // from the room with the same sign so the history shows fresh numbers.
        m_ChatRoomsList = data.roomList;
        for (int i = 0; i < m_ChatedRoomList.Count; i++)
        {
            for (int j = 0; j < data.roomList.Count; j++)
            {
                if (m_ChatedRoomList[i].sign == data.roomList[j].sign)
                {
                    m_ChatedRoomList[i].nowNum = data.roomList[j].nowNum;
                    break;
                }
            }
        }
        TryIntoChatServer();
        LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.ChatRoomUpdate);
    }


    private void TryIntoChatServer()
    {
        // Does nothing while the chat connection is up; only a disconnected client picks a room.
        if (NetworkManager.Instance.ChatNet.IsConnected())
        {
            return;
        }
        ChatRoomData roomData = null;
        if (m_ChatRoomsList != null && m_ChatRoomsList.Count > 0)
        {
            for (int i = 0; i < m_ChatRoomsList.Count; i++)
            {
                // The first room with nowNum below maxNum wins, e.g. rooms at 100/100 and 40/100
                // pick the second.
                if (m_ChatRoomsList[i].maxNum > m_ChatRoomsList[i].nowNum)
                {
                    roomData = m_ChatRoomsList[i];
                    break;
                }
            }
        }
        // When a room is found, its address and sign are stored first and the connect call comes
        // last.
        if (roomData != null)
        {
            //初始化聊天室地址
            CommonDefine.Server_CHAT_ADRESS.ip = roomData.ip;
            CommonDefine.Server_CHAT_ADRESS.port = roomData.port;
            //重新设置chat唯一码
            GamePlayer.SetChatUserSign(roomData.sign);
            //聊天室切换
            GameMain.Instance.GetGameState<GameStart>().ConnectChatServer();
        }
        else
        {
            Debuger.Log("All chat room is full...");
        }
    }

    /// <summary>
    /// 获取公共聊天列表
    /// </summary>
    /// <param name="chatType"></param>
    /// <returns></returns>
    public List<ChatData> GetPubMsgList(ChatType chatType)
    {
        List<ChatData> datalist = null;
        m_PubChatMsgDic.TryGetValue(chatType, out datalist);
      
        // Null when no message of that type has arrived yet; the same holds for GetPrivateMsg with
        // an unknown uid.
        return datalist;
    }
    /// <summary>
    /// 获取私聊缓存消息的未读消息数目
    /// </summary>
    /// <param name="uid"></param>
    /// <returns></returns>
    public int GetPrivateMsgNewSignNum(string uid)
    {
        int num;
        if (m_NewChatNumDic.TryGetValue(uid, out num))
        {
            return num;
        }
        return 0;
    }

    /// <summary>
    /// 清除私聊缓存消息 
    /// </summary>
    /// <param name="uid"></param>
    public void ClearPrivateMsgNewSign(string uid)
    {
        if (m_NewChatNumDic.ContainsKey(uid))
        {
            // Only existing counters are reset; an unknown uid stays absent, which
            // GetPrivateMsgNewSignNum reads as 0 anyway.
            m_NewChatNumDic[uid] = 0;
        }
    }

    /// <summary>
    /// 获取私聊缓存消息
    /// </summary>
    /// <param name="uid"></param>
    /// <returns></returns>
    public List<ChatData> GetPrivateMsg(string uid)
    {
        List<ChatData> datalist = null;
        m_PrivateChatMsgDic.TryGetValue(uid, out datalist);
        return datalist;
    }
    /// <summary>
    /// 清空国家消息
    /// </summary>
    public void ReceiveSwitchChatRoom()
    {
        // Switching rooms clears only the public messages of the commonality type; other chat
        // types and private chats stay.
        if (m_PubChatMsgDic.ContainsKey(ChatType.CommonalityType))
        {
            m_PubChatMsgDic[ChatType.CommonalityType].Clear();
        }

        for (int i = 0; i < m_ChatRoomsList.Count; i++)
        {
            ChatRoomData roomData = m_ChatRoomsList[i];
            // For the room matching the player's sign: an entry already in the history is
            // refreshed and the method returns after one event; otherwise the oldest is dropped
            // when two are stored and the room is appended.
            if (roomData.sign == GamePlayer.ChatUserSign)
            {
                for (int j = 0; j < m_ChatedRoomList.Count; j++)
                {
                    if (m_ChatedRoomList[j].sign == roomData.sign)
                    {
                        m_ChatedRoomList[j] = roomData;
                        LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.ChatRoomUpdate);
                        return;
                    }
                }
                if (m_ChatedRoomList.Count == 2)
                {
                    m_ChatedRoomList.RemoveAt(0);
                }
                m_ChatedRoomList.Add(roomData);
            }
        }

        LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.ChatRoomUpdate);
    }

    public ChatRoomData GetCurChatRoom()
    {
        for (int i = 0; i < m_ChatRoomsList.Count; i++)
        {
            ChatRoomData roomData = m_ChatRoomsList[i];
            // Returns null when no listed room carries the current chat sign, e.g. while the room
            // list is still empty.
            if (roomData.sign == GamePlayer.ChatUserSign)
            {
                return roomData;
            }
        }
        return null;
    }
    public string GetCurChatRoomName()
    {
        ChatRoomData data=GetCurChatRoom();
        if (data != null)
            return data.name;
        return string.Empty;
    }
}
