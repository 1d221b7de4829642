/*
 * Handles two general replies. A heartbeat's value is passed to CommonHelper.SyncTimestamp to sync
 * the clock, and an error code is turned into text and shown in a mask popup.
 */
using UnityEngine;
using netData;

public class CommonNetLogic : BaseNetLogic
{
    public CommonNetLogic() 
    {
    }

    protected override void OnLoad()
    {
        NetMessageDispatcher.Instance.RegisterMsgHandler<LongData>("cbHeartbeat", OnHeartBeatResp);	        
		NetMessageDispatcher.Instance.RegisterMsgHandler<StringData>("cbError", OnErrorCodeResp);    
    }

    private void OnHeartBeatResp(object netMsgObj)
    {
        LongData data = netMsgObj as LongData;
        if (data != null)
        {
			Debuger.Log("OnHeartBeatResp: " + data.data);            
            CommonHelper.SyncTimestamp(data.data);
        }
    }

	private void OnErrorCodeResp(object netMsgObj)
	{
        StringData data = netMsgObj as StringData;
		if (data != null)
		{
			Debuger.Log("OnErrorCodeResp: " + data.data);
			// The payload is an error code, turned into display text in the same way as the battle
			// kick reply.
			string text = DataManager.Instance.ErrorCodeDescContainer.GetContent(data.data);
			PopUIManager.Instance.ShowMask(text);
		}
	}
}
