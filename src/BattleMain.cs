/*
 * A Unity component that runs the battle scene. Awake attaches the camera script, shows the battle
 * view and sizes the background from BattleData. The static InitObj fills inactive pools of body,
 * head, necklace, speed-effect, trail and food objects in static lists on SnakeObj and FoodObj,
 * and OnDestroy clears those pools and resets BattleData. Two coroutines started in Start poll
 * BattleData every frame and turn queued snake and food ids into SnakeNet and FoodNet objects.
 * Update then advances the live snakes and foods, drops foods queued for deletion, moves the
 * camera, updates the timer and sends a periodic heartbeat.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using netData;
public class BattleMain:MonoBehaviour
{
    /// <summary>
    /// Milliseconds until the next heartbeat. The small starting value sends the first request
    /// within the first frame or two; after that the interval is reset to 1000.
    /// </summary>
    float heartInterval = 10f;
	void Awake()
	{
		BattleData.Instance().kCamera = Camera.main.gameObject.AddComponent<BattleCamera>();
		GUIManager.Instance.ShowView<BattleView>();
        // Needs a scene object named Bk, and uses the battle size and background already stored in
        // BattleData.
        GameObject.Find("Bk").GetComponent<BattleFieldSetting>().SetWithAndHeight(BattleData.Instance().battleWidth, BattleData.Instance().battleHigth, BattleData.Instance().bk);
        BattleData.Instance().nDelaytime = 0;
	}
    /// <summary>
    /// Static, so it can fill the pools before any battle component exists. Each pool is cleared
    /// and then registered again under its prefab name, which lets a later call reuse the same key.
    /// </summary>
    public static void InitObj()
    {
        SnakeObj.kBodyObjs.Clear();
        List<GameObject> kBodyList = new List<GameObject>();
        GameObject kBodyImage = ResourcesManager.Instance.LoadPrefab("body", "Prefabs");
        // If the prefab does not load, an empty list is still registered under its key, so users
        // find an empty pool rather than no entry.
        if (kBodyImage != null)
        {
            // Body segments and speed effects get 3000 objects each, while heads, necklaces and
            // trails get 50. These counts are shared by all snakes together.
            for (int i = 0; i < 3000; i++) {
                GameObject kTemp = GameObject.Instantiate(kBodyImage) as GameObject;
                kTemp.SetActive(false);
                kBodyList.Add(kTemp);
            }
        }
        SnakeObj.kBodyObjs.Add("body", kBodyList);
		
        SnakeObj.kHeadObjs.Clear();
        List<GameObject> kHeadList = new List<GameObject>();
        GameObject kHeadImage = ResourcesManager.Instance.LoadPrefab("head", "Prefabs");
        if (kHeadImage != null)
        {
            for (int i = 0; i < 50; i++)
            {
                GameObject kTemp = GameObject.Instantiate(kHeadImage) as GameObject;
                kTemp.SetActive(false);
                kHeadList.Add(kTemp);
            }
        }
        SnakeObj.kHeadObjs.Add("head", kHeadList);

        SnakeObj.kNecklaceObjs.Clear();
        List<GameObject> kNecklaceList = new List<GameObject>();
        GameObject kNecklaceImage = ResourcesManager.Instance.LoadPrefab("necklace", "Prefabs");
        if (kNecklaceImage != null)
        {
            for (int i = 0; i < 50; i++)
            {
                GameObject kTemp = GameObject.Instantiate(kNecklaceImage) as GameObject;
                kTemp.SetActive(false);
                kNecklaceList.Add(kTemp);
            }
        }
        SnakeObj.kNecklaceObjs.Add("necklace", kNecklaceList);

        SnakeObj.kSpeedObjs.Clear();
        List<GameObject> kSpeedList = new List<GameObject>();
        GameObject kSpeedImage = ResourcesManager.Instance.LoadPrefab("speed01","Prefabs/speedEffect");
        if (kSpeedImage != null)
        {
            for (int i = 0; i < 3000; i++) {
                GameObject kTemp = GameObject.Instantiate(kSpeedImage) as GameObject;
                kTemp.SetActive(false);
                kSpeedList.Add(kTemp);
            }
        }
        SnakeObj.kSpeedObjs.Add("speed01", kSpeedList);

        SnakeObj.kTrailObjs.Clear();
        List<GameObject> kTrailList = new List<GameObject>();
        GameObject kTrailImage = ResourcesManager.Instance.LoadPrefab("trail01","Prefabs/trailEffect");
        if (kTrailImage != null)
        {
            for (int i = 0; i < 50; i++)
            {
                GameObject kTemp = GameObject.Instantiate(kTrailImage) as GameObject;
                kTemp.SetActive(false);
                kTrailList.Add(kTemp);
            }
        }
        SnakeObj.kTrailObjs.Add("trail01", kTrailList);

        // Resetting the counter restarts the sorting orders at 1 for a fresh pool.
        FoodObj.nObjCount = 0;
        FoodObj.kObjs.Clear();
		
        GameObject kFoodImage = ResourcesManager.Instance.LoadPrefab("food", "Prefabs");
        if (kFoodImage != null)
        {
            for (int i = 0; i < 2000; i++) {
                GameObject kTemp = GameObject.Instantiate(kFoodImage) as GameObject;
                kTemp.SetActive(false);
                FoodObj.kObjs.Add(kTemp);
                FoodObj.nObjCount ++;
                SpriteRenderer kSr = kTemp.GetComponent<SpriteRenderer>();
                // Each food's sortingOrder equals its creation index, from 1 to 2000, so later
                // pooled foods draw above earlier ones.
                kSr.sortingOrder = FoodObj.nObjCount;
            }
        }
    }
	void Start () 
	{
		// Both coroutines loop forever and stop only when this component stops them or is
		// destroyed.
		StartCoroutine(LoadSnakes());
		StartCoroutine(LoadFoods());
	}

	void Update () 
	{
		if (BattleData.Instance().kCurrentSnake != null)
        {
            BattleData.Instance().kCurrentSnake.Update();
        }

        foreach (SnakeNet kSnake in BattleData.Instance().kOtherSnakes.Values)
        {
            kSnake.Update();
        }

        foreach (FoodNet kfood in BattleData.Instance().kFoods.Values)
        {
            kfood.Update();
        }
		
		// Deletion is deferred. FoodNet.Update queues its own id in kFoodDelIds instead of
		// removing itself, because removing it inside the foreach above would change kFoods while
		// it is being enumerated.
		for (int i = 0; i < BattleData.Instance().kFoodDelIds.Count; i ++)
		{
			int id = BattleData.Instance().kFoodDelIds[i];
			// Both the live object and its data are dropped, so a late id for this food in
			// kFoodIdInView finds no data in LoadFoods.
			BattleData.Instance().kFoods.Remove(id);
			BattleData.Instance().kFoodDatas.Remove(id);
		}
		BattleData.Instance().kFoodDelIds.Clear();

        BattleData.Instance().kCamera._Update();

        // Values are in milliseconds. Mode 0 counts down from gameStart and any other mode counts
        // up. For example, with gameStart 60000 and 2.5 s elapsed, timeLeft is 57500 in mode 0 and
        // 62500 otherwise.
        if (BattleData.Instance().timeMode == 0)
        {
            BattleData.Instance().timeLeft = BattleData.Instance().gameStart - (Time.realtimeSinceStartup - BattleData.Instance().startTime) * 1000;
        }
        else
        {
            BattleData.Instance().timeLeft = BattleData.Instance().gameStart + (Time.realtimeSinceStartup - BattleData.Instance().startTime) * 1000;
        }

        // Time.deltaTime is scaled time, so after the first request ReqBattleHeart goes out about
        // once per 1000 ms of game time.
        heartInterval -= Time.deltaTime * 1000;
        if (heartInterval < 0)
        {
            heartInterval = 1000f;
            NetLogicManager.Instance.GetNetLogic<BattleNetLogic>().ReqBattleHeart();
        }
    }
	void OnDestroy()
	{
		// Clearing the static pool lists lets a later InitObj start from empty registries.
		BattleData.Instance().ResetData ();
        SnakeObj.kBodyObjs.Clear();
        SnakeObj.kHeadObjs.Clear();
        SnakeObj.kNecklaceObjs.Clear();
        SnakeObj.kSpeedObjs.Clear();
        SnakeObj.kTrailObjs.Clear();
		FoodObj.kObjs.Clear ();
	}
	IEnumerator LoadSnakes()
	{
        while (true)
        {
            // bCurrentSnakeInit gates the rebuild. The local snake is recreated only when data is
            // present and the flag has been reset, and the previous instance is disposed first.
            if (BattleData.Instance().kCurrentSnakeData != null && !BattleData.Instance().bCurrentSnakeInit)
            {
                if (BattleData.Instance().kCurrentSnake != null)
                {
                    BattleData.Instance().kCurrentSnake.Dispose();
                }
                BattleData.Instance().kCurrentSnake = BattleFactory.CreateSnakeNet(BattleData.Instance().kCurrentSnakeData);
                BattleData.Instance().bCurrentSnakeInit = true;
            }

            // The loop walks backwards because entries are removed during it. Ids with no data, or
            // with headRes 0 (treated as incomplete), stay queued and are retried next frame.
            for (int i = BattleData.Instance().kOtherSnakeIdInView.Count - 1; i >= 0; i--)
            {
                int snId = BattleData.Instance().kOtherSnakeIdInView[i];
                if (BattleData.Instance().kOtherSnakeDatas.ContainsKey(snId))
                {
                    BattleData.SnakeNetData snData = BattleData.Instance().kOtherSnakeDatas[snId];
                    if (snData != null && snData.netData.headRes != 0 )
                    {
                        if (!BattleData.Instance().kOtherSnakes.ContainsKey(snId))
                        {
							
                            SnakeNet snake = BattleFactory.CreateSnakeNet(snData);
                            BattleData.Instance().kOtherSnakes.Add(snData.netData.id, snake);
                            BattleData.Instance().kOtherSnakeIdInView.Remove(snId);
                        }
                    }
                }
            }
            
            // Resumes on the next frame, so the queue is polled once per frame.
            yield return null;
        }
        
	}
	IEnumerator LoadFoods()
	{
        while (true)
        {
            // An id is dequeued once its data entry is non-null, whether or not the food was
            // already created. Ids with no entry, or with a null entry, stay queued and are
            // checked again next frame.
            for (int i = BattleData.Instance().kFoodIdInView.Count - 1; i >= 0; i--)
            {
                int fdid = BattleData.Instance().kFoodIdInView[i];
                if (BattleData.Instance().kFoodDatas.ContainsKey(fdid))
                {
                    FoodData fd = BattleData.Instance().kFoodDatas[fdid];
                    if (fd != null)
                    {
                        if (!BattleData.Instance().kFoods.ContainsKey(fdid))
                        {
                            FoodNet food = BattleFactory.CreateFoodNet(fd);
                            BattleData.Instance().kFoods.Add(fdid, food);
                        }
                        else
                        {
                            Debuger.Log("food ID: " + fdid + " , is already created!");
                        }
                        BattleData.Instance().kFoodIdInView.Remove(fdid);
                    }
                    else
                    {
                        Debuger.Log("food ID: " + fdid + " , is not exist!");
                    }
                }
            }
            yield return null;
        }
    }
}
