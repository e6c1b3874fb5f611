/*
 * Checks story scenes. An unseen story before a stage plays through and then the stage loads. The
 * replay list offers only seen stories, plus a ComingSoon entry. Pass returns to the list with the
 * last story still selected.
 */
using System.Linq;
using SoldeTro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace RunawayDuffy.Tests
{
    public class StoryTests
    {
        [Fact]
        public void AnUnseenPrePlayStoryPlaysToItsEndThenTheStageLoads()
        {
            Session game = new Session();
            Assert.True(game.RunUntil(SceneCategory.Title, 10f));

            LoadingStageControl.CallStage(4);
            Assert.True(game.RunUntil(SceneCategory.Story, 5f));
            // The story is given up to 40 seconds to reach its end unaided before the stage's play
            // loading starts.
            Assert.True(game.RunUntil(SceneCategory.LoadingPlay, 40f));
            // Reaching the end marks story index 1 as seen in the save.
            Assert.True(Session.Save.Storys.GetUnlock(1));
            Assert.DoesNotContain(game.Log, line => line.Contains("Exception"));
        }

        [Fact]
        public void TheReplayListShowsOnlySeenStoriesAndPassReturnsToIt()
        {
            Session game = new Session();
            Assert.True(game.RunUntil(SceneCategory.Title, 10f));
            Session.Save.Storys.SetUnlock(true, 0);
            Session.Save.Storys.SetUnlock(true, 1);

            StoryReplayControl.CallScene();
            Assert.True(game.RunUntil(SceneCategory.StoryReplay, 1f));
            game.Do("wait 0.1");
            string[] shown = Object.FindObjectsOfType<Button>()
                .Where(b => b.gameObject.activeInHierarchy && b.transform.parent.name == "Stories").Select(b => b.name).OrderBy(n => n).ToArray();
            Assert.Equal(new[] { "ComingSoon", "Story_1", "Story_2" }, shown);

            // The first click only selects Story_2, and the scene stays on the list until the
            // second click.
            game.Do("click Story_2", "wait 0.5");
            Assert.Equal(SceneCategory.StoryReplay, game.Scene);
            game.Do("click Story_2");
            Assert.True(game.RunUntil(SceneCategory.Story, 1f));
            game.Do("wait 0.5", "click Pass");
            Assert.True(game.RunUntil(SceneCategory.StoryReplay, 1f));
            game.Do("wait 0.1");
            // Back on the list, the selector is still on item 1, which is Story_2.
            Assert.Equal(1, Object.FindObjectOfType<StorySelector>().CurrentItem);
        }
    }
}
