/*
 * The story replay screen: on start it plays the main music and shows the banner ad, and its back
 * button returns to the lobby after the back sound.
 */
using SoldeTro;
using UnityEngine;
using UnityEngine.UI;

namespace RunawayDuffy
{
    public class StoryReplayControl : SceneControl<StoryReplayControl>
    {
        public static void CallScene()
        {
            SceneManager.Scene = SceneCategory.StoryReplay;
        }

        // Use for button event.
        public void OnClickButtonBack()
        {
            StartCoroutine(Utility.DelayAction(FXPlayer.Instance.Play(FXCategory.UIButtonBack), () => LobbyControl.CallScene()));
        }

        private void Start()
        {
            BGMPlayer.Instance.Play(BGMCategory.BGM_MAIN);

            FindObjectOfType<AdmobBannerControl>().ShowBanner();
        }
    }
}
