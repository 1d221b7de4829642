/*
 * Holds a friend list snapshot: Init clears and rebuilds all users, puts those flagged as
 * interacting into a second list that shares the same User objects, and copies four counts from
 * the server data.
 */
using UnityEngine;
using System.Collections.Generic;
using netData;

public class FriendManager  
{
    private List<User> m_UserList;

    private List<User> m_InteractList;

    private int m_CNum;
    private int m_FNum;
    private int m_ENum;
    private int m_BNum;

    public int m_ShowIndex;

    public FriendManager()
    {
        m_UserList = new List<User>();
        m_InteractList = new List<User>();
    }

    public List<User> UserList
    {
        get { return m_UserList ;}
    }

    public List<User> InteractList
    {
        get { return m_InteractList;}
    }
    public int CNum
    {
        get {return m_CNum ;}
    }
    public int FNum
    {
        get { return m_FNum ;}
    }
    public int ENum
    {
        get { return m_ENum ;}
    }
    public int BNum
    {
        get { return m_BNum ;}
    }
    
    public void Init(UsersData data)
    {
        m_UserList.Clear();
        m_InteractList.Clear();
        foreach (UserData tempData in data.userList)
        {
            User user = new User(tempData);
            m_UserList.Add(user);
            if (user.m_IsInteract)
            {
                // Same instance as in m_UserList, so a change to a user is seen through both
                // lists.
                m_InteractList.Add(user);
            }
        }
        m_CNum = data.cNum;
        m_FNum = data.fNum;
        m_ENum = data.eNum;
        m_BNum = data.bNum;
    }
}
