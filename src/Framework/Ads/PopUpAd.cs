using System;
using GoogleMobileAds.Api;

namespace SoldeTro
{
    /// <summary>
    /// 전면 광고 (AdMob Interstitial)
    /// @remark
    /// 광고는 한 번만 보여줄 수 있으므로 닫히면 새로 불러옵니다.
    /// 닫힘 이벤트는 광고 SDK 스레드에서 오므로 메인 스레드(Update)에서 전달합니다.
    /// </summary>
    public class PopUpAd
    {
        #region Variables
        private readonly string adUnitId;           // 광고 단위 아이디
        private InterstitialAd interstitialAd;      // 현재 전면 광고
        private volatile bool closed = false;       // 닫힘 이벤트 대기 여부
        #endregion

        /// <summary>
        /// 광고가 닫혔을때 호출 (메인 스레드)
        /// </summary>
        public event EventHandler<EventArgs> OnAdClosed;

        internal PopUpAd(string adUnitId)
        {
            this.adUnitId = adUnitId;
            Load();
        }

        #region Public Methods
        /// <summary>
        /// 광고가 준비되었는지 여부
        /// </summary>
        public bool IsLoaded()
        {
            return interstitialAd != null && interstitialAd.IsLoaded();
        }
        #endregion

        #region Internal Methods
        // 광고 보여주기
        internal void Show()
        {
            if (IsLoaded())
            {
                interstitialAd.Show();
            }
        }

        // 닫힘 이벤트 전달 후 다음 광고 불러오기 (메인 스레드에서 호출)
        internal void Update()
        {
            if (!closed)
            {
                return;
            }
            closed = false;
            Load();
            if (OnAdClosed != null)
            {
                OnAdClosed(this, EventArgs.Empty);
            }
        }
        #endregion

        #region Private Methods
        // 새 전면 광고 요청
        private void Load()
        {
            if (interstitialAd != null)
            {
                interstitialAd.Destroy();
            }
            interstitialAd = new InterstitialAd(adUnitId);
            interstitialAd.OnAdClosed += (sender, e) => closed = true;
            interstitialAd.LoadAd(new AdRequest.Builder().Build());
        }
        #endregion
    }
}
