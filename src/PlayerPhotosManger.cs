using System.Collections;
using System.Collections.Generic;
using System.IO;
using MiniJSON;
using netData;

/// <summary>
/// The player's own album and the album of the player last looked at. Likes, browses and head
/// changes go to the game server; upload, delete and report go to the 2144 photo service, whose
/// change then comes back from the game server as cbUpdatePhoto.
/// </summary>
public class PlayerPhotosManger
{
    private List<PhotoData> m_PhotoList = new List<PhotoData>();
    public List<PhotoData> PhotoList
    {
        get { return m_PhotoList; }
    }

    private List<PhotoData> m_OthersPhotoList = new List<PhotoData>();
    public List<PhotoData> OthersPhotoList
    {
        get { return m_OthersPhotoList; }
    }

    public void Init(List<PhotoData> photoList)
    {
        m_PhotoList = new List<PhotoData>(photoList);
        m_OthersPhotoList.Clear();
    }

    #region 请求
    /// <summary>
    /// Asks for any player's album, the player's own included; the reply is sorted by uid.
    /// </summary>
    public void GetOtherPlayerPhotos(string uid)
    {
        NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().RequestUserPhotoList(uid);
    }

    /// <summary>
    /// Opens the camera or the gallery; the cropped picture is uploaded when the device hands it
    /// back.
    /// </summary>
    public void AddPhoto(ECropHeadType type)
    {
        QTGameSdk.SetDcimDelegate(OnCropPhoto);
        QTGameSdk.GetCropHead(type);
    }

    public void DeletePhoto(string photoId)
    {
        QTGameSdk.RequestDeletePhotoTo2144(photoId, OnPhotoServiceResp, true);
    }

    public void RequestLikePhoto(string uid, string photoId)
    {
        NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().ReqLikePhoto(uid, photoId);
    }

    public void RequestCancelLikesPhoto(string uid, string photoId)
    {
        NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().ReqCancelLikesPhoto(uid, photoId);
    }

    public void RequestBrowsePhoto(string uid, string photoId)
    {
        NetLogicManager.Instance.GetNetLogic<PlayerNetLogic>().ReqBrowsePhoto(uid, photoId);
    }

    public void ReportPhoto(string uid, string photoId)
    {
        QTGameSdk.ReportPhotoTo2144(uid, photoId, OnPhotoServiceResp, true);
    }

    /// <summary>
    /// The device names the file it saved the cropped picture to.
    /// </summary>
    void OnCropPhoto(string picPath)
    {
        if (!File.Exists(picPath))
        {
            Debuger.LogWarning("PlayerPhotosManger: cropped photo not found@" + picPath);
            return;
        }
        QTGameSdk.UploadTextureTo2144(File.ReadAllBytes(picPath), OnPhotoServiceResp, true);
    }

    /// <summary>
    /// The 2144 service answers {"status":"success",...} or puts its message under "0".
    /// </summary>
    void OnPhotoServiceResp(string jsonStr)
    {
        Hashtable hashtable = MiniJsonExtensions.hashtableFromJson(CommonHelper.ConvertUnicodeToChinese(jsonStr));
        if (hashtable != null && hashtable.ContainsKey("status") && hashtable["status"].ToString() != "success")
        {
            PopUIManager.Instance.ShowDirectMask(hashtable["0"].ToString());
        }
    }
    #endregion

    #region 服务器消息
    public void UpdateSelfPotoList(List<PhotoData> photoList)
    {
        m_PhotoList = new List<PhotoData>(photoList);
    }

    public void SetOtherPhotoList(List<PhotoData> photoList)
    {
        m_OthersPhotoList = new List<PhotoData>(photoList);
        LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.UserPhotoList);
    }

    public void ReceiveAddPhoto(List<PhotoData> addList)
    {
        m_PhotoList.AddRange(addList);
    }

    public void ReceiveDeletePhoto(List<string> delList)
    {
        m_PhotoList.RemoveAll(photo => delList.Contains(photo.id));
    }

    /// <summary>
    /// Review state changes (see PhotoState) of the player's own photos.
    /// </summary>
    public void ReceiveUpdatePhoto(List<PhotoStateData> updateList)
    {
        for (int i = 0; i < updateList.Count; i++)
        {
            PhotoData photo = FindPhoto(m_PhotoList, updateList[i].id);
            if (photo != null)
            {
                photo.state = updateList[i].state;
            }
        }
    }

    /// <summary>
    /// The new head url: a preset face id or the url of an approved photo.
    /// </summary>
    public void RespToggleHeadImg(string iconUrl)
    {
        GamePlayer.Instance.IconUrl = iconUrl;
        LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.PlayerChangeHeadImg);
    }

    /// <summary>
    /// key is the owner's uid, value the photo id, as in the request.
    /// </summary>
    public void ReceiveLikesPhoto(DoubleStringData data)
    {
        PhotoData photo = FindPhoto(m_OthersPhotoList, data.value);
        if (photo != null && !photo.isLike)
        {
            photo.isLike = true;
            photo.likes++;
            LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.OtherPhotosUpdate);
        }
    }

    public void ReceiveCancelLikesPhoto(DoubleStringData data)
    {
        PhotoData photo = FindPhoto(m_OthersPhotoList, data.value);
        if (photo != null && photo.isLike)
        {
            photo.isLike = false;
            photo.likes--;
            LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.OtherPhotosUpdate);
        }
    }

    public void ReceiveBrowsLikesPhoto(DoubleStringData data)
    {
        PhotoData photo = FindPhoto(m_OthersPhotoList, data.value);
        if (photo != null && !photo.isBrowse)
        {
            photo.isBrowse = true;
            photo.browses++;
            LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.OtherPhotosUpdate);
        }
    }
    #endregion

    PhotoData FindPhoto(List<PhotoData> list, string photoId)
    {
        return list.Find(photo => photo.id == photoId);
    }
}
