/*
 * Shows the ad banner only to players without the no-ads flag who are past stage 5, and sets the
 * Android ad unit ID before the base set-up runs.
 */
namespace RunawayDuffy
{
    using SoldeTro;

    public class AdmobBannerControl : SoldeTro.AdmobBannerControl
    {
        protected override void Awake()
        {
            this.AndroidBannerID = "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX";

            // Base Awake is skipped entirely while the banner is gated off: ProgressedStage 5
            // skips it and 6 runs it.
            if (this.IsShowBanner())
            {
                base.Awake();
            }
        }

        public bool IsShowBanner()
        {
            if (LocalFileSystem<FileSystem, GameData>.FileData.NoAds || LocalFileSystem<FileSystem, GameData>.FileData.ProgressedStage <= 5)
            {
                return false;
            }

            return true;
        }

        public override void ShowBanner()
        {
            if (this.IsShowBanner())
            {
                base.ShowBanner();
            }
        }
    }
}
