// Stand-in for the game's servers: one battle on a plain field, run a tick at a time: snakes move
// as their players steer, eat food and die on walls and other snakes; after the battlefield's time
// every seat gets its results. The whole field is every seat's view.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using netData;

public class BattleRoom
{
    public const float Tick = 0.05f;
    public long Id;
    /// <summary>What made the battle (a custom room's start, a team or ranked match), or null.</summary>
    public MatchedBattle Matched;
    /// <summary>The room, team or ranked match the battle belongs to; null for free-for-all.</summary>
    public string Key;
    public int TempId;
    public int MaxPlayers;
    public DateTime EndTime;
    public List<BattleSnake> Snakes = new List<BattleSnake>();
    public List<BattleSnake> Onlookers = new List<BattleSnake>();
    private BattlePart m_Part;
    private XElement m_Row;
    private float m_Width;
    private float m_Height;
    private Dictionary<int, FoodData> m_Foods = new Dictionary<int, FoodData>();
    private int m_NextId;
    private int m_Serial;
    private SnakesMoveData m_View = new SnakesMoveData();

    public BattleRoom(BattlePart part, long id, string key, int tempId, int seconds)
    {
        m_Part = part;
        Id = id;
        Key = key;
        TempId = tempId;
        m_Row = ConfigTable.Elements("BattlefieldConfig").First(row => (int)row.Attribute("id") == tempId);
        m_Width = Value("mapWidth");
        m_Height = Value("mapLength");
        MaxPlayers = (int)Value("mapPlayer");
        EndTime = DateTime.UtcNow.AddSeconds(seconds > 0 ? seconds : Value("gameTime"));
        while (m_Foods.Count < FoodCount)
        {
            AddFood(Rand(0, m_Width), Rand(0, m_Height));
        }
        m_View.addFoods.Clear();
    }

    private int FoodCount
    {
        get { return (int)(m_Width * m_Height / 50); }
    }

    private float Value(string name)
    {
        return (float)m_Row.Attribute(name);
    }

    /// <summary>GlobalConfig's value of KEY.</summary>
    private static float Global(string key)
    {
        return (float)ConfigTable.Elements("GlobalConfig").First(row => (string)row.Attribute("key") == key).Attribute("value");
    }

    private float Rand(float min, float max)
    {
        return min + (max - min) * m_Part.World.Next(10000) / 10000f;
    }

    /// <summary>A food at (x, y): of LENGTH, or of a random one.</summary>
    private void AddFood(float x, float y, int length = 0)
    {
        FoodData food = new FoodData();
        food.id = ++m_NextId;
        food.color = (int)Rand(Value("foodMin"), Value("foodMax"));
        food.length = length > 0 ? length : (int)Rand(Value("minEnergy"), Value("maxEnergy"));
        food.point = BattleSnake.Point(Math.Clamp(x, 0, m_Width), Math.Clamp(y, 0, m_Height));
        m_Foods[food.id] = food;
        m_View.addFoods.Add(food);
    }

    /// <summary>Puts SEAT's snake on the field: a new id, a team in team battles, a new body.</summary>
    public void Join(BattleSnake seat)
    {
        seat.Id = ++m_NextId;
        if ((int)Value("type") == 2)
        {
            int matchedTeam = 0;
            seat.TeamId = Matched != null && Matched.TeamOf.TryGetValue(seat.Char.Cid, out matchedTeam) && matchedTeam > 0 ? matchedTeam : Enumerable.Range(1, 3).OrderBy(team => Snakes.Count(s => s.TeamId == team)).First();
        }
        Snakes.Add(seat);
        Spawn(seat);
    }

    private void Spawn(BattleSnake seat)
    {
        int energy = (int)Value("basisEnergy");
        seat.Spawn(Rand(m_Width / 5, m_Width * 4 / 5), Rand(m_Height / 5, m_Height * 4 / 5), Rand(0, 360), energy, m_Part.GrowUp(energy), Value("speed") * Tick);
        m_View.addSnakes.Add(m_Part.Data(seat));
    }

    /// <summary>A dead snake starts again; the reply "l", then the whole field again, since the
    /// client clears it on revive.</summary>
    public void Revive(BattleSnake seat)
    {
        if (seat.Dead)
        {
            Spawn(seat);
        }
        foreach (BattleSnake viewer in Viewers().Where(v => v.Self == seat))
        {
            viewer.Conn.Send("l", m_Part.Data(seat));
            SnakesMoveData all = new SnakesMoveData();
            all.addFoods.AddRange(m_Foods.Values);
            all.addSnakes.AddRange(Snakes.Where(s => !s.Dead && s != seat).Select(m_Part.Data));
            viewer.Conn.Send("v", all);
        }
    }

    public void Leave(BattleSnake seat)
    {
        Onlookers.Remove(seat);
        if (Snakes.Remove(seat))
        {
            m_View.removeSnakes.Add(seat.Id);
        }
    }

    /// <summary>The seats with a battle connection: players, then onlookers.</summary>
    public IEnumerable<BattleSnake> Viewers()
    {
        return Snakes.Concat(Onlookers).Where(seat => seat.Conn != null).ToList();
    }

    /// <summary>What "s" and "o" carry: the field from SEAT's snake (or the one it watches).</summary>
    public RoomData Room(BattleSnake seat)
    {
        RoomData room = new RoomData();
        room.id = Id;
        room.tempId = TempId;
        room.teamId = seat.Self.TeamId;
        room.overTime = (int)Math.Max(0, (EndTime - DateTime.UtcNow).TotalMilliseconds);
        room.mySnake = m_Part.Data(seat.Self);
        room.snakeList.AddRange(Snakes.Where(s => !s.Dead && s != seat.Self).Select(m_Part.Data));
        room.foodList.AddRange(m_Foods.Values);
        return room;
    }

    /// <summary>One tick; false once the battle is over.</summary>
    public bool Step()
    {
        List<BattleSnake> alive = Snakes.Where(s => !s.Dead).ToList();
        foreach (BattleSnake s in alive)
        {
            s.Eaten.Clear();
            // As the client's SnakeLoc: a boost costs speedExpense a metre and drops a food of
            // SpeedMakeEnergy at the tail every SpeedMakeEnergyTime ms; it stops at speedExpenseMin.
            s.Accel = s.Accel && s.Energy > Value("speedExpenseMin");
            float step = Value(s.Accel ? "accelerate" : "speed") * Tick;
            if (s.Accel)
            {
                if (m_Serial % (int)Math.Round(Global("SpeedMakeEnergyTime") / 1000 / Tick) == 0)
                {
                    AddFood(s.Path[s.Path.Count - 1][0], s.Path[s.Path.Count - 1][1], (int)Global("SpeedMakeEnergy"));
                }
                s.Expense += step * Value("speedExpense");
                s.Energy -= (int)s.Expense;
                s.Expense -= (int)s.Expense;
            }
            s.Move(step, Value("angleSpeed") * Tick, m_Part.GrowUp(s.Energy));
            float reach = s.Scale + 1;
            foreach (FoodData food in m_Foods.Values.ToList())
            {
                float dx = food.point.x / 100f - s.X;
                float dy = food.point.y / 100f - s.Y;
                if (dx * dx + dy * dy < reach * reach)
                {
                    s.Energy += food.length;
                    s.MaxEnergy = Math.Max(s.MaxEnergy, s.Energy);
                    s.Eaten.Add(food.id);
                    m_Foods.Remove(food.id);
                    m_View.removeFoods.Add(food.id);
                }
            }
        }
        foreach (BattleSnake s in alive)
        {
            bool wall = s.X < 0 || s.Y < 0 || s.X > m_Width || s.Y > m_Height;
            BattleSnake killer = s.Invincible ? null : alive.FirstOrDefault(other => other != s && !other.Dead && s.Hits(other));
            if (wall || killer != null)
            {
                Die(s, killer);
            }
        }
        for (int i = 0; i < 10 && m_Foods.Count < FoodCount; i++)
        {
            AddFood(Rand(0, m_Width), Rand(0, m_Height));
        }
        Send();
        return DateTime.UtcNow < EndTime;
    }

    /// <summary>"d" to all, "c" to the dead (the killer's name, or "" for a wall), "k" to the
    /// killer; the body turns into food.</summary>
    private void Die(BattleSnake s, BattleSnake killer)
    {
        s.Dead = true;
        s.Deaths++;
        s.Streak = 0;
        for (int i = 1; i < s.Path.Count; i += 3)
        {
            AddFood(s.Path[i][0], s.Path[i][1]);
        }
        IntData id = new IntData();
        id.data = s.Id;
        StringData killerName = new StringData();
        killerName.data = killer == null ? string.Empty : killer.Char.Data.name;
        foreach (BattleSnake viewer in Viewers())
        {
            viewer.Conn.Send("d", id);
            if (viewer.Self == s)
            {
                viewer.Conn.Send("c", killerName);
            }
        }
        if (killer != null)
        {
            killer.Kills++;
            killer.Streak++;
            killer.BestStreak = Math.Max(killer.BestStreak, killer.Streak);
            killer.KillsOf[s.Id] = killer.KillsOf.GetValueOrDefault(s.Id) + 1;
            s.KilledBy[killer.Id] = s.KilledBy.GetValueOrDefault(killer.Id) + 1;
            foreach (Action<ServerChar, ServerChar> kill in m_Part.World.OnKill)
            {
                kill(s.Char, killer.Char);
            }
            StringData victim = new StringData();
            victim.data = s.Char.Data.name;
            foreach (BattleSnake viewer in Viewers().Where(v => v.Self == killer))
            {
                viewer.Conn.Send("k", victim);
            }
        }
    }

    /// <summary>"p" every tick (UDP once the client has named its port), "v" when the field
    /// changed and "r" every second, to every viewer.</summary>
    private void Send()
    {
        SnakesMoveData moves = new SnakesMoveData();
        moves.serialId = ++m_Serial;
        moves.list.AddRange(Snakes.Where(s => !s.Dead).Select(s => s.MoveData()));
        bool changed = m_View.addFoods.Count + m_View.removeFoods.Count + m_View.addSnakes.Count + m_View.removeSnakes.Count > 0;
        List<BattleSnake> ranked = Ranked();
        foreach (BattleSnake viewer in Viewers())
        {
            m_Part.SendMoves(viewer, moves);
            if (changed)
            {
                // A client takes a snake it is told of as another's, so its own stays out.
                SnakesMoveData view = new SnakesMoveData();
                view.addFoods.AddRange(m_View.addFoods);
                view.removeFoods.AddRange(m_View.removeFoods);
                view.removeSnakes.AddRange(m_View.removeSnakes);
                view.addSnakes.AddRange(m_View.addSnakes.Where(s => s.id != viewer.Self.Id));
                viewer.Conn.Send("v", view);
            }
            if (m_Serial % 20 == 0)
            {
                SnakesRankData rank = new SnakesRankData();
                rank.myRank = ranked.IndexOf(viewer.Self) + 1;
                for (int i = 0; i < ranked.Count && i < 10; i++)
                {
                    SnakeRankData row = new SnakeRankData();
                    row.myRank = i + 1;
                    row.name = ranked[i].Char.Data.name;
                    row.foodLength = ranked[i].Energy;
                    row.point = BattleSnake.Point(ranked[i].X, ranked[i].Y);
                    row.teamId = ranked[i].TeamId;
                    rank.list.Add(row);
                }
                viewer.Conn.Send("r", rank);
            }
        }
        m_View = new SnakesMoveData();
    }

    /// <summary>The snakes, longest first.</summary>
    private List<BattleSnake> Ranked()
    {
        return Snakes.OrderByDescending(s => s.Energy).ToList();
    }

    /// <summary>"e" to every seat: its own row, everyone's, its rivals and (team battles) the
    /// teams by length. Exp, money and score go to the character; cbEndBattleUp tells the client
    /// once it leaves the results (the result views add the score to the one it holds).</summary>
    public void Over()
    {
        List<BattleSnake> ranked = Ranked();
        List<int> teams = Enumerable.Range(1, 3).OrderByDescending(team => Snakes.Where(s => s.TeamId == team).Sum(s => s.Energy)).ToList();
        foreach (BattleSnake s in ranked)
        {
            int rank = ranked.IndexOf(s) + 1;
            if (Matched != null && Matched.Over != null)
            {
                Matched.Over(s, rank);
            }
            OverInfoData over = new OverInfoData();
            over.myInfo = s.Info(rank);
            over.exp = s.Energy + 10 * s.Kills;
            over.money = over.exp / 10;
            over.score = (int)Value("type") == 3 ? 10 * (ranked.Count - rank + 1) : 0;
            over.rankList.AddRange(ranked.Select(r => r.Info(ranked.IndexOf(r) + 1)));
            if ((int)Value("type") == 2)
            {
                over.teamRank.AddRange(teams);
            }
            foreach (BattleSnake rival in ranked.Where(r => s.KillsOf.ContainsKey(r.Id) || s.KilledBy.ContainsKey(r.Id)))
            {
                OverEnemyInfoData enemy = new OverEnemyInfoData();
                enemy.name = rival.Char.Data.name;
                enemy.sex = rival.Char.Data.sex;
                enemy.resCode = rival.Char.Data.iconUrl;
                enemy.killCnt = s.KillsOf.GetValueOrDefault(rival.Id);
                enemy.killedCnt = s.KilledBy.GetValueOrDefault(rival.Id);
                over.enemyList.Add(enemy);
            }
            foreach (BattleSnake viewer in Viewers().Where(v => v.Self == s))
            {
                viewer.Conn.Send("e", over);
            }
            CharInitData c = s.Char.Data;
            c.exp += over.exp;
            c.money += over.money;
            c.score += over.score;
            c.maxLen = Math.Max(c.maxLen, s.MaxEnergy);
            c.killNum += s.Kills;
            c.maxKill = Math.Max(c.maxKill, s.Kills);
            c.maxCombo = Math.Max(c.maxCombo, s.BestStreak);
            c.winNum += rank == 1 ? 1 : 0;
            // ExpConfig's rows are levels 1 to n in order, each with the total exp that takes it to
            // the next; the last row's level is the highest.
            List<XElement> levels = ConfigTable.Elements("ExpConfig");
            while (c.lv < levels.Count && c.exp >= (int)levels[c.lv - 1].Attribute("exp"))
            {
                c.lv++;
            }
            UpCharData up = new UpCharData();
            up.lv = c.lv;
            up.exp = c.exp;
            up.money = c.money;
            up.score = c.score;
            up.maxLen = c.maxLen;
            up.killNum = c.killNum;
            up.maxKill = c.maxKill;
            up.maxCombo = c.maxCombo;
            up.winNum = c.winNum;
            s.Up = up;
        }
    }
}
