/*
 * Offers a rewarded video to continue after death. The resurrect button raises the ad-pause flag,
 * disables the parent canvas raycaster to block clicks, and shows the ad. HandleAdResult clears
 * the flag. When the ad finishes, it sends Resurrect to whichever of DuffyController or
 * DuffyStageController is in the scene and hides the panel; when the ad is skipped or fails, it
 * re-enables input so the player can choose again. The game-over button sends FailStage to the
 * same controller.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using SoldeTro;


namespace RunawayDuffy
{
    public class ResurrectPanel : MonoBehaviour
    {
        [SerializeField]
        GameObject continueButton;
        [SerializeField]
        GameObject gameOverButton;
        [SerializeField]
        GameObject background;

        UIAnimScaleIdle movieScaleIdle;

        private void Awake()
        {
            // Cached here because OnEnable uses it; the panel must contain a UIAnimScaleIdle
            // child.
            movieScaleIdle = GetComponentInChildren<UIAnimScaleIdle>();
        }

        /// <summary>
        /// Runs each time the panel is activated, for example by
        /// PlayChallengePanelControl.PopUpResurrectPanel.
        /// </summary>
        private void OnEnable()
        {
            background.SetActive(true);
            movieScaleIdle.Play();
        }

        /// <summary>
        /// Start runs once, after the first OnEnable, and undoes its background and animation so
        /// the initial enable does not leave them on.
        /// </summary>
        private void Start()
        {
            background.SetActive(false);
            movieScaleIdle.Stop(false);
        }

        public void OnClickButtonResurrect()
        {
            Debug.Log(" ResurrectPanel.OnClickButtonResurrect ");

            FXPlayer.Instance.Source = FXCategory.UIButtonClick;
            // Set before the ad so the application pause caused by the ad does not open the pause
            // panel.
            PausePanelControl.unityAdPause = true;
            // Blocks repeated clicks while the ad runs; only the skipped and failed results turn
            // the raycaster back on.
            GetComponentInParent<GraphicRaycaster>().enabled = false;
            ShowAd();
        }

        public void OnClickButtonGameOver()
        {
            Debug.Log(" ResurrectPanel.OnClickButtonGameOver ");

            FXPlayer.Instance.Source = FXCategory.UIButtonBack;
            background.SetActive(false);
            // DuffyController is checked first, and FailStage is sent by name with argument 0.
            if (FindObjectsOfType<DuffyController>().Length > 0)
            {
                FindObjectOfType<DuffyController>().SendMessage("FailStage", 0f);
            }
            else if (FindObjectsOfType<DuffyStageController>().Length > 0)
            {
                FindObjectOfType<DuffyStageController>().SendMessage("FailStage", 0f);
            }
        }

        /// <summary>
        /// Check if unity ad is ready, and show if it is
        /// </summary>
        public void ShowAd()
        {
            if (Advertisement.IsReady())
            {
                var options = new ShowOptions { resultCallback = HandleAdResult };
                Advertisement.Show("rewardedVideo", options);
            }
            else
            {
                // No ready ad is treated as a failure, so input comes back immediately.
                HandleAdResult(ShowResult.Failed);
            }
        }

        /// <summary>
        /// Action when finishing playing ad
        /// </summary>
        /// <param name="result"></param>
        private void HandleAdResult(ShowResult result)
        {
            // The flag is cleared for every result, including failure.
            PausePanelControl.unityAdPause = false;
            switch (result)
            {
                case ShowResult.Finished:
                    if (FindObjectsOfType<DuffyController>().Length > 0)
                    {
                        FindObjectOfType<DuffyController>().SendMessage("Resurrect");
                    }
                    else if (FindObjectsOfType<DuffyStageController>().Length > 0)
                    {
                        FindObjectOfType<DuffyStageController>().SendMessage("Resurrect");
                    }
                    background.SetActive(false);
                    gameObject.SetActive(false);
                    break;
                case ShowResult.Skipped:
                    Debug.Log("Ad Skipped");
                    GetComponentInParent<GraphicRaycaster>().enabled = true;
                    break;
                case ShowResult.Failed:
                    Debug.Log("Ad Failed");
                    GetComponentInParent<GraphicRaycaster>().enabled = true;
                    break;
            }
        }
    }
}
