/*
 * Each public buy method pairs one store product with a GameData flag and a costume, and passes
 * them to Buy. Buy starts the purchase through Billing.Store and does all of its work in the
 * result callback. Only a paid result sets the flag and unlocks the costume. An unpaid result is
 * logged and changes neither.
 */
using System;
using SoldeTro;
using UnityEngine;

namespace RunawayDuffy
{
    /// <summary>
    /// 인앱 결제. 결제가 끝나면 혜택을 켜고 그 의상을 엽니다.
    /// </summary>
    public class IAPControl : Singleton<IAPControl>
    {
        #region Constants
        private const string ProductNoAds = "runawayduffy_noads";
        private const string ProductBonusCoin = "runawayduffy_bonuscoin";
        private const string ProductBonusReward = "runawayduffy_bonusreward";
        #endregion

        #region Methods
        /// <summary>
        /// 광고 제거를 삽니다 (TV 의상).
        /// </summary>
        public void BuyNoAds()
        {
            Buy(ProductNoAds, CostumeCategory.TV, () => LocalFileSystem<FileSystem, GameData>.FileData.NoAds = true);
        }

        /// <summary>
        /// 보너스 코인을 삽니다 (Mechanic 의상).
        /// </summary>
        public void BuyBonusCoin()
        {
            Buy(ProductBonusCoin, CostumeCategory.Mechanic, () => LocalFileSystem<FileSystem, GameData>.FileData.BonusCoin = true);
        }

        /// <summary>
        /// 보너스 보상을 삽니다 (Gold 의상).
        /// </summary>
        public void BuyBonusReward()
        {
            Buy(ProductBonusReward, CostumeCategory.Gold, () => LocalFileSystem<FileSystem, GameData>.FileData.BonusReward = true);
        }

        private void Buy(string productId, CostumeCategory costume, Action grant)
        {
            Billing.Store.Purchase(productId, paid =>
            {
                if (!paid)
                {
                    Debug.Log(">> IAPControl : purchase not paid : " + productId);
                    return;
                }
                // The flag is set before the costume is unlocked, and both changes go to the same
                // FileData object read through LocalFileSystem.
                grant();
                LocalFileSystem<FileSystem, GameData>.FileData.Costumes.SetUnlock(true, (int)costume);
                Debug.Log(">> IAPControl : purchased " + productId + ", unlocked " + costume);
            });
        }
        #endregion
    }
}
