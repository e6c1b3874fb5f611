using SoldeTro;
using UnityEngine;

namespace RunawayDuffy
{
    /// <summary>
    /// 보상 광고를 본 뒤 코인이 쏟아지는 효과.
    /// </summary>
    public class CoinRainControl : Singleton<CoinRainControl>
    {
        #region Fields
        [SerializeField]
        private ParticleSystem coinRain;
        #endregion

        #region Methods
        /// <summary>
        /// 코인 비를 뿌립니다.
        /// </summary>
        public void Play()
        {
            // The particle system is optional. With none assigned in the inspector, Play does
            // nothing.
            if (coinRain != null)
            {
                coinRain.Play();
            }
        }
        #endregion
    }
}
