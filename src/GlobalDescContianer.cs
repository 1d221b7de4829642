/*
 * Holds key/value settings from GlobalConfig and exposes typed getters for gameplay and UI values.
 * Each getter looks up a fixed key through GetGlobalData, which logs a warning when the key is
 * missing, then converts the stored string with XmlHelper. A missing key makes most getters return
 * 0; GetChatTimeLimit, GetMaxPhotoLimit and GetResignGemNum return 3, 50 and 20 instead.
 */
using System.Collections.Generic;

public class GlobalDescContianer : DescContianer
{
	private Dictionary<string, GlobalDesc> m_GlobalDescDic;
	/// <summary>
	/// Exposes the raw map, whose values are still strings that callers must parse themselves.
	/// </summary>
	public Dictionary<string, GlobalDesc> GlobalDescDic
	{
		get
		{
			return m_GlobalDescDic;
		}
	}

    /// <summary>
    /// 获取能量生成的时间
    /// </summary>
    /// <returns>The create time.</returns>
    public float GetEnergyCreateTime()
    {
        // The config key is CreateEnergyTime; its string value is parsed as a float, and a missing
        // key gives 0.
        GlobalDesc globalConfig = GetGlobalData("CreateEnergyTime");
        if (globalConfig != null)
        {
            // Str2Float runs on the raw string on every call; the parsed value is not cached.
            return XmlHelper.Str2Float(globalConfig.m_value);
        }
        return 0;
    }

    /// <summary>
    /// 在一个点生成多少能量粒子
    /// </summary>
    /// <returns>The create energy.</returns>
    public int GetCreateEnergy()
    {
        // Reads CreateEnergy as an int, with 0 when the key is missing.
        GlobalDesc globalConfig = GetGlobalData("CreateEnergy");
        if (globalConfig != null)
        {
            return XmlHelper.Str2Int(globalConfig.m_value);
        }
        return 0;
    }

    /// <summary>
    /// 蛇初始长度
    /// </summary>
    /// <returns>The snake init length.</returns>
    public int GetSnakeInitLength()
    {
        // The key is SnakeLength, which differs from the method's name; a missing key gives 0.
        GlobalDesc globalConfig = GetGlobalData("SnakeLength");
        if (globalConfig != null)
        {
            return XmlHelper.Str2Int(globalConfig.m_value);
        }
        return 0;
    }

    /// <summary>
    /// 蛇初始宽度
    /// </summary>
    /// <returns>The snake init width.</returns>
    public float GetSnakeInitWidth()
    {
        // Reads SnakeWidth as a float; a missing key gives a width of 0.
        GlobalDesc globalConfig = GetGlobalData("SnakeWidth");
        if (globalConfig != null)
        {
            return XmlHelper.Str2Float(globalConfig.m_value);
        }
        return 0;
    }

	public float GetSnakeWidthFactor()
	{
		// Reads SnakeWidthFactor as a float, with 0 when the key is missing.
		GlobalDesc globalConfig = GetGlobalData("SnakeWidthFactor");
		if (globalConfig != null)
		{
			return XmlHelper.Str2Float(globalConfig.m_value);
		}
		return 0;
	}

	public float GetSnakeLengthFactor()
	{
		// Reads SnakeLengthFactor as a float, with 0 when the key is missing.
		GlobalDesc globalConfig = GetGlobalData("SnakeLengthFactor");
		if (globalConfig != null)
		{
			return XmlHelper.Str2Float(globalConfig.m_value);
		}
		return 0;
	}

    /// <summary>
    /// 获得食物生成的时间
    /// </summary>
    /// <returns>The food gen time.</returns>
    public int GetFoodGenTime()
    {
        // The food timing comes from the SpeedMakeEnergyTime key, parsed as an int, with 0 when
        // the key is missing.
        GlobalDesc globalConfig = GetGlobalData("SpeedMakeEnergyTime");
        if (globalConfig != null)
        {
            return XmlHelper.Str2Int(globalConfig.m_value);
        }
        return 0;
    }

    /// <summary>
    /// 每次生成的食物量
    /// </summary>
    /// <returns>The speed gen enery.</returns>
    public int GetSpeedGenEnery()
    {
        // The amount per spawn comes from the SpeedMakeEnergy key as an int, with 0 when the key
        // is missing.
        GlobalDesc globalConfig = GetGlobalData("SpeedMakeEnergy");
        if (globalConfig != null)
        {
            return XmlHelper.Str2Int(globalConfig.m_value);
        }
        return 0;
    }


    /// <summary>
    /// 蛇转向的角速度
    /// </summary>
    /// <returns>The snake angle speed.</returns>
    public float GetSnakeAngleSpeed()
    {
        // The key is AngleSpeed, parsed as a float, with 0 when the key is missing.
        GlobalDesc globalConfig = GetGlobalData("AngleSpeed");
        if (globalConfig != null)
        {
            return XmlHelper.Str2Float(globalConfig.m_value);
        }
        return 0;
    }

    /// <summary>
    /// 蛇运动的速度
    /// </summary>
    /// <returns>The snake speed.</returns>
    public float GetSnakeSpeed()
    {
        // The key is Speed, parsed as a float, with 0 when the key is missing.
        GlobalDesc globalConfig = GetGlobalData("Speed");
        if (globalConfig != null)
        {
            return XmlHelper.Str2Float(globalConfig.m_value);
        }
        return 0;
    }

    /// <summary>
    /// 量比例
    /// </summary>
    /// <returns>The energy proportion bulk.</returns>
    public float GetEnergyProportionBulk()
    {
        // Reads EnergyProportionBulk as a float, with 0 when the key is missing.
        GlobalDesc globalConfig = GetGlobalData("EnergyProportionBulk");
        if (globalConfig != null)
        {
            return XmlHelper.Str2Float(globalConfig.m_value);
        }
        return 0;
    }

    /// <summary>
    /// The max bulk.
    /// </summary>
    /// <returns>The max bulk.</returns>
    public float GetMaxBulk()
    {
		// Reads MaxBulk as a float, with 0 when the key is missing.
		GlobalDesc globalConfig = GetGlobalData("MaxBulk");
		if (globalConfig != null)
		{
			return XmlHelper.Str2Float(globalConfig.m_value);
		}
		return 0;
    }

    /// <summary>
    /// 获得蛇吃最大量
    /// </summary>
    /// <returns>The max energy.</returns>
    public int GetMaxEnergy()
    {
        // Reads MaxEnergy as an int, with 0 when the key is missing.
        GlobalDesc globalConfig = GetGlobalData("MaxEnergy");
        if (globalConfig != null)
        {
            return XmlHelper.Str2Int(globalConfig.m_value);
        }
        return 0;
    }

    /// <summary>
    /// 最小的吃到能量
    /// </summary>
    /// <returns>The min energy.</returns>
    public int GetMinEnergy()
    {
        // Reads MinEnergy as an int, with 0 when the key is missing.
        GlobalDesc globalConfig = GetGlobalData("MinEnergy");
        if (globalConfig != null)
        {
            return XmlHelper.Str2Int(globalConfig.m_value);
        }
        return 0;
    }

    /// <summary>
    /// 吃能量的算法参数
    /// </summary>
    /// <returns>The basis energy.</returns>
    public int GetBasisEnergy()
    {
        // Reads BasisEnergy as an int, with 0 when the key is missing.
        GlobalDesc globalConfig = GetGlobalData("BasisEnergy");
        if (globalConfig != null)
        {
            return XmlHelper.Str2Int(globalConfig.m_value);
        }
        return 0;
    }

    /// <summary>
    /// 蛇的转弯系数
    /// </summary>
    /// <returns>The angle offset.</returns>
    public float GetAngleOffset()
    {
        // Reads AngleOffset as a float, with 0 when the key is missing.
        GlobalDesc globalConfig = GetGlobalData("AngleOffset");
        if (globalConfig != null)
        {
            return XmlHelper.Str2Float(globalConfig.m_value);
        }
        return 0;
    }



    /// <summary>
    /// 获得竞技场宽度
    /// </summary>
    /// <returns>The battle width.</returns>
    public int GetBattleWidth()
    {
        // The width comes from the MapWidth key as an int, with 0 when the key is missing.
        GlobalDesc globalConfig = GetGlobalData("MapWidth");
        if (globalConfig != null)
        {
            return XmlHelper.Str2Int(globalConfig.m_value);
        }
        return 0;
    }

    /// <summary>
    /// 获得竞技场高度
    /// </summary>
    /// <returns>The battle hight.</returns>
    public int GetBattleHight()
    {
        // The height comes from the MapLength key, so the length setting serves as the height
        // here; a missing key gives 0.
        GlobalDesc globalConfig = GetGlobalData("MapLength");
        if (globalConfig != null)
        {
            return XmlHelper.Str2Int(globalConfig.m_value);
        }
        return 0;
    }
    /// <summary>
    /// 战场玩家上限人数
    /// </summary>
    /// <returns>The battle play limit.</returns>
    public int GetBattlePlayLimit()
    {
        // The player cap is the MapPlayer key as an int, with 0 when the key is missing.
        GlobalDesc globalConfig = GetGlobalData("MapPlayer");
        if (globalConfig != null)
        {
            return XmlHelper.Str2Int(globalConfig.m_value);
        }
        return 0;
    }

    /// <summary>
    /// 获得竞技场游戏时间
    /// </summary>
    /// <returns>The battle time.</returns>
    public int GetBattleTime()
    {
        // The match time is the GameTime key as an int, with 0 when the key is missing.
        GlobalDesc globalConfig = GetGlobalData("GameTime");
        if (globalConfig != null)
        {
            return XmlHelper.Str2Int(globalConfig.m_value);
        }
        return 0;
    }

    /// <summary>
    /// 获得聊天条数
    /// </summary>
    /// <returns>The max chat number.</returns>
    public int GetMaxChatNumber()
    {
        // Reads ChatNumber as an int, with 0 when the key is missing.
        GlobalDesc globalConfig = GetGlobalData("ChatNumber");
        if (globalConfig != null)
        {
            return XmlHelper.Str2Int(globalConfig.m_value);
        }
        return 0;
    }
    /// <summary>
    /// 聊天显示时间
    /// </summary>
    /// <returns>The chat time limit.</returns>
    public float GetChatTimeLimit()
    {
        // Reads ChatTimeLimit as a float; unlike most getters, a missing key falls back to 3
        // instead of 0.
        GlobalDesc globalConfig = GetGlobalData("ChatTimeLimit");
        if (globalConfig != null)
        {
            return XmlHelper.Str2Float(globalConfig.m_value);
        }
        return 3.0f;

    }
    /// <summary>
    /// 获得照片上限
    /// </summary>
    /// <returns>The max photo limit.</returns>
    public int GetMaxPhotoLimit()
    {
        // Reads MaxPhotoLimit as an int and falls back to 50 when the key is missing.
        GlobalDesc globalConfig = GetGlobalData("MaxPhotoLimit");
        if (globalConfig != null)
        {
            return XmlHelper.Str2Int(globalConfig.m_value);
        }
        return 50;

    }

    /// <summary>
    /// 获得重新签到需要砖石数目
    /// </summary>
    /// <returns>The resign gem number.</returns>
    public int GetResignGemNum()
    {
        // Reads ResignGemNum as an int and falls back to 20 when the key is missing.
        GlobalDesc globalConfig = GetGlobalData("ResignGemNum");
        if (globalConfig != null)
        {
            return XmlHelper.Str2Int(globalConfig.m_value);
        }
        return 20;

    }

    /// <summary>
    /// Shared lookup for every getter above. It returns null and logs a warning naming the key when
    /// the key is absent, and each getter turns that null into its default.
    /// </summary>
    private GlobalDesc GetGlobalData(string key)
    {
        GlobalDesc descData = null;
        if (!m_GlobalDescDic.TryGetValue(key, out descData))
        {
            Debuger.LogWarning("item id = " + key + "is not Exist!");
        }
        return descData;
    }

	public override void Load()
	{
		// The map is keyed by m_key strings; a repeated key keeps the first row and is only
		// logged.
		m_GlobalDescDic = new Dictionary<string, GlobalDesc> ();
		string xmlText = ResourcesManager.Instance.LoadConfigXML ("GlobalConfig");
		GlobalDesc[] data = GlobalDesc.Parse (xmlText);
		for (int i = 0; i < data.Length; i++) {
			if (!m_GlobalDescDic.ContainsKey (data [i].m_key)) {
				m_GlobalDescDic.Add (data [i].m_key, data [i]);
			} else {
				Debuger.Log ("GlobalConfigid is repeated: " + data [i].m_key);
			}
		}
	}
}
