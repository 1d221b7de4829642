using Xunit;

public class StartTests
{
    [Fact]
    public void BootReachesTheLoginServerWithTheConfigTablesLoaded()
    {
        GameRun.Boot();

        Assert.True(NetworkManager.Instance.LoginNet.IsConnected() || NetworkManager.Instance.GameNet.IsConnected());
        Assert.Equal("Round eyes", DataManager.Instance.SkinDescContainer.GetSkinData(101).m_name);
        Assert.Equal("Revive", DataManager.Instance.LanguageContainer.GetText("Revive"));
    }
}
