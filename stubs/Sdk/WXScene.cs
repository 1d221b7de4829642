// Stand-in for UniShare's WXScene: the WeChat target a share goes to (chat or Moments). Global namespace: QTGameSdk.cs names it without importing UniShare.
public enum WXScene
{
    WXSceneSession,
    WXSceneTimeline,
}
