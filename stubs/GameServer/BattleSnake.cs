// Stand-in for the game's servers: one seat in a battle: a player's snake on the field, or an
// onlooker, who sees the field from the snake it watches. Positions are in field units; the wire
// carries hundredths.
using System;
using System.Collections.Generic;
using netData;

public class BattleSnake
{
    public ServerChar Char;
    /// <summary>The battle connection, once startBattle or onlookersBattle named the sign.</summary>
    public Connection Conn;
    public string Sign;
    public BattleRoom Room;
    /// <summary>The snake an onlooker watches; null for a player.</summary>
    public BattleSnake Watched;
    public int Id;
    public int TeamId;
    /// <summary>Head first, then the road behind it, one point a tick.</summary>
    public List<float[]> Path = new List<float[]>();
    /// <summary>Heading and steered heading, degrees counter-clockwise from +x.</summary>
    public float Angle;
    public float ToAngle;
    public bool Accel;
    public int Energy;
    /// <summary>The part of a unit of energy a boost has used and not yet taken.</summary>
    public float Expense;
    /// <summary>Until when a snake that has just spawned or revived is protected (no table gives
    /// it: 3 s).</summary>
    public DateTime InvincibleUntil;
    public bool Dead;
    public List<int> Eaten = new List<int>();
    public int Kills;
    public int Streak;
    public int BestStreak;
    public int Deaths;
    public int MaxEnergy;
    /// <summary>How often this snake killed each other snake (by id), and was killed by it.</summary>
    public Dictionary<int, int> KillsOf = new Dictionary<int, int>();
    public Dictionary<int, int> KilledBy = new Dictionary<int, int>();
    /// <summary>The character's new figures once the battle is over, for cbEndBattleUp.</summary>
    public UpCharData Up;

    /// <summary>The snake whose eyes this seat sees the field with.</summary>
    public BattleSnake Self
    {
        get { return Watched ?? this; }
    }

    public float X
    {
        get { return Path[0][0]; }
    }

    public float Y
    {
        get { return Path[0][1]; }
    }

    /// <summary>A protected snake does not die of a collision; the client shows it.</summary>
    public bool Invincible
    {
        get { return DateTime.UtcNow < InvincibleUntil; }
    }

    /// <summary>Body width, as the client grows it from energy.</summary>
    public float Scale
    {
        get { return Math.Min(5f, 1f + (Energy - 10) * 0.01f); }
    }

    /// <summary>A new body of ENERGY at (x, y), LENGTH road points laid out behind the head.</summary>
    public void Spawn(float x, float y, float angle, int energy, int length, float step)
    {
        Angle = ToAngle = angle;
        Energy = energy;
        MaxEnergy = Math.Max(MaxEnergy, energy);
        Dead = false;
        InvincibleUntil = DateTime.UtcNow.AddSeconds(3);
        Path.Clear();
        double rad = angle * Math.PI / 180;
        for (int i = 0; i <= length; i++)
        {
            Path.Add(new float[] { x - (float)Math.Cos(rad) * step * i, y - (float)Math.Sin(rad) * step * i });
        }
    }

    /// <summary>One tick: turns toward ToAngle by at most TURN degrees and moves STEP ahead.</summary>
    public void Move(float step, float turn, int length)
    {
        float diff = ((ToAngle - Angle) % 360 + 540) % 360 - 180;
        Angle = (Angle + Math.Clamp(diff, -turn, turn) + 360) % 360;
        double rad = Angle * Math.PI / 180;
        Path.Insert(0, new float[] { X + (float)Math.Cos(rad) * step, Y + (float)Math.Sin(rad) * step });
        while (Path.Count > length + 1)
        {
            Path.RemoveAt(Path.Count - 1);
        }
    }

    /// <summary>Whether this head runs into OTHER's head or body.</summary>
    public bool Hits(BattleSnake other)
    {
        float reach = (Scale + other.Scale) / 2;
        foreach (float[] p in other.Path)
        {
            if ((p[0] - X) * (p[0] - X) + (p[1] - Y) * (p[1] - Y) < reach * reach)
            {
                return true;
            }
        }
        return false;
    }

    public static MapPointData Point(float x, float y)
    {
        MapPointData point = new MapPointData();
        point.x = (int)Math.Round(x * 100);
        point.y = (int)Math.Round(y * 100);
        return point;
    }

    /// <summary>Hundredths of a degree; 0 reads as "not sent", so a heading of 0 goes as 360.</summary>
    public static int Hundredths(float angle)
    {
        int value = (int)Math.Round(angle * 100);
        return value == 0 ? 36000 : value;
    }

    /// <summary>The snake as SnakeData: its look (the character's worn skins), head and road.</summary>
    public SnakeData Data(int[] skins)
    {
        SnakeData data = new SnakeData();
        data.id = Id;
        data.name = Char.Data.name;
        data.region = Char.Data.region;
        data.length = Energy;
        data.eyeRes = skins[0];
        data.headRes = skins[1];
        data.bodyRes = skins[2];
        data.tipRes = skins[3];
        data.lightRes = skins[4];
        data.ghostRes = skins[5];
        data.headPoint = Point(X, Y);
        data.angle = Hundredths(Angle);
        data.acceleration = Accel;
        data.width = (int)(Scale * 100);
        for (int i = 1; i < Path.Count; i++)
        {
            data.roadMap.Add(Point(Path[i][0], Path[i][1]));
        }
        return data;
    }

    public SnakeMoveData MoveData()
    {
        SnakeMoveData move = new SnakeMoveData();
        move.id = Id;
        move.headPoint = Point(X, Y);
        move.angle = Hundredths(Angle);
        move.toAngle = Hundredths(ToAngle);
        move.acceleration = Accel;
        move.invincible = Invincible;
        move.foodLength = Energy;
        move.eatFoods.AddRange(Eaten);
        return move;
    }

    /// <summary>The row of this seat's snake in the results.</summary>
    public RoomCharInfoData Info(int rank)
    {
        RoomCharInfoData info = new RoomCharInfoData();
        info.myRank = rank;
        info.name = Char.Data.name;
        info.cid = Char.Cid;
        info.lv = Char.Data.lv;
        info.sex = Char.Data.sex;
        info.resCode = Char.Data.iconUrl;
        info.foodLength = Energy;
        info.foodMaxLength = MaxEnergy;
        info.killTotal = Kills;
        info.serialKill = BestStreak;
        info.killedTotal = Deaths;
        info.teamId = TeamId;
        return info;
    }
}
