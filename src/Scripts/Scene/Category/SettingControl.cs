/*
 * Runs the settings scene: toggles for music and sound effects, plus buttons that open other
 * scenes or external pages. Each button handler assigns a new OnComplete to the button's
 * UIAnimScaleIn and then plays it, so the real effect, such as a volume change or scene switch,
 * happens only when the scale-in finishes. InitializePanel, run on every enable, shows the On or
 * Off button of each pair to match the current volumes. The static PreviousScene decides whether
 * Back goes to the title or the lobby.
 */
using SoldeTro;
using UnityEngine;
using UnityEngine.UI;

namespace RunawayDuffy
{
    public class SettingControl : SceneControl<SettingControl>
    {
        /// <summary>
        /// BGM Button On.
        /// </summary>
        [SerializeField]
        private GameObject bgmButtonOn;

        /// <summary>
        /// BGM Button Off.
        /// </summary>
        [SerializeField]
        private GameObject bgmButtonOff;

        /// <summary>
        /// Sound Button On.
        /// </summary>
        [SerializeField]
        private GameObject soundButtonOn;

        /// <summary>
        /// Sound Button Off.
        /// </summary>
        [SerializeField]
        private GameObject soundButtonOff;

        [SerializeField]
        private GameObject languageButton;

		[SerializeField]
		private GameObject reviewButton;

		[SerializeField]
		private GameObject facebookButton;

		[SerializeField]
		private GameObject gameMethodButton;

		[SerializeField]
		private GameObject cloudButton;

        [SerializeField]
        private GameObject creditButton;

        /// <summary>
        /// PreviousScene is static and is only overwritten when a scene is passed. Calls with the
        /// default NONE, such as those from the credit, language and method scenes, keep the
        /// earlier origin for Back.
        /// </summary>
        public static void CallScene(SceneCategory prevScene = SceneCategory.NONE)
        {
            if (prevScene != SceneCategory.NONE)
            {
                SceneControl<SettingControl>.PreviousScene = prevScene;
            }
            SceneManager.Scene = SceneCategory.Setting;
        }

        public void OnClickButtonBack()
        {
			this.StartCoroutine (FXPlayer.Instance.Play (FXCategory.UIButtonBack).DelayAction (delegate {
				// Only Title is singled out. Any other stored value returns to the lobby through
				// the async call.
				if (SceneControl<SettingControl>.PreviousScene == SceneCategory.Title) {
					TitleControl.CallScene ();
				} else {
					LobbyControl.CallSceneAsync ();
				}
			}));
        }

        /// <summary>
        /// Background Music button event.
        /// </summary>
        public void OnClickButtonBGM()
        {
            FXPlayer.Instance.Source = FXCategory.UIButtonClick;
            // Volume is treated as two states: above 0.99 counts as on, and anything lower counts
            // as off.
            if (BGMPlayer.Instance.Volume > 0.99f)
            {
                this.bgmButtonOn.SetActive(false);
                this.bgmButtonOff.SetActive(true);
                // OnComplete is assigned, not added, so repeated taps replace the pending action
                // instead of stacking. Volume and Stop only change when the Off button's scale-in
                // ends.
                this.bgmButtonOff.GetComponent<UIAnimScaleIn>().OnComplete = 
                    () => 
                    { 
                        BGMPlayer.Instance.Volume = 0.0f;
                        BGMPlayer.Instance.Stop();
                    };
                this.bgmButtonOff.GetComponent<UIAnimScaleIn>().Play();
            }
            else
            {
                // On is shown and animated before Off is hidden. Music resumes at full volume when
                // the animation completes.
                this.bgmButtonOn.SetActive(true);
                this.bgmButtonOn.GetComponent<UIAnimScaleIn>().OnComplete =
                    () =>
                    {
                        BGMPlayer.Instance.Volume = 1.0f;
                        BGMPlayer.Instance.Play();
                    };
                this.bgmButtonOn.GetComponent<UIAnimScaleIn>().Play();
                this.bgmButtonOff.SetActive(false);
            }
        }

        /// <summary>
        /// Sound effect buton event.
        /// </summary>
        public void OnClickButtonFX()
        {
            // Unlike the other buttons, this handler plays no click sound up front. The only click
            // comes in OnComplete, after the volume is back at 1.
            if (FXPlayer.Instance.Volume > 0.99f)
            {
                this.soundButtonOn.SetActive(false);
                this.soundButtonOff.SetActive(true);
                this.soundButtonOff.GetComponent<UIAnimScaleIn>().OnComplete =
                    () =>
                    {
                        FXPlayer.Instance.Volume = 0.0f;
                    };
                this.soundButtonOff.GetComponent<UIAnimScaleIn>().Play();
            }
            else
            {
                this.soundButtonOn.SetActive(true);
                this.soundButtonOn.GetComponent<UIAnimScaleIn>().OnComplete =
                    () =>
                    {
                        FXPlayer.Instance.Volume = 1.0f;
                        FXPlayer.Instance.Source = FXCategory.UIButtonClick;
                    };
                this.soundButtonOn.GetComponent<UIAnimScaleIn>().Play();
                this.soundButtonOff.SetActive(false);
            }
        }

		/// <summary>
		/// Language button event.
		/// </summary>
		public void OnClickButtonLanguage()
		{
			FXPlayer.Instance.Source = FXCategory.UIButtonClick;

			// The scene switch happens only after the button's scale-in finishes.
			this.languageButton.GetComponent<UIAnimScaleIn>().OnComplete = 
				() => 
				{
					LanguageControl.CallScene();
				};

			this.languageButton.GetComponent<UIAnimScaleIn>().Play();
		}

		/// <summary>
		/// Review button event.
		/// </summary>
		public void OnClickButtonReview()
		{
			FXPlayer.Instance.Source = FXCategory.UIButtonClick;

			this.reviewButton.GetComponent<UIAnimScaleIn>().OnComplete = 
				() => 
				{
					// Opens a store link through Application.OpenURL once the animation ends.
					Application.OpenURL("market://details?id=com.example.runawayduffy");
				};

			this.reviewButton.GetComponent<UIAnimScaleIn>().Play();
		}

		/// <summary>
		/// Facebook page button event.
		/// </summary>
		public void OnClickButtonFacebook()
		{
			FXPlayer.Instance.Source = FXCategory.UIButtonClick;

			this.facebookButton.GetComponent<UIAnimScaleIn>().OnComplete = 
				() => 
				{
					// Opens a web page in the same deferred way, after the scale-in.
					Application.OpenURL("https://www.facebook.com/ExampleGamePage/");
				};

			this.facebookButton.GetComponent<UIAnimScaleIn>().Play();
		}


		/// <summary>
		/// Game method button event.
		/// </summary>
		public void OnClickButtonGameMethod()
		{
			FXPlayer.Instance.Source = FXCategory.UIButtonClick;

			this.gameMethodButton.GetComponent<UIAnimScaleIn>().OnComplete = 
				() => 
			{
					GameMethodControl.CallScene();
				};

			this.gameMethodButton.GetComponent<UIAnimScaleIn>().Play();
		}

		/// <summary>
		/// Cloud button event.
		/// </summary>
		public void OnClickButtonCloud()
		{
			FXPlayer.Instance.Source = FXCategory.UIButtonClick;

			this.cloudButton.GetComponent<UIAnimScaleIn>().OnComplete = 
				() => 
				{
					CloudControl.CallScene();
				};
			
			this.cloudButton.GetComponent<UIAnimScaleIn>().Play();
		}

		/// <summary>
		/// Credit button event.
		/// </summary>
		public void OnClickButtonCredit()
		{
			FXPlayer.Instance.Source = FXCategory.UIButtonClick;

			this.creditButton.GetComponent<UIAnimScaleIn>().OnComplete = 
				() => 
			{
					CreditControl.CallScene();
				};

			this.creditButton.GetComponent<UIAnimScaleIn>().Play();
		}


        private void OnEnable()
        {
            // Panel state is rebuilt from the players' volumes on every enable, so the toggles
            // match any volume change made elsewhere.
            this.InitializePanel();
        }

        private void Start()
		{
			// FindObjectOfType returns null when no AdmobBannerControl is loaded, so this line
			// expects one to exist.
			FindObjectOfType<AdmobBannerControl>().ShowBanner();
		}

        private void InitializePanel()
        {
            // Uses the same 0.99 threshold as the toggle handlers, so the shown button agrees with
            // what a click will do.
            if(BGMPlayer.Instance.Volume > 0.99f)
            {
                this.bgmButtonOn.SetActive(true);
                this.bgmButtonOff.SetActive(false);
            }
            else
            {
                this.bgmButtonOn.SetActive(false);
                this.bgmButtonOff.SetActive(true);
            }

            if(FXPlayer.Instance.Volume > 0.99f)
            {
                this.soundButtonOn.SetActive(true);
                this.soundButtonOff.SetActive(false);
            }
            else
            {
                this.soundButtonOn.SetActive(false);
                this.soundButtonOff.SetActive(true);
            }
        }
    }
}
