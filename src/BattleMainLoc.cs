/*
 * Runs a local snake battle: Awake prepares the shared battle data, the camera component, the view
 * and the field, and two coroutines then keep about 100 foods around the player and respawn snakes
 * whose timers have run out. Update drives per-frame snake and food updates, a once-a-second
 * energy ranking and the camera, while FixedUpdate splits each logic period into phases for
 * movement and AI, for collisions and deaths, and for food and body positions. InitObj fills the
 * object pools kept on SnakeObj and FoodObj, and OnDestroy resets the data and empties those
 * pools.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public  class BattleMainLoc : MonoBehaviour
{    
    void Awake()
    {
        // Created here, before Start and the first FixedUpdate, because both coroutines and the
        // collision pass add to or walk this list.
        BattleDataLoc.Instance().kAllSnakeLoc = new List<SnakeLoc>();                
        // Adding the component runs its Awake at once, so its zoom is set from kCurrentSnake only
        // if one is already assigned.
        BattleDataLoc.Instance().kCamera = Camera.main.gameObject.AddComponent<BattleCameraLoc>();             
        GUIManager.Instance.ShowView<BattleLocView>();

        GameObject bk = GameObject.Find("Bk");
        // Field size and background are read from battleWidth, battleHigth and bk here, so they
        // need to be filled before this Awake runs.
        bk.GetComponent<BattleFieldSetting>().SetWithAndHeight(BattleDataLoc.Instance().battleWidth, BattleDataLoc.Instance().battleHigth, BattleDataLoc.Instance().bk);
    }

    /// <summary>
    /// Builds inactive object pools up front: 3000 body pieces, 50 heads, 50 necklaces, 3000 speed
    /// effects, 50 trails and 2000 foods. Each pool is cleared before its entry is added, so a
    /// second call starts from empty, and a prefab that fails to load still gets an empty list
    /// under its key.
    /// </summary>
    public static void InitObj()
    {
        SnakeObj.kBodyObjs.Clear();
        List<GameObject> bodyList = new List<GameObject>();
        GameObject body = ResourcesManager.Instance.LoadPrefab("body", "Prefabs");
        if (body != null)
        {
            for (int i = 0; i < 3000; i++)
            {
                GameObject bodyObj = Instantiate(body) as GameObject;
                bodyObj.SetActive(false);
                bodyList.Add(bodyObj);
            }
        }
        SnakeObj.kBodyObjs.Add("body", bodyList);

        SnakeObj.kHeadObjs.Clear();
        List<GameObject> headList = new List<GameObject>();
        GameObject head = ResourcesManager.Instance.LoadPrefab("head", "Prefabs");
        if (head != null)
        {
            for (int i = 0; i < 50; i++)
            {
                GameObject headObj = Instantiate(head) as GameObject;
                headObj.SetActive(false);
                headList.Add(headObj);
            }
        }
        SnakeObj.kHeadObjs.Add("head", headList);

        SnakeObj.kNecklaceObjs.Clear();
        List<GameObject> necklaceList = new List<GameObject>();
        GameObject necklace = ResourcesManager.Instance.LoadPrefab("necklace", "Prefabs");
        if (necklace != null)
        {
            for (int i = 0; i < 50; i++)
            {
                GameObject necklaceObj = Instantiate(necklace) as GameObject;
                necklaceObj.SetActive(false);
                necklaceList.Add(necklaceObj);
            }
        }
        SnakeObj.kNecklaceObjs.Add("necklace", necklaceList);


        SnakeObj.kSpeedObjs.Clear();
        List<GameObject> speedList01 = new List<GameObject>();
        GameObject speed01 = ResourcesManager.Instance.LoadPrefab("speed01", "Prefabs/speedEffect");
        if (speed01 != null)
        {
            for (int i = 0; i < 3000; i++)
            {
                GameObject speed01Obj = Instantiate(speed01) as GameObject;
                speed01Obj.SetActive(false);
                speedList01.Add(speed01Obj);
            }
        }
        SnakeObj.kSpeedObjs.Add("speed01", speedList01);


        SnakeObj.kTrailObjs.Clear();
        List<GameObject> trail01 = new List<GameObject>();
        GameObject trai = ResourcesManager.Instance.LoadPrefab("trail01", "Prefabs/trailEffect");
        if (trai != null)
        {
            for (int i = 0; i < 50; i++)
            {
                GameObject trailObj01 = Instantiate(trai) as GameObject;
                trailObj01.SetActive(false);
                trail01.Add(trailObj01);
            }
        }
        SnakeObj.kTrailObjs.Add("trail01", trail01);

        // Pooled foods get rising sorting orders 1 to 2000 so overlapping foods keep a fixed draw
        // order; FoodObj continues this count for foods it creates beyond the pool.
        FoodObj.nObjCount = 0;
        FoodObj.kObjs.Clear();
        GameObject food = ResourcesManager.Instance.LoadPrefab("food", "Prefabs");
        if (food != null)
        {
            for (int i = 0; i < 2000; i++)
            {
                GameObject foodObj = Instantiate(food) as GameObject;
                foodObj.SetActive(false);
                FoodObj.kObjs.Add(foodObj);

                FoodObj.nObjCount++;
                var spr = foodObj.GetComponent<SpriteRenderer>();
                spr.sortingOrder = FoodObj.nObjCount;

            }
        }
    }

    void Start()
    {
        // Both coroutines loop forever and run for the life of this object.
        StartCoroutine(LoadFoods());
        StartCoroutine(LoadSnakes());
    }

    void Update()
    {
        if (BattleDataLoc.Instance().kCurrentSnake != null)
        {
            BattleDataLoc.Instance().kCurrentSnake.Update();
        }

        if (BattleDataLoc.Instance().kOtherSnakes != null)
        {
            foreach (SnakeLoc kSnake in BattleDataLoc.Instance().kOtherSnakes.Values)
            {
                kSnake.Update();
            }
        }

        if (BattleDataLoc.Instance().kFoods != null)
        {
            // Walking from the end means an entry removed at the current index does not cause the
            // next one to be skipped.
            for (int i = BattleDataLoc.Instance().kFoods.Count - 1; i >= 0; i--)
            {
                BattleDataLoc.Instance().kFoods[i].Update();
            }
        }
        // _timeRank counts down in milliseconds, so the ranking pass runs about once per 1000 ms.
        _timeRank -= Time.deltaTime * 1000;
        if (_timeRank < 0)
        {
            _timeRank = 1000;
            // All slots are freed first so the pass below can fill them afresh.
            for (int i = 0; i < BattleDataLoc.Instance().kRank.Length; i++)
            {
                BattleDataLoc.Instance().kRank[i].rank = -1;
            }

            // The loop runs one past the list; index Count stands for the player's own data, so
            // the player is ranked together with the others.
            for (int i = 0; i <= BattleDataLoc.Instance().kSnakeDataLocs.Count; i++)
            {
                SnakeDataLoc ss = i == BattleDataLoc.Instance().kSnakeDataLocs.Count ? BattleDataLoc.Instance().kSelfSnakeDataLoc : BattleDataLoc.Instance().kSnakeDataLocs[i];
                // rank is the number of snakes with strictly more energy, so equal energies share
                // a rank: energies 50, 30, 30 give ranks 0, 1, 1.
                ss.rank = 0;
                for (int j = 0; j <= BattleDataLoc.Instance().kSnakeDataLocs.Count; j++)
                {
                    SnakeDataLoc sRank = j == BattleDataLoc.Instance().kSnakeDataLocs.Count ? BattleDataLoc.Instance().kSelfSnakeDataLoc : BattleDataLoc.Instance().kSnakeDataLocs[j];
                    if (ss != sRank)
                    {
                        if (ss.energy < sRank.energy)
                        {
                            ss.rank++;
                        }
                    }
                }
                // Starting at rank and taking the first free slot puts ties in consecutive slots:
                // the second snake with rank 1 lands in slot 2. A rank at or past kRank.Length is
                // not recorded.
                for (int j = ss.rank; j <  BattleDataLoc.Instance().kRank.Length; j++)
                {
                    if (BattleDataLoc.Instance().kRank[j].rank == -1)
                    {
                        BattleDataLoc.Instance().kRank[j].rank = ss.rank;
                        BattleDataLoc.Instance().kRank[j].energy = ss.energy;
                        BattleDataLoc.Instance().kRank[j].name = ss.name;
                        break;
                    }
                }
            }
            // Listeners are told once per pass, after all slots are filled.
            LogicEventDispatcher.Instance.SendLogicEvent(LogicEventType.Battle_Rank_Update);
        }

        
        BattleDataLoc.Instance().kCamera._Update();
        // timeLeft accumulates elapsed milliseconds.
        BattleDataLoc.Instance().timeLeft += Time.deltaTime * 1000f;
    }

    /// <summary>
    /// _logicUpdateTime counts down by the fixed step from clientFrameInterval, and its value picks
    /// the phase: below 0.001 the movement and AI step runs and the timer restarts, below 0.017
    /// collisions run, above 0.030 foods and bodies update, and from 0.017 to 0.030 nothing runs.
    /// It starts at 0, so the first call runs the logic step. With a 0.012 s step the calls then
    /// see 0.035, 0.023, 0.011 and -0.001: food and body, idle, collisions, then logic.
    /// </summary>
    void FixedUpdate()
    {
        if(_logicUpdateTime < 0.001f)
        {
            if (BattleDataLoc.Instance().kCurrentSnake != null)
            {
                BattleDataLoc.Instance().kCurrentSnake.LogicUpdate();
            }

            if (BattleDataLoc.Instance().kOtherSnakes != null)
            {                
                foreach (SnakeLoc kSnake in BattleDataLoc.Instance().kOtherSnakes.Values)
                {
                    // Only the other snakes run AI before their logic step.
                    kSnake.AI();
                    kSnake.LogicUpdate();
                }
            }
            _logicUpdateTime = BattleConstant.clientFrameInterval;
        }
        else if (_logicUpdateTime < 0.017f)
        {
            // Walking backwards lets a dead snake be removed with RemoveAt(i) without skipping the
            // next one; a snake killed by the wall check skips the snake-against-snake test.
            for (int i = BattleDataLoc.Instance().kAllSnakeLoc.Count - 1; i >= 0; i--)
            {
                SnakeLoc kLhsSnake = BattleDataLoc.Instance().kAllSnakeLoc[i];                
                kLhsSnake.CheckWallHit();      

                if (!kLhsSnake.IsDead())
                {
                    for (int j = BattleDataLoc.Instance().kAllSnakeLoc.Count - 1; j >= 0; j--)
                    {
                        SnakeLoc kRhsSnake = BattleDataLoc.Instance().kAllSnakeLoc[j]; 
                        if (kLhsSnake != kRhsSnake)
                        {
                            bool isKill = kLhsSnake.CheckSnakeHit(kRhsSnake);
                            if (isKill)
                            {
                                // After one kill, the remaining snakes are not checked against
                                // this snake in this pass.
                                break;
                            }

                        }
                    }    
                }        

                if (kLhsSnake.IsDead())
                {                            
                    BattleDataLoc.Instance().kAllSnakeLoc.RemoveAt(i);
                    if(kLhsSnake == BattleDataLoc.Instance().kCurrentSnake)//是自己
                    {
                        // Clearing kCurrentSnake lets LoadSnakes respawn the player once
                        // selfData.deadTime is below zero.
                        BattleDataLoc.Instance().kCurrentSnake = null;
                    }
                    else//不是自己
                    {
                        // Once the id is gone from kOtherSnakes, LoadSnakes can create a new snake
                        // for this data when its deadTime drops below zero.
                        BattleDataLoc.Instance().kOtherSnakes.Remove(kLhsSnake.GetID());
                    } 
                }       
            }
        }
        else if (_logicUpdateTime > 0.030f)
        {
            if (BattleDataLoc.Instance().kFoods != null)
            {
                for (int i = 0; i < BattleDataLoc.Instance().kFoods.Count; i++)
                {
                    BattleDataLoc.Instance().kFoods[i].LogicUpdate();
                }
            }

            if (BattleDataLoc.Instance().kCurrentSnake != null)
            {
                BattleDataLoc.Instance().kCurrentSnake.CalcBodyPosByHeadPathInUpDate();
            }
            if (BattleDataLoc.Instance().kOtherSnakes != null)
            {
                foreach (SnakeLoc kSnake in BattleDataLoc.Instance().kOtherSnakes.Values)
                {
                    // Other snakes check visibility before their bodies are laid out; the player's
                    // snake skips this check.
                    kSnake.CheckInCamera();
                    kSnake.CalcBodyPosByHeadPathInUpDate();
                }
            }            
        }
        // Decremented after the phase is chosen, so the new value selects the phase on the next
        // fixed step.
        _logicUpdateTime -= Time.fixedDeltaTime;        
    }

    void OnDestroy()
    {
        // ResetData clears the shared references, and the pool lists lose only their references;
        // the pooled objects themselves are not destroyed here.
        BattleDataLoc.Instance().ResetData();
        SnakeObj.kBodyObjs.Clear();
        SnakeObj.kHeadObjs.Clear();
        SnakeObj.kNecklaceObjs.Clear();
        SnakeObj.kSpeedObjs.Clear();
        SnakeObj.kTrailObjs.Clear();
        FoodObj.kObjs.Clear();

    }

    IEnumerator LoadFoods()
    {
        // A fresh list each battle; Update and FixedUpdate skip foods while it is still null.
        BattleDataLoc.Instance().kFoods = new List<FoodLoc>();
        int singleMax = DataManager.Instance.GlobalDescContainer.GetMaxEnergy();
        int singleMin = DataManager.Instance.GlobalDescContainer.GetMinEnergy();

        while (true)
        {
            if(BattleDataLoc.Instance().kCurrentSnake != null)
            {
                // Tops the list back up to 100 within one frame whenever foods are removed, and
                // only while the player's snake exists, since foods are placed around it.
                while (BattleDataLoc.Instance().kFoods.Count < 100)
                {
                    // Integer Random.Range excludes the maximum, so energy runs from singleMin to
                    // singleMax - 1; the colour index below likewise never reaches foodIndexMax.
                    int eg = UnityEngine.Random.Range(singleMin, singleMax);
                    Vector2 cameraV = BattleDataLoc.Instance().kCamera.GetCameraRect();
                    // Foods land in a box of plus or minus GetCameraRect around the player: with a
                    // rect of (85.44, 48) and the snake at (500, 500), x lies in 414.56 to 585.44
                    // and y in 452 to 548.
                    float x = UnityEngine.Random.Range(-cameraV.x, cameraV.x) + BattleDataLoc.Instance().kCurrentSnake.GetPos().x;
                    float y = UnityEngine.Random.Range(-cameraV.y, cameraV.y) + BattleDataLoc.Instance().kCurrentSnake.GetPos().y;
                    FoodLoc fod = BattleFactory.CreateFoodLoc(foodIndex, eg, UnityEngine.Random.Range(BattleDataLoc.Instance().foodIndexMin, BattleDataLoc.Instance().foodIndexMax), new Vector2(x, y));
                    BattleDataLoc.Instance().kFoods.Add(fod);
                    // foodIndex is static, so ids stay unique for as long as it is not reset.
                    foodIndex++;
                }
            }
            yield return null;
        }
    }

    IEnumerator LoadSnakes()
    {
        BattleDataLoc.Instance().kOtherSnakes = new Dictionary<long, SnakeLoc>();

        while (true)
        {           
            if (BattleDataLoc.Instance().kCurrentSnake == null)
            {
                SnakeDataLoc selfData = BattleDataLoc.Instance().kSelfSnakeDataLoc;
                // The player's snake spawns at the field centre with a random heading and a body
                // one shorter than the configured initial length; integer division puts the centre
                // of a 1001-wide field at 500.
                if(selfData.deadTime < 0)
                {
                    Vector2 psR = new Vector2(BattleDataLoc.Instance().battleWidth / 2, BattleDataLoc.Instance().battleHigth / 2);
                    var bodyInit = DataManager.Instance.GlobalDescContainer.GetSnakeInitLength() - 1;
                    BattleDataLoc.Instance().kCurrentSnake = BattleFactory.CreateSnakeLoc(selfData, psR, UnityEngine.Random.Range(0, 360), bodyInit);
                    BattleDataLoc.Instance().kAllSnakeLoc.Add(BattleDataLoc.Instance().kCurrentSnake);
                }
            }


            for (int i = 0; i < BattleDataLoc.Instance().kSnakeDataLocs.Count; i++)
            {
                SnakeDataLoc locData = BattleDataLoc.Instance().kSnakeDataLocs[i];
                // deadTime counts down in milliseconds each frame and is clamped to 0 once it
                // passes zero, so a snake already on the field stays at 0.
                locData.deadTime -= (int)(Time.deltaTime * 1000);
                if (locData.deadTime < 0)
                {
                    locData.deadTime = 0;
                    if (!BattleDataLoc.Instance().kOtherSnakes.ContainsKey(locData.id))
                    {
                        // The spawn point is in the middle three fifths of the field: a width of
                        // 1000 gives x from 200 to 799, because integer Range excludes the
                        // maximum.
                        Vector2 psR = new Vector2(UnityEngine.Random.Range(BattleDataLoc.Instance().battleWidth / 5, BattleDataLoc.Instance().battleWidth * 4 / 5), UnityEngine.Random.Range(BattleDataLoc.Instance().battleHigth / 5, BattleDataLoc.Instance().battleHigth * 4 / 5));

                        // Body length is drawn from 12 to 69, as the integer maximum is exclusive.
                        SnakeLoc loc = BattleFactory.CreateSnakeLoc(locData, psR, UnityEngine.Random.Range(0, 360), UnityEngine.Random.Range(12, 70));
                        BattleDataLoc.Instance().kOtherSnakes.Add(locData.id, loc);
                        BattleDataLoc.Instance().kAllSnakeLoc.Add(loc);
                    }
                }
            }
            yield return null;
        }
    }

    /// <summary>
    /// Seconds until the next logic step; starting at 0 makes the first FixedUpdate run it.
    /// </summary>
    float _logicUpdateTime = 0;
    float _timeRank = 1000;
    public static int foodIndex = 0;
}
