/// <summary>
/// One snake of the single-player battle (the player or a robot); it outlives the SnakeLoc that
/// shows it, so it keeps the score and the respawn countdown between lives.
/// </summary>
public class SnakeDataLoc
{
    /// <summary>
    /// -1 for the player, the robot's id otherwise (key of BattleDataLoc.kOtherSnakes).
    /// </summary>
    public int id;
    public string name;
    public int headRes;
    public int eyeRes;
    public int bodyRes;
    public int tipRes;
    public int ghostRes;
    public int lightRes;
    public int lv;
    public int sex;
    public int region;
    public string resCode;
    /// <summary>
    /// Milliseconds until a robot respawns; -1 asks for the player's respawn.
    /// </summary>
    public int deadTime;
    public int rank;
    public int energy;
    public int kill;
}
