/*
 * Routes to one of four costume scenes through a shared loading scene. CallCostume or
 * CallCostumeByType store static choices, then switch to the loading scene. Once that scene's
 * Start runs, it loads the costume scene matching the stored type. Static fields carry the choice
 * across the scene change.
 */
using UnityEngine;

namespace RunawayDuffy
{
    using System;
    using SoldeTro;

    public class LoadingCostumeControl : SceneControl<LoadingCostumeControl>
    {
        public enum CostumeType
        {
            Default, Constellation, Halloween, Frozen
        }

        /// <summary>
        /// Static, so it keeps its value across scene loads and between calls.
        /// </summary>
        static CostumeType costumeType;

        /// <summary>
        /// Exposed through Costume so the loaded costume scene can read which item was requested;
        /// NONE when entered by type.
        /// </summary>
        static CostumeCategory costume = CostumeCategory.NONE;
        public static CostumeCategory Costume { get { return costume; } }

        public static void CallCostume(CostumeCategory costume, SceneCategory prevScene)
        {
            PreviousScene = prevScene;

            LoadingCostumeControl.costume = costume;

            // Maps the category's integer value to a scene, for example 80 falls in 72..93 and
            // picks Halloween. Values in none of the ranges (such as 59..71, 106..115 or above
            // 117) leave costumeType as the previous call set it.
            if((int)costume >= 0 && (int)costume <= 58)
            {
                costumeType = CostumeType.Default;
            }
            else if((int)costume >= 72 && (int)costume <= 93)
            {
                costumeType = CostumeType.Halloween;
            }
            else if((int)costume >= 94 && (int)costume <= 105)
            {
                costumeType = CostumeType.Constellation;
            }
            else if((int)costume >= 116 && (int)costume <= 117)
            {
                costumeType = CostumeType.Frozen;
            }

            SceneManager.Scene = SceneCategory.LoadingCostume;
        }

        /// <summary>
        /// Picks the scene directly, clears the stored costume and leaves PreviousScene unchanged.
        /// </summary>
        public static void CallCostumeByType(CostumeType type)
        {
            costumeType = type;
            costume = CostumeCategory.NONE;
            SceneManager.Scene = SceneCategory.LoadingCostume;
        }

        [SerializeField]
        GameObject[] loadingMessages;

        [SerializeField]
        Transform loadingSpriteTransform;

        Vector3 rotationAmount = new Vector3(0f, 0f, 300f);

        void Start()
        {
            System.GC.Collect();

            // One random loading message is activated; Random.Range excludes the length, and an
            // empty array would throw.
            loadingMessages[UnityEngine.Random.Range(0, loadingMessages.Length)].SetActive(true);

            if(costumeType == CostumeType.Default)
            {
                SceneManager.LoadSceneAsync(SceneCategory.Costume);
            }
            else if(costumeType == CostumeType.Constellation)
            {
                SceneManager.LoadSceneAsync(SceneCategory.CostumeConstellation);
            }
            else if(costumeType == CostumeType.Halloween)
            {
                SceneManager.LoadSceneAsync(SceneCategory.CostumeHalloween);
            }
            else if(costumeType == CostumeType.Frozen)
            {
                SceneManager.LoadSceneAsync(SceneCategory.CostumeFrozen);
            }
        }

        void FixedUpdate()
        {
            // Spins the loading sprite at 300 degrees per second about z; inside FixedUpdate
            // Time.deltaTime gives the fixed step, so the rate holds per physics tick.
            loadingSpriteTransform.Rotate(rotationAmount * Time.deltaTime);
        }
    }
}
