/*
 * Drives the client's login and account flows by registering handlers for the login, game and chat
 * server replies, sending the matching requests, and reacting to each reply by updating shared
 * static state such as GamePlayer, CommonDefine, AccountManager and InputPopView. The main path
 * starts when ReqEnterLoginServer sends pspLogin on LoginNet. A cbGameIpPort reply then stores the
 * game address and sign and connects to the game server, after which ReqEnterGameServer sends that
 * sign as getCharInfo. A cbEnterGame reply builds the player and enters GameMenu. Other requests
 * register, bind or log in accounts, and kick replies tear down a connection and tell the user
 * why.
 */
using System;
using netData;

/// <summary>
/// Each Req method builds one payload and sends it on LoginNet or GameNet; each private handler
/// takes the reply as an object and casts it to the payload type it was registered with.
/// </summary>
public class LoginNetLogic : BaseNetLogic
{
	#region public function

	public LoginNetLogic() : base ()
	{}

	#endregion

	#region protected function
	/// <summary>
	/// Handlers must be registered here before any reply arrives, because each one is keyed by the
	/// reply name together with the payload type it is decoded into.
	/// </summary>
	protected override void OnLoad()
	{
		NetMessageDispatcher.Instance.RegisterMsgHandler<ServerIpData>("cbGameIpPort", OnEnterLoginServerResp);
		NetMessageDispatcher.Instance.RegisterMsgHandler<ServerIpData>("cbPspLoginFailed", OnLoginFailedResp);
		NetMessageDispatcher.Instance.RegisterMsgHandler<IntData>("cbQueue", OnLoginQueueResp);
		NetMessageDispatcher.Instance.RegisterMsgHandler<QuickParamsData>("cbQuickReg", OnQickRegisterResp);
		NetMessageDispatcher.Instance.RegisterMsgHandler<CharInitData>("cbEnterGame", OnEnterGameResp);
		NetMessageDispatcher.Instance.RegisterMsgHandler<StringData>("cbPlayerInvalid", OnPlayerInvalidResp);
		NetMessageDispatcher.Instance.RegisterMsgHandler<ServerIpData>("cbChatIpPort", OnEnterChatResp);

		//手机验证登录
		NetMessageDispatcher.Instance.RegisterMsgHandler<BindMobileData>("cbMobileLogin", OnMobilephoneLoginResp);
		// The in-game and login-screen mobile logins reply under different names, so each reaches
		// its own handler even though both carry BindMobileData.
		NetMessageDispatcher.Instance.RegisterMsgHandler<BindMobileData>("cbLoginMobileLogin", OnMobilephoneLoginResp2);

		// 2144用户注册
		NetMessageDispatcher.Instance.RegisterMsgHandler<BindAccData>("cbLoginFormalAcc", OnAccount2144Register2);
		// 2144用户登录
		NetMessageDispatcher.Instance.RegisterMsgHandler<BindAccData>("cbLoginAccLoginVerify", OnAccount2144Login2);

		//登录服被踢下线
		NetMessageDispatcher.Instance.RegisterMsgHandler<StringData>("cbLoginKick", OnLoginKickResp);
		// 游戏服被踢下线
		NetMessageDispatcher.Instance.RegisterMsgHandler<StringData>("cbGameKick", OnGameKickResp);
		// 聊天服被踢下线
		NetMessageDispatcher.Instance.RegisterMsgHandler<StringData>("cbChatKick", OnChatKickResp);


		// 	临时用户注册
		NetMessageDispatcher.Instance.RegisterMsgHandler<BindAccData>("cbAccRegister", OnGetAccountBindResp);

		// 	用户登录(帐号+密码模式)
		NetMessageDispatcher.Instance.RegisterMsgHandler<BindAccData>("cbAccLoginVerify", OnReceiveAccountLoginVerity);

		//	正式用户注册
		NetMessageDispatcher.Instance.RegisterMsgHandler<BindAccData>("cbFormalRegisterAcc", OnGetFormalAccountBindResp);

		//登录登录服务器
		NetMessageDispatcher.Instance.AddNetMsgMap("pspLogin", "cbGameIpPort");
		// pspLogin is linked to three reply names: the game server address, a login failure and a
		// queue position.
		NetMessageDispatcher.Instance.AddNetMsgMap("pspLogin", "cbPspLoginFailed");
		NetMessageDispatcher.Instance.AddNetMsgMap("pspLogin", "cbQueue");
		// 进入游戏
		NetMessageDispatcher.Instance.AddNetMsgMap("getCharInfo", "cbEnterGame");
		// getCharInfo is linked to two outcomes: character data on success, or a string when the
		// player is invalid.
		NetMessageDispatcher.Instance.AddNetMsgMap("getCharInfo", "cbPlayerInvalid");

		//正规化用户
		NetMessageDispatcher.Instance.AddNetMsgMap("accRegister", "cbAccRegister");
		// 登录帐号系 --rallelin
		NetMessageDispatcher.Instance.AddNetMsgMap("accLoginVerify", "cbAccLoginVerify");
		// 正式用户注册
		NetMessageDispatcher.Instance.AddNetMsgMap("formalRegisterAcc", "cbFormalRegisterAcc");
	}

	#endregion

	#region public function

	/// <summary>
	/// Only the None and SyncLoginCer environments send a login request; any other value returns
	/// without contacting the login server.
	/// </summary>
	public void ReqEnterLoginServer()
	{
		// The two environments differ in what they send as credentials: the None path may send an
		// account and password, while the SyncLoginCer path sends a uid and token.
		switch (CommonDefine.SDKEnvironment)
		{
			case SDK_ENVIRONMENT.None: //连接测试服等待SDK登录
				{
					ReqLoginByQuaberexAccount();
					break;
				}

			case SDK_ENVIRONMENT.SyncLoginCer: //连接正式服等待SDK登录
				{
					ReqLoginBySDKAccount();
					break;
				}

			default:
				break;
		}
	}

    /// <summary>
    /// 记录设备唯一标识 和UID建立映射关系
    /// </summary>
	void ReqLoginByQuaberexAccount()
	{
		LoginParamsData paramsData = new LoginParamsData();
		// A stored ClientUniqueUserId takes priority, and in that case no password is sent; only
		// when it is null or empty do the saved account and password go out.
		if (!String.IsNullOrEmpty(GamePlayer.ClientUniqueUserId))
		{
			Debuger.Log("LoginQuaberexAccount: enter loginServer by guest@ " + GamePlayer.ClientUniqueUserId);
			paramsData.userName = GamePlayer.ClientUniqueUserId;
		}
		else
		{
			Debuger.Log("LoginQuaberexAccount: enter loginServer by accountAndPwd@ " + GamePlayer.PlayerAccount);
			paramsData.userName = GamePlayer.PlayerAccount;
			paramsData.password = GamePlayer.PlayerPassword;
		}
		// Both branches add the same psp, protocol version and device id, so the server always
		// receives these fields.
		paramsData.psp = CommonDefine.Psp;
		paramsData.version = CommonDefine.ProtoVersion;
		paramsData.deviceId = CommonDefine.DeviceId;
		NetworkManager.Instance.LoginNet.Send("pspLogin", paramsData);
	}

	void ReqLoginBySDKAccount()
	{
		LoginParamsData paramsData = new LoginParamsData();
		// When no uid is stored, userName and token keep their LoginParamsData defaults, so only
		// psp, version and deviceId are set. OnQickRegisterResp is what fills ClientUniqueUserId
		// and LoginToken from a cbQuickReg reply, after which a later call takes the uid-and-token
		// branch.
		if (String.IsNullOrEmpty(GamePlayer.ClientUniqueUserId))
		{
			Debuger.Log("LoginSDKAccount: enter loginServer by guest...");
		}
		else
		{
			Debuger.Log("LoginSDKAccount: enter loginServer by uidAndToken@ " + GamePlayer.ClientUniqueUserId);
			paramsData.userName = GamePlayer.ClientUniqueUserId;
			paramsData.token = GamePlayer.LoginToken;
		}
		paramsData.psp = CommonDefine.Psp;
		paramsData.version = CommonDefine.ProtoVersion;
		paramsData.deviceId = CommonDefine.DeviceId;
		NetworkManager.Instance.LoginNet.Send("pspLogin", paramsData);
	}

	public void ReqEnterGameServer()
	{
		StringData data = new StringData();
		// GameUserSign is set by OnEnterLoginServerResp from the login server's reply, so this
		// request only carries a meaningful sign after that handler has run.
		data.data = GamePlayer.GameUserSign;
		NetworkManager.Instance.GameNet.Send("getCharInfo", data);
	}

	//游戏内登录短信验证
	public void ReqLoginMobilephone(string smsCode)
	{
		// The mobile number and SMS token are read from AccountManager statics that must be filled
		// before the code is submitted. The reply comes back as cbMobileLogin.
		MobileParamsData data = new MobileParamsData();
		data.mobile = AccountManager.MsgLoginMobilenum;
		data.smstoken = AccountManager.MsgLoginMobiletoken;
		data.vcode = smsCode;
		NetworkManager.Instance.GameNet.Send("mobileLogin", data);
	}

	//登录界面登录短信验证
	public void ReqLoginMobilePhone2(string smsCode)
    {
        MobileParamsData data = new MobileParamsData();
        data.mobile = AccountManager.MsgLoginMobilenum;
        data.smstoken = AccountManager.MsgLoginMobiletoken;
        data.vcode = smsCode;
        // Unlike the in-game variant, this one adds psp and goes over LoginNet; its reply is
        // cbLoginMobileLogin.
        data.psp = CommonDefine.Psp;
        NetworkManager.Instance.LoginNet.Send("loginMobileLogin", data);
    }

	//帐号系统临时用户注册
	public void ReqBindAccount(string account, string password)
	{
        AccRegisterData data = new AccRegisterData();
        // Sends the current uid and token together with the new credentials. The cbAccRegister
        // reply is handled by OnGetAccountBindResp.
        data.uid = GamePlayer.ClientUniqueUserId;
		data.token = GamePlayer.LoginToken;
		data.userName = account;
		data.password = password;
        NetworkManager.Instance.GameNet.Send("accRegister", data);
	}

	//帐号系统正式用户注册
	public void ReqFormalBindAccount(string account, string password)
	{
		DoubleStringData data = new DoubleStringData();
		data.key = account;
		data.value = password;
        // The reply, cbFormalRegisterAcc, goes to OnGetFormalAccountBindResp, which adopts the
        // returned identity and resets the game.
        NetworkManager.Instance.GameNet.Send("formalRegisterAcc", data);
	}

	//帐号系统正式用户注册 -- 用于登录页面
	public void ReqFormalBindAccount2(string account, string password)
	{
		LoginPspParamsData data = new LoginPspParamsData();
		data.userName = account;
		data.password = password;
		data.psp = CommonDefine.Psp;
		// The cbLoginFormalAcc reply is handled by OnAccount2144Register2.
		NetworkManager.Instance.LoginNet.Send("loginFormalAcc", data);
	}

	//帐号系统登录(帐号+密码模式)
	public void ReqLoginByAccount(string account, string password)
	{
		DoubleStringData data = new DoubleStringData();
		data.key = account;
		data.value = password;
		// The account name is saved before the request is sent, so it is still available after the
		// reply has been handled.
		AccountManager.AccountTemp = data.key;
        NetworkManager.Instance.GameNet.Send("accLoginVerify", data);
	}

	//帐号系统登录(用于登录界面)
	public void ReqLoginByAccount2(string account, string password)
	{
		LoginPspParamsData data = new LoginPspParamsData();
		data.userName = account;
		data.password = password;
		data.psp = CommonDefine.Psp;
		// The cbLoginAccLoginVerify reply is handled by OnAccount2144Login2.
		NetworkManager.Instance.LoginNet.Send("loginAccLoginVerify", data);
	}

	#endregion

	#region
	private void OnEnterLoginServerResp(object netMsgObj)
	{
		Debuger.Log("OnEnterLoginServerResp...");
		ServerIpData resp = netMsgObj as ServerIpData;
        if (resp != null)
        {
            // The login connection is closed first. The game address and sign are then written
            // before ConnectGameServer is called, so that call sees the new values.
            NetworkManager.Instance.LoginNet.Disconnect();
            CommonDefine.Server_GAME_ADRESS.ip = resp.ip;
            CommonDefine.Server_GAME_ADRESS.port = resp.port;
			CommonDefine.Server_GAME_ADRESS.url = resp.url;
            GamePlayer.SetGameUserSign(resp.sign);
            GameMain.Instance.GetGameState<GameStart>().ConnectGameServer();
        }
	}

	private void OnLoginQueueResp(object netMsgObj)
	{
		IntData resp = netMsgObj as IntData;
		if (resp != null)
		{
			Debuger.Log("OnLoginQueueResp: " + resp.data);
			// The queue position in resp.data is pushed to LoginQueueView through a forced logic
			// event.
			LogicEventDispatcher.Instance.SendLogicEventForce<LoginQueueView>(LogicEventType.OnLoginQueue, resp.data);
		}
	}

	private void OnLoginFailedResp(object netMsgObj)
	{
		StringData resp = netMsgObj as StringData;

        // The local Unix time is resynced on every failure reply, whatever its payload.
        long longTime = CommonHelper.GetTimeSeconds(long.Parse(CommonHelper.GetUnixTimeStamp()));
        CommonHelper.SyncTimestamp(longTime);

		if (resp == null)
		{
			// The blank input popup is shown only when the payload is not a StringData.
			PopUIManager.Instance.ShowInput(" ", " ");
		}
	}

	private void OnQickRegisterResp(object netMsgObj)
	{
		QuickParamsData resp = netMsgObj as QuickParamsData;
        if (resp != null)
        {
			Debuger.Log("OnServerGuestFirstLogin : Guest Uid@" + resp.uid);
            // The uid and token stored here are what ReqLoginBySDKAccount later sends on its
            // uid-and-token branch.
            GamePlayer.ClientUniqueUserId = resp.uid;
			GamePlayer.LoginToken = resp.token;
        }
	}

	private void OnEnterGameResp(object netMsgObj)
	{
		CharInitData resp = netMsgObj as CharInitData;
        if (resp != null)
        {
            Debuger.Log("OnEnterGame: " + resp.name);
            // The player instance and the register or login tracking call happen only when no
            // instance exists yet. Init runs on every reply, so later replies refresh the existing
            // player.
            if (GamePlayer.Instance == null)
            {
                //第一次进入游戏 创建GamePlayer实例，并初始化GamePlayer数据
                GamePlayer.CreateInstance();
                if (resp.isFirstEnter)
                {
					// 设备ID和UID绑定
                    TDAdTracking.TrackRegister(resp.uid);
                }
                else
                {
                    TDAdTracking.TrackLogin(resp.uid);
                }
            }
            GamePlayer.Instance.Init(resp);
            NetworkManager.Instance.GameNet.StartHeartBeat();
            // GameMenu is entered only when it is not already the current state, so a repeated
            // reply does not enter it again.
            if (!GameMain.Instance.IsGameState<GameMenu>())
            {
                GameMain.Instance.EnterGameState<GameMenu>();
			}
        }
	}

	private void OnPlayerInvalidResp(object netMsgObj)
	{
		StringData resp = netMsgObj as StringData;
		if (resp != null)
		{
			Debuger.Log("Player data invalid...");
			// Closing the NetDisconnect popup calls OnReStartGame, which resets the game.
			PopUIManager.Instance.ShowMode("NetDisconnect", OnReStartGame);
		}
	}

	private void OnMobilephoneLoginResp(object netMsgObj)
	{
		// 记录2144对应的 uid、token、手机号 作为后续的索引
		BindMobileData resp = netMsgObj as BindMobileData;
		// resp is used without a null check. The uid, token and mobile are kept in InputPopView
		// statics so that OnSureCreatPhone can read them when it runs, now or from a dialog.
		InputPopView.m_LoginUid = resp.uid;
		InputPopView.m_LoginToken = resp.token;
		InputPopView.m_PhoneNum = resp.mobile;

		// A false result switches accounts: a guest must confirm in a dialog first, while any
		// other login way switches at once.
		if (!resp.result)
		{
			if(GamePlayer.Instance.GetAccountManager().GetLoginWay() == ELoginWay.Guest)
            {
				PopUIManager.Instance.ShowDialog("AccountSureLogin", InputPopView.OnSureCreatPhone);
			}
			else
			{
				InputPopView.OnSureCreatPhone();
			}

			Debuger.Log("Change account to : uid@" + resp.uid);
		}
		else
		{
			// A true result always shows a dialog, with a different message key for guests. Both
			// dialogs confirm into the same OnSureCreatPhone callback.
			if(GamePlayer.Instance.GetAccountManager().GetLoginWay() == ELoginWay.Guest)
            {
				PopUIManager.Instance.ShowDialog("PhoneNotExistsTourist", InputPopView.OnSureCreatPhone);
			}
			else
			{
				PopUIManager.Instance.ShowDialog("PhoneNotExists", InputPopView.OnSureCreatPhone);
			}
		}
	}

	// 登录界面的回调
	private void OnMobilephoneLoginResp2(object netMsgObj)
	{
		BindMobileData resp = netMsgObj as BindMobileData;
		InputPopView.m_LoginUid = resp.uid;
		InputPopView.m_LoginToken = resp.token;
		InputPopView.m_PhoneNum = resp.mobile;
		// On the login screen no dialog is shown; the stored values are used straight away.
		InputPopView.OnSureCreatPhone();
	}

	// 帐号系统用户注册(帐号+密码模式)
	private void OnAccount2144Register2(object netMsgObj)
	{
		BindAccData resp = netMsgObj as BindAccData;
		// The token, uid and username are all stored and the account is recorded before ResetGame,
		// so the restarted game picks up the new identity.
		GamePlayer.LoginToken = resp.token;
		GamePlayer.ClientUniqueUserId = resp.uid;
		AccountManager.AccountTemp = resp.username;
        AccountManager.Add2144Account(GamePlayer.ClientUniqueUserId, GamePlayer.LoginToken, AccountManager.AccountTemp);
        GameMain.Instance.ResetGame();
	}

	// 帐号系统用户登录(帐号+密码模式)
	private void OnAccount2144Login2(object netMsgObj)
	{
		BindAccData resp = netMsgObj as BindAccData;
		// Only InputPopView's uid and token are set here, not GamePlayer's;
		// OnSureChangeLoginRegister2 is left to act on them.
		InputPopView.m_LoginUid = resp.uid;
		InputPopView.m_LoginToken = resp.token;
		AccountManager.AccountTemp = resp.username;
		InputPopView.OnSureChangeLoginRegister2();
	}

	private void OnReStartGame(params object[] args)
	{
		GameMain.Instance.ResetGame();
	}

	private void OnLoginKickResp(object netMsgObj)
	{
		StringData resp = netMsgObj as StringData;
		if (resp != null)
		{
			// The login connection is kicked before the popup opens. resp.data is an error code
			// whose description is looked up and shown, and closing the popup resets the game
			// through OnKickGame.
			NetworkManager.Instance.LoginNet.KickOut();
			string dataResult = DataManager.Instance.ErrorCodeDescContainer.GetContent(resp.data);
			PopUIManager.Instance.ShowMode(dataResult, OnKickGame);
		}
	}

	private void OnGameKickResp(object netMsgObj)
	{
		StringData resp = netMsgObj as StringData;
		if (resp != null)
		{
			NetworkManager.Instance.GameNet.KickOut();
			string dataResult = DataManager.Instance.ErrorCodeDescContainer.GetContent(resp.data);
			PopUIManager.Instance.ShowMode(dataResult,OnKickGame);
		}
	}

	private void OnChatKickResp(object netMsgObj)
	{
		StringData resp = netMsgObj as StringData;
		if (resp != null)
		{
			NetworkManager.Instance.ChatNet.KickOut();
			string dataResult = DataManager.Instance.ErrorCodeDescContainer.GetContent(resp.data);
			// A chat kick shows only a mask with the error description and does not reset the
			// game, unlike login and game kicks.
			PopUIManager.Instance.ShowMask(dataResult);
		}
	}

	private void OnKickGame(params object[] args)
	{
		GameMain.Instance.ResetGame();
	}

	private void OnEnterChatResp(object netMsgObj)
	{
		Debuger.Log("OnEnterChatResp...");
		ServerIpData resp = netMsgObj as ServerIpData;
		// A reply with an empty ip or a zero port is ignored, leaving the previous chat address
		// and sign in place.
		if (resp != null && (string.IsNullOrEmpty(resp.ip) || resp.port == 0))
		{
			Debuger.LogWarning("IP is null or port is 0");
			return;
		}
        if (resp != null)
        {
			CommonDefine.Server_CHAT_ADRESS.ip = resp.ip;
			CommonDefine.Server_CHAT_ADRESS.port = resp.port;
			CommonDefine.Server_CHAT_ADRESS.url = resp.url;
            GamePlayer.SetChatUserSign(resp.sign);
            GameMain.Instance.GetGameState<GameStart>().ConnectChatServer();
        }
    }

	private void OnGetAccountBindResp(object netMsgObj)
	{
		BindAccData resp = netMsgObj as BindAccData;
		// InputPopView is filled for both outcomes, so OnSureLogin can read these values from
		// either dialog.
		InputPopView.m_LoginUid = resp.uid;
		InputPopView.m_UserName = resp.username;
		InputPopView.m_LoginToken = resp.token;
		if (resp.result)
		{
			// On success the new identity is adopted and recorded without a game reset, unlike the
			// formal registration handler.
			GamePlayer.LoginToken = resp.token;
			GamePlayer.ClientUniqueUserId = resp.uid;
			AccountManager.Add2144Account(GamePlayer.ClientUniqueUserId, GamePlayer.LoginToken, resp.username);
		}
		else
		{
			//账户已经存在
			if(GamePlayer.Instance.GetAccountManager().GetLoginWay() == ELoginWay.Guest)
            {
				PopUIManager.Instance.ShowDialog("AccountAlreadyTourist", InputPopView.OnSureLogin);
			}
			else
			{
				PopUIManager.Instance.ShowDialog("AccountAlreadyExists", InputPopView.OnSureLogin);
			}
		}
	}

	private void OnGetFormalAccountBindResp(object netMsgObj)
	{
		BindAccData resp = netMsgObj as BindAccData;
		// The token, uid and username are all stored and the account is recorded before ResetGame,
		// so the reset starts under the new identity.
		GamePlayer.LoginToken = resp.token;
		GamePlayer.ClientUniqueUserId = resp.uid;
		AccountManager.AccountTemp = resp.username;
		AccountManager.Add2144Account(GamePlayer.ClientUniqueUserId, GamePlayer.LoginToken, resp.username);
        GameMain.Instance.ResetGame();
	}

	private void OnReceiveAccountLoginVerity(object netMsgObj)
	{
		BindAccData resp = netMsgObj as BindAccData;
		InputPopView.m_LoginUid = resp.uid;
		InputPopView.m_LoginToken = resp.token;

		// m_Change2144 selects how the reply is read: with 2 only a true result acts, with 1 only
		// a false result acts, and any other value just stores the uid and token.
		if(InputPopView.m_Change2144 == 2)
		{
			if(resp.result)
			{
				if(GamePlayer.Instance.GetAccountManager().GetLoginWay() == ELoginWay.Guest)
                {
					PopUIManager.Instance.ShowDialog("AccountCreat", InputPopView.OnSureChangeLogin);
				}
				else
				{
					PopUIManager.Instance.ShowDialog("AccountNotFound", InputPopView.OnSureChangeLoginFormal);
				}
			}
		}
		else if(InputPopView.m_Change2144 == 1)
		{
			// A false result means the account exists: a guest must confirm in a dialog, while any
			// other login way continues at once.
			if (!resp.result)
			{
				//账户已经存在  如果为保存状态则进行登陆
				if(GamePlayer.Instance.GetAccountManager().GetLoginWay() == ELoginWay.Guest)
                {
					PopUIManager.Instance.ShowDialog("AccountSureLogin", InputPopView.OnSureChangeLoginRegister);
				}
				else
				{
					InputPopView.OnSureChangeLoginRegister();
				}
			}
		}

	}


	#endregion


}
