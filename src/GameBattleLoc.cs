/*
 * Runs a local battle that loads the same scene as GameBattle but requests the battle through
 * PlayerNetLogic instead of a battle server, then attaches BattleMainLoc to the main camera once
 * the level is ready.
 */
using UnityEngine;

public class GameBattleLoc : GameState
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
        BattleMainLoc.InitObj();
        NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().ReqBattleLoc();
    }

    public void StartBattleMain()
    {
        GameObject mainCamera = GameObject.FindWithTag("MainCamera");
        if (mainCamera != null)
        {
            mainCamera.AddComponent<BattleMainLoc>();
        }

        GUIManager.Instance.HideView<LoadingView>(); 
    }

    public void EndBattle()
    {
        GameMain.Instance.EnterGameState<GameMenu>();
    }

    public void RestartBattle()
    {
        // Re-entering this state exits and then enters the same instance, which restarts the
        // battle.
        GameMain.Instance.EnterGameState<GameBattleLoc>();
    }

    #endregion
}
