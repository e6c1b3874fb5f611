/*
 * Spawns the chosen goal prefab on the last block and later makes it cheer. SelectGoal must run
 * before BeHappy, because Cheer uses the skeleton animation found there.
 */
using System.Collections;
using SoldeTro;
using Spine.Unity;
using UnityEngine;

namespace RunawayDuffy
{
    public class GoalController : MonoSingleton<GoalController>
    {
        [SerializeField]
        private GameObject[] goalPrefabs;

        private SkeletonAnimation goalSkeletonAnimation;

        public void SelectGoal(int goalType)
        {
            // goalType indexes goalPrefabs directly and is not range-checked.
            GameObject prefab = Instantiate(goalPrefabs[goalType]);
            prefab.transform.SetParent(BlockPlayer.Instance.LastBlock.Transform);
            prefab.transform.position = BlockPlayer.Instance.LastBlock.Goal;

            goalSkeletonAnimation = prefab.GetComponent<SkeletonAnimation>();
        }

        public void BeHappy()
        {
            // Delay is between 0.2 and 0.4 s; a random value of 0.5 gives 0.3 s.
            StartCoroutine(Cheer((1.0f + UnityEngine.Random.value) * 0.2f));
        }

        IEnumerator Cheer(float delay)
        {
            yield return new WaitForSeconds(delay);
            
            // Track 0, looping.
            goalSkeletonAnimation.state.SetAnimation(0, "Cheer", true);
        }
    }
}
