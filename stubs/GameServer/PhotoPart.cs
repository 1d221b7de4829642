// Stand-in for the game's servers: photo albums. Each character's photos are its Data.photoList
// (state 1 in review, 2 refused, 3 approved, 4 reported); others see its approved ones only, each
// with whether they like it and have looked at it. Upload, delete and report reach the 2144 photo
// service, which then changes the album through AddPhoto, DeletePhoto and ReportPhoto.
using System.Collections.Generic;
using netData;

public class PhotoPart
{
    private static int s_NextId = 1;
    private World m_World;
    /// <summary>"owner cid|photo id|viewer cid" for each like and each look.</summary>
    private HashSet<string> m_Likes = new HashSet<string>();
    private HashSet<string> m_Browses = new HashSet<string>();

    public PhotoPart(World world)
    {
        m_World = world;
        world.Game.On<StringData>("getUserPhotoList", GetUserPhotoList);
        world.Game.On<DoubleStringData>("likesUserPhoto", (connection, request) => Count(connection, request, m_Likes, 1, "cbLikesPhoto"));
        world.Game.On<DoubleStringData>("cancelLikesPhoto", (connection, request) => Count(connection, request, m_Likes, -1, "cbCancelLikes"));
        world.Game.On<DoubleStringData>("browseUserPhoto", (connection, request) => Count(connection, request, m_Browses, 1, "cbBrowsePhoto"));
    }

    /// <summary>A new approved photo at URL in OWNER's album, pushed to its client.</summary>
    public static PhotoData AddPhoto(ServerChar owner, string url)
    {
        PhotoData photo = new PhotoData();
        photo.id = (s_NextId++).ToString();
        photo.url = url;
        photo.state = 3;
        owner.Data.photoList.Add(photo);
        PhotosData update = new PhotosData();
        update.addList.Add(photo);
        owner.Push("cbUpdatePhoto", update);
        return photo;
    }

    /// <summary>Takes photo ID from OWNER's album; false if it has none such.</summary>
    public static bool DeletePhoto(ServerChar owner, string id)
    {
        if (owner.Data.photoList.RemoveAll(p => p.id == id) == 0)
        {
            return false;
        }
        PhotosData update = new PhotosData();
        update.delList.Add(id);
        owner.Push("cbUpdatePhoto", update);
        return true;
    }

    /// <summary>Marks photo ID of OWNER reported (hidden from others); false if it has none such.</summary>
    public static bool ReportPhoto(ServerChar owner, string id)
    {
        PhotoData photo = owner.Data.photoList.Find(p => p.id == id);
        if (photo == null)
        {
            return false;
        }
        photo.state = 4;
        PhotoStateData state = new PhotoStateData();
        state.id = id;
        state.state = 4;
        PhotosData update = new PhotosData();
        update.updateList.Add(state);
        owner.Push("cbUpdatePhoto", update);
        return true;
    }

    /// <summary>The character a uid or cid names, or null.</summary>
    private ServerChar Find(string id)
    {
        ServerChar c;
        return m_World.ByCid.TryGetValue(id ?? "", out c) || m_World.ByUid.TryGetValue(id ?? "", out c) ? c : null;
    }

    private void GetUserPhotoList(Connection connection, StringData request)
    {
        ServerChar owner = Find(request.data);
        if (owner == null)
        {
            connection.Refuse("1");
            return;
        }
        string viewer = connection.Char.Cid;
        UserPhotosData album = new UserPhotosData();
        album.uid = owner.Uid;
        foreach (PhotoData photo in owner.Data.photoList)
        {
            if (owner.Cid == viewer || photo.state == 3)
            {
                PhotoData seen = (PhotoData)Connection.FromBytes(Connection.ToBytes(photo), typeof(PhotoData));
                seen.isLike = m_Likes.Contains(owner.Cid + "|" + photo.id + "|" + viewer);
                seen.isBrowse = m_Browses.Contains(owner.Cid + "|" + photo.id + "|" + viewer);
                album.photoList.Add(seen);
            }
        }
        connection.Send("cbUserPhotoList", album);
    }

    /// <summary>A like (STEP 1), an unlike (-1) or a look by the asker at photo VALUE of KEY; each
    /// viewer counts once.</summary>
    private void Count(Connection connection, DoubleStringData request, HashSet<string> marks, int step, string reply)
    {
        ServerChar owner = Find(request.key);
        PhotoData photo = owner == null ? null : owner.Data.photoList.Find(p => p.id == request.value && p.state == 3);
        if (photo == null)
        {
            connection.Refuse("1");
            return;
        }
        string mark = owner.Cid + "|" + photo.id + "|" + connection.Char.Cid;
        if (step > 0 ? marks.Add(mark) : marks.Remove(mark))
        {
            if (marks == m_Likes)
            {
                photo.likes += step;
            }
            else
            {
                photo.browses++;
            }
        }
        connection.Send(reply, request);
    }
}
