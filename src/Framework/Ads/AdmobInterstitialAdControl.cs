using UnityEngine;

namespace SoldeTro
{
    /// <summary>
    /// AdMob 전면 광고 관리
    /// </summary>
    public abstract class AdmobInterstitialAdControl : MonoBehaviour
    {
        #region Properties
        /// <summary>
        /// 안드로이드 전면 광고 단위 아이디 (base.Awake 전에 설정)
        /// </summary>
        protected string AndroidInterstitialAdID { get; set; }

        /// <summary>
        /// 전면 광고 (OnAdClosed, IsLoaded)
        /// </summary>
        protected PopUpAd PopUpAd { get; private set; }
        #endregion

        #region Public Methods
        /// <summary>
        /// 전면 광고 보여주기
        /// </summary>
        public void ShowInterstitialAd()
        {
            PopUpAd.Show();
        }
        #endregion

        #region Unity Methods
        /// <summary>
        /// 전면 광고 생성 및 요청
        /// </summary>
        protected virtual void Awake()
        {
            PopUpAd = new PopUpAd(AndroidInterstitialAdID);
        }

        private void Update()
        {
            if (PopUpAd != null)
            {
                PopUpAd.Update();
            }
        }
        #endregion
    }
}
