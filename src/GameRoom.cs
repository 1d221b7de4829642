/*
 * Holds the client's copy of one battle room and of the lobby's room list. UpdateData sets the
 * owner, players and room number; UpdateRoomData sets the name, time, mode and password;
 * UpdateRoomList sets the list of rooms. Callers read these back through the getters, and can edit
 * the player list in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using netData;


public class GameRoom
{
    private string m_Name;
    private string m_RoomNum;
    private string m_RoomPwd;
    /// <summary>
    /// Room time is 10 until UpdateRoomData overwrites it.
    /// </summary>
    private int m_GameTime = 10;
    private int m_Mode;
    private string m_RoomOwnerId;

    private List<BattleInviteChar> m_PlayerList;
    /// <summary>
    /// 房间列表
    /// </summary>
    private List<BattleRoomData> m_RoomList;
   
    public GameRoom()
    {
        m_PlayerList = new List<BattleInviteChar>();
    }

    public string Name
    {
        get
        {
            return m_Name;
        }
    }

    public string RoomNum
    {
        get
        {
            return m_RoomNum;
        }
    }

    public int GameTime
    {
        get
        {
            return m_GameTime;
        }
    }

    public string RoomPwd
    {
        get
        {
            return m_RoomPwd;
        }
    }

    public int Mode
    {
        get
        {
            return m_Mode;
        }
    }

    public string RoomOwenId
    {
        get
        {
            return m_RoomOwnerId;
        }
    }

    public List<BattleInviteChar> PlayerList
    {
        get
        {
            return m_PlayerList;
        }
    }

    /// <summary>
    /// Stays null until UpdateRoomList has run once, so readers such as the room browser depend on
    /// that call.
    /// </summary>
    public List<BattleRoomData> RoomList
    {
        get
        {
            return m_RoomList;
        }
    }

    public void UpdateData(IntoGameBattleRoome data)
    {
        m_RoomOwnerId = data.cuid;
        // Stores the incoming list object itself, since List is a reference type, so later
        // removals and additions act on the list held by data.
        m_PlayerList = data.charList;
        m_RoomNum = data.roomId;
       
    }

    public void UpdateRoomOwener(string name)
    {
        m_RoomOwnerId = name;
    }

    public void UpdateRoomData(RoomInfo data)
    {
        m_Name = data.roomName;
        m_GameTime = data.roomTime;
        m_Mode = data.roomType;
        m_RoomPwd = data.password;
    }

    public void UpdatePlayerList(string playerId)
    {
        // Matches on uid, so callers pass the player's id rather than the player object.
        for (int i = 0; i < m_PlayerList.Count; i++)
        {
            if (m_PlayerList[i].uid == playerId)
            {
                m_PlayerList.Remove(m_PlayerList[i]);
            }
        }
    }

    public void UpdataPlayerListAdd(BattleInviteChar data)
    {
        // List.Contains uses the element type's equality to find an entry already held, and skips
        // the add when it finds one.
        if (!m_PlayerList.Contains(data))
        {
            m_PlayerList.Add(data);
        }
    }

    public void UpdateRoomList(BattleRoomsData data)
    {
        m_RoomList = data.roomList;
    }
}
