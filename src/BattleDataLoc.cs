/*
 * Holds the shared state of one local battle as a lazily created singleton: snakes, foods, ranking
 * slots, field size and the player's snake, which BattleMainLoc and BattleCameraLoc read and write
 * every frame.
 */
using System.Collections.Generic;

public class BattleDataLoc
{
    public BattleCameraLoc kCamera;
    public SnakeDataLoc kSelfSnakeDataLoc;
    public List<SnakeDataLoc> kSnakeDataLocs;
    public Dictionary<long, SnakeLoc> kOtherSnakes;
    public List<SnakeLoc> kAllSnakeLoc;
    public List<FoodLoc> kFoods;
    public LocRankData[] kRank;

    public SnakeLoc kCurrentSnake;

    public int battleTempId;
    public int battleUIType;
    public long battleId;
    public int battleHigth;
    public int battleWidth;
    public int foodIndexMin;
    public int foodIndexMax;
    public float timeLeft;
    public string bk;
    public string music;

    public bool isJoystick = true;

    static public BattleDataLoc Instance()
    {
        if (m_instance == null)
        {
            m_instance = new BattleDataLoc();
        }
        return m_instance;
    }

    private BattleDataLoc()
    {
    }

    /// <summary>
    /// Drops the per-battle references; kRank, timeLeft, isJoystick and the food colour range keep
    /// their values.
    /// </summary>
    public void ResetData()
    {
        kSelfSnakeDataLoc = null;
        kCurrentSnake = null;
        battleId = 0;
        battleHigth = 0;
        battleWidth = 0;
        kSnakeDataLocs = null;
        kOtherSnakes = null;
        kAllSnakeLoc = null;
        kFoods = null;
        kCamera = null;
    }

    public class LocRankData
    {
        public string name;
        /// <summary>
        /// -1 marks a free slot for the ranking pass in BattleMainLoc.
        /// </summary>
        public int rank = -1;
        public int energy;
    }


    static BattleDataLoc m_instance;
}
