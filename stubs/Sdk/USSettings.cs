// Stand-in for UniShare's USSettings: the app keys the QQ share SDK is started with (no app is registered here).
namespace UniShare
{
    public static class USSettings
    {
        public const string QZoneAppID = "";
        public const string QZoneAppKey = "";
    }
}
