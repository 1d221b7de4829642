/*
 * Boots the game and checks that the skin and language tables are loaded, reading one known entry
 * from each.
 */
using Xunit;

public class StartTests
{
    [Fact]
    public void BootLoadsTheConfigTables()
    {
        GameRun.Boot();

        Assert.Equal("Round eyes", DataManager.Instance.SkinDescContainer.GetSkinData(101).m_name);
        Assert.Equal("Revive", DataManager.Instance.LanguageContainer.GetText("Revive"));
    }
}
