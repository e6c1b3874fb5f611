/*
 * Pausing sets Time.timeScale to 0 and shows the pause panel; resuming restores 1. The application
 * going to the background pauses the game the same way, unless unityAdPause is set, which
 * ResurrectPanel raises while a rewarded ad plays.
 */
using UnityEngine;

namespace RunawayDuffy
{
    public class PausePanelControl : MonoBehaviour
    {
        /// <summary>
        /// A static flag that suppresses the automatic pause while an ad takes the app out of the
        /// foreground.
        /// </summary>
        public static bool unityAdPause = false;
        bool isPaused;
        [SerializeField]
        GameObject pauseButton;
        [SerializeField]
        GameObject pauseStatePanel;
        [SerializeField]
        GameObject background;

        #region Unity Method
        public void Awake()
        {
            // Only the panel is hidden here; the background and button keep their scene state.
            pauseStatePanel.SetActive(false);
        }
        #endregion

        public void OnClickButtonPause()
        {
            FXPlayer.Instance.Source = FXCategory.UIButtonClick;
            background.SetActive(true);
            pauseStatePanel.SetActive(true);
            pauseButton.SetActive(false);
            Time.timeScale = 0;
        }

        public void OnClickButtonResume()
        {
            FXPlayer.Instance.Source = FXCategory.UIButtonBack;
            background.SetActive(false);
            pauseStatePanel.SetActive(false);
            pauseButton.SetActive(true);
            Time.timeScale = 1;
            // Resume also clears the ad flag.
            unityAdPause = false;
        }

        /// <summary>
        /// Whenever application is out of focus, pause the current play
        /// </summary>
        /// <param name="hasFocus"></param>
        void OnApplicationFocus(bool hasFocus)
        {
            // Losing focus only records the state; it does not show the panel or stop time.
            isPaused = !hasFocus;
        }

        /// <summary>
        /// Whenever application is paused, pause the current play
        /// </summary>
        /// <param name="pauseStatus"></param>
        void OnApplicationPause(bool pauseStatus)
        {
            isPaused = pauseStatus;

            // Pauses only when going to the background. Returning to the foreground leaves the
            // game paused until Resume is pressed.
            if (pauseStatus && !unityAdPause)
            {
                background.SetActive(true);
                pauseStatePanel.SetActive(true);
                pauseButton.SetActive(false);
                Time.timeScale = 0;
            }
        }
    }
}
