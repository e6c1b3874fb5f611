/*
 * Starts and leaves the story scene. CallStory, called before the scene loads, stores the story
 * and call type in static fields that survive the scene change, then switches scene. Start reads
 * those fields to unlock and play the matching scenario and to show the pass button after a delay.
 * OnClickButtonPass moves the player on according to the call type, whether it is triggered by the
 * button or by a scenario that finishes.
 */
using UnityEngine;
using UnityEngine.UI;
using SoldeTro;

namespace RunawayDuffy
{
    public class StoryControl : SceneControl<StoryControl>
    {
        private static int storyID;
        private static StoryCallType storyCallType;
        /// <summary>
        /// Used only if CallStory has not run. Replays set it to 0 so the pass button appears at
        /// once; pre-play and post-play viewings wait 7.5 s.
        /// </summary>
        private static float passDelay = 5f;

        [SerializeField]
        private GameObject[] storyPlayers;

        [SerializeField]
        private Button passButton;

        public static void CallStory(StoryCallType callType, int story = 0)
        {
            storyCallType = callType;

            switch (storyCallType)
            {
                case StoryCallType.ReplayCall:
                    storyID = story;
                    passDelay = 0;
                    break;
                case StoryCallType.PrePlayCall:
                    storyID = story;
                    passDelay = 7.5f;
                    break;
                case StoryCallType.PostPlayCall:
                    storyID = story;
                    passDelay = 7.5f;
                    break;
            }
            // Saved so StorySelector opens on the last story played.
            PlayerPrefs.SetInt("APP_DATA_CURRENTSTORY", story);
            SceneManager.Scene = SceneCategory.Story;
        }

        public void OnClickButtonPass()
        {
            switch (storyCallType)
            {
                case StoryCallType.ReplayCall:
                    StoryReplayControl.CallScene();
                    break;
                case StoryCallType.PrePlayCall:
                    LoadingPlayControl.CallPlayLoading(LoadingPlayControl.PlayType.TutorialStage);

                    break;
                case StoryCallType.PostPlayCall:
                    ResultControl.CallPanel(ResultControl.PanelCategory.Success);
                    break;
            }
        }

        // Use this for initialization
        private void Start()
        {
            // storyID indexes both the unlock flags and storyPlayers, so the two must list stories
            // in the same order.
            FileSystem.FileData.Storys.SetUnlock(true, storyID);
            storyPlayers[storyID].SetActive(true);
            // Only the chosen story's player object is activated, so only that scenario runs.
            storyPlayers[storyID].GetComponent<ScenarioPlayer>().Play();

            passButton.gameObject.SetActive(false);

            StartCoroutine("TurnOnPassButton");
        }

        private System.Collections.IEnumerator TurnOnPassButton()
        {
            yield return new WaitForSeconds(passDelay);
            passButton.gameObject.SetActive(true);
        }

        public enum StoryCallType
        {
            ReplayCall,
            PrePlayCall,
            PostPlayCall
        }
    }
}
