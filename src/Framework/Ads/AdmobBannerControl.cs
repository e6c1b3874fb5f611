using GoogleMobileAds.Api;
using UnityEngine;

namespace SoldeTro
{
    /// <summary>
    /// AdMob 배너 광고 관리
    /// @remark
    /// ShowBanner 를 호출한 씬에서만 배너를 보여주고, 씬이 바뀌면 숨깁니다.
    /// </summary>
    public abstract class AdmobBannerControl : MonoBehaviour
    {
        #region Variables
        private BannerView bannerView = null;                   // 배너 광고
        private SceneCategory shownScene = SceneCategory.NONE;  // 배너를 보여준 씬
        #endregion

        #region Properties
        /// <summary>
        /// 안드로이드 배너 광고 단위 아이디 (base.Awake 전에 설정)
        /// </summary>
        protected string AndroidBannerID { get; set; }
        #endregion

        #region Public Methods
        /// <summary>
        /// 배너 보여주기 (요청 전이면 요청)
        /// </summary>
        public virtual void ShowBanner()
        {
            if (bannerView == null)
            {
                RequestBanner();
            }
            bannerView.Show();
            shownScene = SceneManager.Scene;
        }
        #endregion

        #region Unity Methods
        /// <summary>
        /// 배너 요청
        /// </summary>
        protected virtual void Awake()
        {
            RequestBanner();
        }

        // 배너를 보여준 씬을 벗어나면 숨김
        private void Update()
        {
            if (shownScene != SceneCategory.NONE && shownScene != SceneManager.Scene)
            {
                bannerView.Hide();
                shownScene = SceneCategory.NONE;
            }
        }
        #endregion

        #region Private Methods
        // 배너 생성, 요청 (불러온 배너는 ShowBanner 전까지 숨김)
        private void RequestBanner()
        {
            bannerView = new BannerView(AndroidBannerID, AdSize.Banner, AdPosition.Bottom);
            bannerView.LoadAd(new AdRequest.Builder().Build());
            bannerView.Hide();
        }
        #endregion
    }
}
