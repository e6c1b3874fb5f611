/*
 * Runs the scene that opens a drawn costume's egg and pays out its stars. CallCostume stores the
 * costume, whether it is new, and the scene to return to in static state, then unlocks the costume
 * and loads this scene. Awake hands the costume to the CostumeLoader, Start sets up the egg, and
 * EggOpen plays the reveal. CountStar then adds the stars, animates the counter and shows the
 * buttons. Those handlers leave for the lobby, go back to the previous scene, or start another
 * draw.
 */
using UnityEngine;
using DG.Tweening;
using SoldeTro;
using System.Collections;
using UnityEngine.UI;

namespace RunawayDuffy
{
    public class IncubationControl : SceneControl<IncubationControl>
    {
        /// <summary>
        /// Seconds per star in the counter and the star stream; also used as the 0.1 s length of
        /// the egg-split and costume-pop tweens.
        /// </summary>
        private const float OneStarCountingDuration = 0.1f;
        private const string StarLeaderboardId = "LEADERBOARD_ID_STAR";
        /// <summary>
        /// These are static so that the values set by CallCostume survive the change into this
        /// scene.
        /// </summary>
        private static CostumeCategory costumeType;
        private static bool costumeNew;

        private GameObject ball;
        private EggCategory eggType;
        private GameObject leftBall, rightBall;
        private int starCount;

        [SerializeField]
        private GameObject[] eggBalls;

        [SerializeField]
        private GameObject costumes;
        [SerializeField]
        private GameObject costumeName;
        [SerializeField]
        private GameObject costumeStar;
        [SerializeField]
        private GameObject newTag;
        [SerializeField]
        private GameObject playButton;
        [SerializeField]
        private GameObject returnButton;
        [SerializeField]
        private GameObject gachaButton;
        [SerializeField]
        private GameObject shareButton;

        [SerializeField]
        private GameObject coinPanel;
        [SerializeField]
        private GameObject starPanel;
        [SerializeField]
        private GameObject flyingStar;

        [SerializeField]
        private ParticleSystem poppingEffectParticleSystem;

        public static CostumeCategory Costume
        {
            get
            {
                return costumeType;
            }
            set
            {
                costumeType = value;
            }
        }

        public EggCategory Egg
        {
            get
            {
                return eggType;
            }
        }

        public static void CallCostume(CostumeCategory costume, SceneCategory prevScene)
        {
            PreviousScene = prevScene;
            costumeType = costume;
            // New means the costume was not unlocked before this draw. The unlock is written
            // before the scene loads, so the costume stays unlocked even if the reveal is left
            // early.
            costumeNew = LocalFileSystem<FileSystem, GameData>.FileData.Costumes.GetUnlock((int)costume) ? false : true;
            if (costumeNew)
            {
                LocalFileSystem<FileSystem, GameData>.FileData.Costumes.SetUnlock(true, (int)costume);
            }
            SceneManager.Scene = SceneCategory.Incubation;
        }

        public void OnSelectCostume()
        {
            FingerGuideControl.TurnOff(FingerGuideControl.ConditionType.UseCostumeButton);
            // The interstitial is offered only when the draw was reached from the result screen,
            // and only if IsShowAd returns true.
            if(PreviousScene == SceneCategory.Result)
            {
                var adsControl = FindObjectOfType<AdmobInterstitialAdControl>();
                if (adsControl.IsShowAd())
                {
                    adsControl.ShowAd(AdmobInterstitialAdControl.AdmobRequestType.NONE);
                }
            }
            LocalFileSystem<FileSystem, GameData>.FileData.CurrentCostume = (int)costumeType;
            LobbyControl.CallScene();
        }

        public void OnExitIncubation()
        {
            StartCoroutine(Utility.DelayAction(
                FXPlayer.Instance.Play(FXCategory.UIButtonBack),
                () =>
                {
                    // The result panel gets the current coin and star totals as its starting
                    // values, and these already include this scene's star reward.
                    if (PreviousScene == SceneCategory.Result)
                    {
                        ResultControl.OldCoins = LocalFileSystem<FileSystem, GameData>.FileData.Coin;
                        ResultControl.OldStars = LocalFileSystem<FileSystem, GameData>.FileData.Star;
                        ResultControl.CallPanel(ResultControl.PanelCategory.Message);
                    }
                    else
                    {
                        // Any other origin goes back through LoadingCostumeControl with no costume
                        // chosen.
                        LoadingCostumeControl.CallCostume(CostumeCategory.NONE, PreviousScene);
                    }
                })
                );
        }

        public void OnClickButtonGachaMachine()
        {
            StartCoroutine(Utility.DelayAction(
                FXPlayer.Instance.Play(FXCategory.MachineShake),
                () =>
                {
                    // The same PreviousScene is passed on, so the gacha screen receives the origin
                    // this scene was entered from.
                    GachaCanvasControl.CallGachaMachine(PreviousScene);
                }));
        }

        protected override void Awake()
        {
            // The database must be loaded before Start reads costume data. The loader gets its
            // costume in Awake, so it is set before any Start runs.
            base.Awake();
            CostumeDatabase.Load();
            costumes.GetComponent<CostumeLoader>().Costume = costumeType;
        }

        private void Start()
        {
            CostumeData costume = CostumeDatabase.Select(costumeType);
            // The costume and its name start at zero scale and are scaled to 1 when the egg
            // splits.
            costumes.GetComponent<RectTransform>().localScale = Vector3.zero;
            eggType = (EggCategory)costume.EggType;
            // eggBalls is indexed by EggType, so its order must match the egg types in the costume
            // data.
            ball = eggBalls[(int)eggType];
            ball.SetActive(true);
            // The egg object needs children named LeftBall and RightBall; these are the halves
            // pushed apart in EggOpen.
            leftBall = ball.transform.FindChild("LeftBall").gameObject;
            rightBall = ball.transform.FindChild("RightBall").gameObject;
            // Over 1 s the egg turns upright and slides to y 0.
            ball.GetComponent<RectTransform>().DOLocalRotate(Vector3.zero, 1, RotateMode.Fast).SetEase(Ease.Linear);
            ball.GetComponent<RectTransform>().DOAnchorPosY(0f, 1f);
            costumeName.GetComponent<LanguageString>().StringKey = costume.NameKey;
            costumeName.GetComponent<RectTransform>().localScale = Vector3.zero;
            starCount = costume.Star;
            costumeStar.GetComponentInChildren<Text>().text = "x " + starCount.ToString();
            costumeStar.SetActive(false);
            StartCoroutine(EggOpen(costume));
            gachaButton.SetActive(false);
        }


        private IEnumerator EggOpen(CostumeData costume)
        {
            // The timeline is a 1 s pause, a 1 s elastic zoom to 0.75, then the split and pop.
            // After 1 s the labels, panels and New tag appear, and after 1 s more the counting
            // starts.
            yield return new WaitForSeconds(1f);
            ball.GetComponent<RectTransform>().DOScale(0.75f, 1f).SetEase(Ease.OutElastic);
            yield return new WaitForSeconds(1f);
            FXPlayer.Instance.Source = FXCategory.CostumeGet;
            poppingEffectParticleSystem.Play();
            // The halves fly 1500 units left and right in 0.1 s while the costume and its name pop
            // to full size.
            leftBall.GetComponent<RectTransform>().DOAnchorPosX(-1500, OneStarCountingDuration, false).SetEase(Ease.InQuad);
            rightBall.GetComponent<RectTransform>().DOAnchorPosX(1500, OneStarCountingDuration, false).SetEase(Ease.InQuad);
            costumes.GetComponent<RectTransform>().DOScale(1f, OneStarCountingDuration).SetEase(Ease.InOutElastic);
            costumeName.GetComponent<RectTransform>().DOScale(1f, OneStarCountingDuration).SetEase(Ease.InOutElastic);
            yield return new WaitForSeconds(1f);
            costumeName.SetActive(true);
            costumeStar.SetActive(true);
            coinPanel.SetActive(true);
            starPanel.SetActive(true);
            if (costumeNew)
            {
                newTag.SetActive(true);
            }
            else
            {
                newTag.SetActive(false);
            }
            yield return new WaitForSeconds(1f);
            CountStar();
        }

        private IEnumerator ShootStars(int number)
        {
            for (int i = 0; i < number; ++i)
            {
                // Each star is spawned at the costume's star label and flies to the star panel in
                // 0.333 s. One leaves every 0.1 s, so the stream lasts as long as the counter
                // tween.
                GameObject cloneStar = Instantiate(flyingStar, costumeStar.transform.position, Quaternion.identity);
                cloneStar.transform.SetParent(transform);
                cloneStar.transform.localScale = Vector3.one;
                cloneStar.transform.DOLocalMove(starPanel.transform.localPosition, 0.333f).SetEase(Ease.InQuad);
                FXPlayer.Instance.Source = FXCategory.StarCarve;
                yield return new WaitForSeconds(OneStarCountingDuration);
            }
        }

        private void CountStar()
        {
            Text starText = starPanel.GetComponent<StarPanelControl>().GetComponentInChildren<Text>();
            int oldStar = LocalFileSystem<FileSystem, GameData>.FileData.Star;
            // The stars are added to the saved total at once; the tween below only animates the
            // display from the old total to the new one.
            LocalFileSystem<FileSystem, GameData>.FileData.Star += starCount;
            // The animation is capped at 25 stars. A 40-star costume shoots 25 stars over 2.5 s, 3
            // stars take 0.3 s, and 0 stars gives a zero-length tween with no stars shot.
            int countingStar = Mathf.Min(starCount, 25);
            float countingDuration = OneStarCountingDuration * countingStar;
            int stars = oldStar;
            DOTween.To(() => stars, x => stars = x, LocalFileSystem<FileSystem, GameData>.FileData.Star, countingDuration)
                .OnStart(() =>
                {
                    StartCoroutine(ShootStars(countingStar));
                })
                .OnUpdate(() =>
                {
                    starText.text = stars.ToString();
                })
                .OnComplete(() =>
                {
                    // Once counting ends, the play and share buttons appear and the star label
                    // moves to its final position.
                    playButton.SetActive(true);
                    shareButton.SetActive(true);
                    costumeStar.GetComponent<RectTransform>().anchoredPosition = new Vector2(180f, -190f);
                    FindObjectOfType<AdmobBannerControl>().ShowBanner();
                    // Clever, the guaranteed first default draw, gets no return or repeat button.
                    // For any other costume, the repeat button shows only if the default machine
                    // is affordable.
                    if(costumeType != CostumeCategory.Clever)
                    {
                        returnButton.SetActive(true);
                        if(GachaProcessor.IsEnoughCoin(GachaMachineType.Default))
                        {
                            gachaButton.SetActive(true);
                        }
                        else
                        {
                            gachaButton.SetActive(false);
                        }
                    }
                    AchievementControl.CheckAchievement(AchievementControl.AchievementName.Rainbow);
                    AchievementControl.CheckAchievement(AchievementControl.AchievementName.Santa);
                    AchievementControl.CheckAchievement(AchievementControl.AchievementName.Aries);
                    AchievementControl.CheckAchievement(AchievementControl.AchievementName.Taurus);
                    AchievementControl.CheckAchievement(AchievementControl.AchievementName.Gemini);
                    AchievementControl.CheckAchievement(AchievementControl.AchievementName.Cancer);
                    AchievementControl.CheckAchievement(AchievementControl.AchievementName.Leo);
                    AchievementControl.CheckAchievement(AchievementControl.AchievementName.Libra);
                    AchievementControl.CheckAchievement(AchievementControl.AchievementName.Scorpio);
                    AchievementControl.CheckAchievement(AchievementControl.AchievementName.Virgo);
                    AchievementControl.CheckAchievement(AchievementControl.AchievementName.Sagittarius);
                    AchievementControl.CheckAchievement(AchievementControl.AchievementName.Capricornus);
                    AchievementControl.CheckAchievement(AchievementControl.AchievementName.Aquarius);
                    AchievementControl.CheckAchievement(AchievementControl.AchievementName.Pisces);
                    // This posts the whole saved star total to the leaderboard, not just this
                    // draw's reward.
                    PlayService.Instance.PostScore(LocalFileSystem<FileSystem, GameData>.FileData.Star, StarLeaderboardId);
                });
        }
    }
}
