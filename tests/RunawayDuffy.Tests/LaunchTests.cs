using SoldeTro;
using Xunit;

namespace RunawayDuffy.Tests
{
    public class LaunchTests
    {
        [Fact]
        public void FirstLaunchGoesFromTheLogoToTheTitleWithANewSave()
        {
            Session game = new Session();

            Assert.True(game.RunUntil(SceneCategory.Title, 10f));
            Assert.Equal(1, Session.Save.ProgressedStage);
            Assert.Equal(0, Session.Save.Coin);
        }
    }
}
