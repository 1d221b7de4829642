using System.Collections.Generic;
using UnityEngine;
using netData;

/// <summary>
/// State of the network battle, filled from the battle server's replies.
/// </summary>
public class BattleData
{
    public BattleCamera kCamera;
    public SnakeNet kCurrentSnake;
    public SnakeNetData kCurrentSnakeData;
    public bool bCurrentSnakeInit;
    public Dictionary<int, SnakeNet> kOtherSnakes;
    public Dictionary<int, SnakeNetData> kOtherSnakeDatas;
    public List<int> kOtherSnakeIdInView;
    /// <summary>
    /// Time of the last snake info request per snake id, in realtimeSinceStartup seconds.
    /// </summary>
    public Dictionary<int, float> kOtherSnakeDataReq;
    public Dictionary<int, FoodNet> kFoods;
    public Dictionary<int, FoodData> kFoodDatas;
    public List<int> kFoodIdInView;
    public List<int> kFoodDelIds;
    public SnakesRankData kSnakesRankData;

    public long battleId;
    public int battleTempId;
    public int battleTeamId;
    public int battleUIType;
    public int timeMode;
    public int teamLengthMax;
    public float battleWidth;
    public float battleHigth;
    public int foodIndexMin;
    public int foodIndexMax;
    public string bk;
    public string music;
    /// <summary>
    /// Milliseconds; gameStart is the server's overTime and startTime the local start in seconds.
    /// </summary>
    public float timeLeft;
    public int gameStart;
    public float startTime;

    public int nDelaytime;
    public int nLastServerTickTime;
    public int synId;
    public int lookers;
    public int killCurrent;
    public int killTotal;
    public int totalAddFoodCount;
    public int totalDelFoodCount;

    static BattleData m_instance;

    static public BattleData Instance()
    {
        if (m_instance == null)
        {
            m_instance = new BattleData();
        }
        return m_instance;
    }

    private BattleData()
    {
        ResetData();
    }

    /// <summary>
    /// Empties the per-battle state; the collections stay usable, since the start reply fills them
    /// right after.
    /// </summary>
    public void ResetData()
    {
        kCamera = null;
        kCurrentSnake = null;
        kCurrentSnakeData = null;
        bCurrentSnakeInit = false;
        kOtherSnakes = new Dictionary<int, SnakeNet>();
        kOtherSnakeDatas = new Dictionary<int, SnakeNetData>();
        kOtherSnakeIdInView = new List<int>();
        kOtherSnakeDataReq = new Dictionary<int, float>();
        kFoods = new Dictionary<int, FoodNet>();
        kFoodDatas = new Dictionary<int, FoodData>();
        kFoodIdInView = new List<int>();
        kFoodDelIds = new List<int>();
        kSnakesRankData = null;
        synId = 0;
        lookers = 0;
        killCurrent = 0;
        killTotal = 0;
        nDelaytime = 0;
        totalAddFoodCount = 0;
        totalDelFoodCount = 0;
    }

    /// <summary>
    /// A snake's server data with its path in world units (the server sends hundredths).
    /// </summary>
    public class SnakeNetData
    {
        public SnakeData netData;
        public Vector2 kHeadPos;
        /// <summary>
        /// Path points behind the head, from the head to the tail.
        /// </summary>
        public List<Vector2> kPaths = new List<Vector2>();

        public SnakeNetData(SnakeData data)
        {
            netData = data;
            RefreshPath(data.length, data.headPoint, data.roadMap);
        }

        public void RefreshPath(int length, MapPointData headPoint, List<MapPointData> roadMap)
        {
            netData.length = length;
            kHeadPos = new Vector2(headPoint.x / 100f, headPoint.y / 100f);
            kPaths.Clear();
            for (int i = 0; i < roadMap.Count; i++)
            {
                kPaths.Add(new Vector2(roadMap[i].x / 100f, roadMap[i].y / 100f));
            }
        }
    }
}
