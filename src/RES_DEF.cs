/// <summary>
/// Holds string constants for resource loading: folder paths under a Resources folder that
/// ResourcesManager joins with asset names, the root element name Parse expects in a load-asset
/// XML, and the names of XML configuration assets.
/// </summary>
public class RES_DEF
{
    public const string TEXT_TYPE = "TextAsset";
    /// <summary>
    /// Parse selects this as the top-level element, so the XML must use it as its root.
    /// </summary>
    public const string ASSET_DATA = "LoadAssetConfig";
    
	public const string RESPATH_AUDIO = "Audio";
    /// <summary>
    /// LoadConfigXML joins this with the given name, giving for example Config/ItemConfig, which is
    /// also the key checked in the memory cache.
    /// </summary>
    public const string RESPATH_CONFIG_DATA = "Config";

    public const string RESPATH_UI_View = "UI/View";
    public const string RESPATH_UI_ATLAS = "UI/Atlas";
    public const string RESPATH_UI_TEXTURE = "UI/Texture";
    public const string RESPATH_UI_MATERIAL = "UI/Material";

    public const string RESPATH_SPRITE = "Sprite";
    public const string RESPATH_BK_TEXTURE = "BkTex";
    
    public const string RESPATH_PREFABS = "Prefabs";
    public const string RESPATH_PREFABS_SPEED = "Prefabs/speedEffect";
    public const string RESPATH_PREFABS_TRAIL = "Prefabs/trailEffect";

    /// <summary>
    /// GetClientConfig loads this name from the Resources root with no folder and inflates it as
    /// gzip data before decoding it.
    /// </summary>
    public const string XML_CLIENT_CONFIG = "ClientConfig";
    public const string XML_DEFINE_CONFIG = "DefineConfig";
    public const string XML_ITEM_CONFIG = "ItemConfig";
    public const string XML_EXP_CONFIG = "ExpConfig";
    public const string XML_GROWUP_CONFIG = "GrowUpConfig";
    public const string XML_GLOBAL_CONFIG = "GlobalConfig";
    public const string XML_SKIN_CONFIG = "SkinConfig";
    public const string XML_STORE_CONFIG = "StoreConfig";
    public const string XML_BATTLEFIELD_CONFIG = "BattlefieldConfig";
    public const string XML_LANGUAGE_CONFIG = "LanguageConfig";
    public const string XML_ERRORCODE_CONFIG = "ErrorCodeConfig";
    public const string XML_BIRTHGIVE_CONFIG = "BirthGiveConfig";
    public const string XML_PROVINCIAL_CONFIG = "ProvincialConfig";
    public const string XML_Face_CONFIG = "FaceConfig";
    public const string XML_Rank_CONFIG = "RankConfig";
    public const string XML_RankedAward_CONFIG = "RankedAwardConfig";
    public const string XML_RankedGame_CONFIG = "RankedGameConfig";
    public const string XML_RankedJoinAward_CONFIG = "RankedJoinAwardConfig";
    public const string XML_SIGNINDESC = "SignInConfig";
    public const string XML_GETSIGNINDESC = "GetSignInConfig";
    public const string XML_BILLBOARD = "BillboardConfig";
    public const string XML_FILTERWORD_CONFIG = "FilterWord"; 
}
