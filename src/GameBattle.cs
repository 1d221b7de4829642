/*
 * Runs the networked battle state. On logic start it prepares battle objects and connects to the
 * battle server, then asks either to watch or to play, depending on CommonDefine.IsWatching. When
 * the level is ready, StartBattleMain attaches BattleMain to the main camera. Restarting and
 * ending both drop the battle connection and go back through the game server, reconnecting to it
 * first if it is down.
 */
using UnityEngine;
using netData;

public class GameBattle : GameState
{
    #region PreLoad

    protected override void PreLoad()
    {
        base.PreLoad();
        m_SceneName = "GameBattle";
    }
    #endregion

    #region Logic
    protected override void OnLogicStart(params object[] args)
    {
        BattleMain.InitObj();

        // The start or watch request is sent from the OnConnectBattleServer callback, not here, so
        // it goes out only after ConnectToServer reports back.
        NetworkManager.Instance.BattleNet.ConnectToServer(CommonDefine.Server_BATTLE_ADRESS, OnConnectBattleServer);

    }

    void OnConnectBattleServer()
    {
        if (CommonDefine.IsWatching)
        {
            NetLogicManager.Instance.GetNetLogic<BattleNetLogic>().ReqOnlookerBattle();
        }
        else
        {
            NetLogicManager.Instance.GetNetLogic<BattleNetLogic>().ReqStartBattle();
        }
    }
    //当初始化关卡成功的时候再加载AddComponent脚本，不能提前放到关卡上
    public void StartBattleMain()
    {
        GameObject mainCamera = GameObject.FindWithTag("MainCamera");
        // With no camera tagged MainCamera, no BattleMain is added, yet the load is still marked
        // finished and the loading view is hidden.
        if (mainCamera != null)
        {
            mainCamera.AddComponent<BattleMain>();
        }
        m_IsLoadFinished = true;
        GUIManager.Instance.HideView<LoadingView>();
    }

    public void ReStartBattleAgain()
    {
        NetworkManager.Instance.BattleNet.Disconnect();
        if (NetworkManager.Instance.GameNet.IsConnected())
        {
            ReqEnterBattleToGameServer();
        }
        else
        {
            // When the game server link is down, the enter request is deferred by passing it in as
            // the reconnect callback.
            NetworkManager.Instance.GameNet.OnReConnectGameServer(new CommonVoidDelegate(ReqEnterBattleToGameServer));
        }
    }

    void ReqEnterBattleToGameServer()
    {
        if (CommonDefine.IsWatching)
        {
            NetLogicManager.Instance.GetNetLogic<BattleNetLogic>().ReqWatchBattle(CommonDefine.WatchId);
        }
        else
        {
            NetLogicManager.Instance.GetNetLogic<BattleNetLogic>().ReqEnterBattle(string.Empty);
        }
    }
    
    public void EndBattle()
    {
        NetworkManager.Instance.BattleNet.Disconnect();
        if (NetworkManager.Instance.GameNet.IsConnected())
        {
            GameMain.Instance.EnterGameState<GameMenu>();
        }
        else
        {
            // No callback is given here, so this path does not enter GameMenu by itself.
            NetworkManager.Instance.GameNet.OnReConnectGameServer();
        }   
    }

    #endregion
}
