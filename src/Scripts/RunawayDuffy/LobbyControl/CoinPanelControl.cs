using SoldeTro;
using UnityEngine.UI;

namespace RunawayDuffy
{
    /// <summary>
    /// 로비의 코인 패널. 보유 코인 수를 보여줍니다.
    /// </summary>
    public class CoinPanelControl : Singleton<CoinPanelControl>
    {
        #region Fields
        private Text coinText;
        #endregion

        #region Methods
        /// <summary>
        /// 보유 코인 수를 다시 표시합니다.
        /// </summary>
        public void CountCoins()
        {
            if (coinText == null)
            {
                coinText = GetComponentInChildren<Text>();
            }
            coinText.text = LocalFileSystem<FileSystem, GameData>.FileData.Coin.ToString();
        }
        #endregion

        #region Unity
        private void Start()
        {
            CountCoins();
        }
        #endregion
    }
}
