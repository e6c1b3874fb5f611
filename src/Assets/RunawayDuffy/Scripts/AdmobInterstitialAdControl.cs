/*
 * Gates interstitial ads on the no-ads flag, progress of at least stage 7 and a loaded ad, and
 * remembers why each ad was shown. ShowAd stores that reason and shows the ad. When PopUpAd raises
 * OnAdClosed, OnAdMobAdClosed reads the stored reason and starts the matching loading scene, so
 * the scene change that follows an ad runs from that callback.
 */
namespace RunawayDuffy
{
    using SoldeTro;
    using PumpVideoEngine;

    public class AdmobInterstitialAdControl : SoldeTro.AdmobInterstitialAdControl
    {
        /// <summary>
        /// Admob request type enumerator.
        /// </summary>
        public enum AdmobRequestType
        {
            /// <summary>
            /// None
            /// </summary>
            NONE = 0,
            /// <summary>
            /// Play Loading Control
            /// </summary>
            Lobby,
            /// <summary>
            /// Stage Loading Control
            /// </summary>
            NextStage,
            /// <summary>
            /// Stage Loading
            /// </summary>
            RePlay,
            /// <summary>
            /// Play Loading Contorl, Mountain
            /// </summary>
            RePlayMountain,
            /// <summary>
            /// Play Loading Control, Cliff
            /// </summary>
            RePlayCliff,
            /// <summary>
            /// Play Loading Control, BirdForest
            /// </summary>
            RePlayBirdForest
        }

        /// <summary>
        /// Holds the reason for the ad on screen. It stays set after the ad closes and is
        /// overwritten only when a later ad is actually shown.
        /// </summary>
        private AdmobInterstitialAdControl.AdmobRequestType admobRequest;

        protected override void Awake()
        {
            this.AndroidInterstitialAdID = "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX";
            base.Awake();
            // The close handler is attached after base Awake has set up the ad, and every close of
            // the PopUpAd ad goes through it.
            PopUpAd.OnAdClosed += this.OnAdMobAdClosed;
        }

        public bool IsShowAd()
        {
            // Stage 6 returns false and stage 7 returns true, provided the no-ads flag is off and
            // an ad has finished loading.
            if (LocalFileSystem<FileSystem, GameData>.FileData.NoAds || LocalFileSystem<FileSystem, GameData>.FileData.ProgressedStage < 7 || !PopUpAd.IsLoaded())
            {
                return false;
            }

            return true;
        }

        public void ShowAd(AdmobRequestType admobRequest = AdmobRequestType.NONE)
        {
            // When the gate fails, nothing is stored or shown, so no close callback follows and
            // this class starts no scene change.
            if (this.IsShowAd())
            {
                this.admobRequest = admobRequest;
                this.ShowInterstitialAd();
            }
        }

        private void OnAdMobAdClosed(object sender, System.EventArgs e)
        {
            switch (this.admobRequest)
            {
                case AdmobRequestType.Lobby:
                    LoadingPlayControl.CallPlayLoading(LoadingPlayControl.PlayType.Lobby);
                    break;
                case AdmobRequestType.NextStage:
                    // CurrentStage is advanced before loading, so a player on stage 12 is sent to
                    // stage 13. NONE matches no case and does nothing.
                    LocalFileSystem<FileSystem, GameData>.FileData.CurrentStage += 1;
                    LoadingStageControl.CallNextStage(LocalFileSystem<FileSystem, GameData>.FileData.CurrentStage);
                    break;
                case AdmobRequestType.RePlay:
                    LoadingStageControl.CallStage(LocalFileSystem<FileSystem, GameData>.FileData.CurrentStage);
                    break;
                case AdmobRequestType.RePlayMountain:
                    LoadingPlayControl.CallPlayLoading(LoadingPlayControl.PlayType.Mountain);
                    break;
                case AdmobRequestType.RePlayCliff:
                    LoadingPlayControl.CallPlayLoading(LoadingPlayControl.PlayType.Cliff);
                    break;
                case AdmobRequestType.RePlayBirdForest:
                    LoadingPlayControl.CallPlayLoading(LoadingPlayControl.PlayType.BirdForest);
                    break;
            }
        }
    }
}
