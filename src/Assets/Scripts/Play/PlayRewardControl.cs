/*
 * Sets up the present box at the goal and pays out its coins. Start reads the stage's first Reward
 * value and, from the BonusReward flag and whether the current stage is already unlocked, picks a
 * box size and coin amount, then places the box on the last block's top. An unlocked stage without
 * a bonus gets no box, and the object is deactivated. GetReward opens the box with an animation
 * and bursts coin particles whose count depends on the chosen size.
 */
using System.Collections;
using SoldeTro;
using Spine.Unity;
using UnityEngine;

namespace RunawayDuffy
{
    public class PlayRewardControl : Singleton<PlayRewardControl>
    {
        private enum RewardType
        {
            NONE, Small, Medium, Big
        }

        /// <summary>
        /// Static, so the value is set per scene by Start and kept across instances.
        /// </summary>
        public static int RewardCoin { get; set; }
        private RewardType Type { get; set; }

        [SerializeField]
        private ParticleSystem coinParticleSystem;

        [SerializeField]
        private ParticleSystem effectParticleSystem;

        public void GetReward()
        {
            StartCoroutine(OpenPresentBox());
        }

        private void Start()
        {
            Type = RewardType.NONE;
            RewardCoin = 0;

            // Only the first entry of the stage's Reward array is used as the base amount.
            int reward = StageDatabase.GetStageData(FileSystem.FileData.CurrentStage).Reward[0];

            if (FileSystem.FileData.BonusReward)
            {
                if (FileSystem.FileData.Quests.GetUnlock(FileSystem.FileData.CurrentStage))
                {
                    Type = RewardType.Small;
                    // Bonus on an unlocked stage: a quarter of the base, rounded up, so 10 gives
                    // 3. Box scale 0.35.
                    RewardCoin = Mathf.CeilToInt((float)reward / 4.0f);
                    transform.SetParent(BlockPlayer.Instance.LastBlock.Transform);
                    transform.position = BlockPlayer.Instance.LastBlock.Top;
                    transform.localScale = Vector3.one * 0.35f;
                }

                else
                {
                    Type = RewardType.Big;
                    // Bonus on a locked stage: double the base, so 10 gives 20. Box scale 0.65.
                    RewardCoin = Mathf.CeilToInt((float)reward * 2.0f);
                    transform.SetParent(BlockPlayer.Instance.LastBlock.Transform);
                    transform.position = BlockPlayer.Instance.LastBlock.Top;
                    transform.localScale = Vector3.one * 0.65f;
                }
            }

            else
            {
                if (FileSystem.FileData.Quests.GetUnlock(FileSystem.FileData.CurrentStage))
                {
                    Type = RewardType.NONE;
                    RewardCoin = 0;

                    // No bonus on an unlocked stage: no reward, and the box is hidden.
                    gameObject.SetActive(false);
                }
                else
                {
                    Type = RewardType.Medium;
                    // No bonus on a locked stage: exactly the base amount. Box scale 0.5.
                    RewardCoin = reward;
                    transform.SetParent(BlockPlayer.Instance.LastBlock.Transform);
                    transform.position = BlockPlayer.Instance.LastBlock.Top;
                    transform.localScale = Vector3.one * 0.5f;
                }
            }
        }

        private IEnumerator OpenPresentBox()
        {
            // Waits 1 s, plays "Open" at triple speed, then waits 0.633 s before releasing the
            // coins.
            yield return new WaitForSeconds(1.0f);
            GetComponent<SkeletonAnimation>().state.SetAnimation(0, "Open", false).TimeScale = 3.0f;
            yield return new WaitForSeconds(0.633f);

            FXPlayer.Instance.Source = FXCategory.DropGold01;
            coinParticleSystem.transform.position = this.transform.position;

            int coinPartices = 0;

            // Big gives 30 particles and Medium 20. Small uses the coin amount capped at 10, so 3
            // coins give 3 particles. NONE leaves 0.
            switch (Type)
            {
                case RewardType.Big:
                    coinPartices = 30;
                    break;
                case RewardType.Medium:
                    coinPartices = 20;
                    break;
                case RewardType.Small:
                    if (RewardCoin >= 10)
                    {
                        coinPartices = 10;
                    }
                    else
                    {
                        coinPartices = RewardCoin;
                    }
                    break;
            }

            effectParticleSystem.Play();
            // The particle cap and a single burst at time 0 are both set to the same count, so
            // exactly that many coins appear. They are drawn on the "Duffy" sorting layer at order
            // 20.
            coinParticleSystem.maxParticles = coinPartices;
            coinParticleSystem.GetComponent<ParticleSystemRenderer>().sortingLayerName = "Duffy";
            coinParticleSystem.GetComponent<ParticleSystemRenderer>().sortingOrder = 20;
            coinParticleSystem.emission.SetBursts(new[] { new ParticleSystem.Burst(0.0f, (short)coinPartices, (short)coinPartices) });
            coinParticleSystem.Play();
        }
    }
}
