/*
 * Loads the prefab for the costume saved in the game data and exposes its skeleton animation and
 * jump objects to other code. Awake reads the costume index, and Start, which Unity runs
 * afterwards, turns it into a Resources path. Start then instantiates that prefab under this
 * object and copies references from the CostumeAsset found below it.
 */
using UnityEngine;
using SoldeTro;
using Spine.Unity;

namespace RunawayDuffy
{
    /// <summary>
    /// Holds the jump effect, perfect-jump effect and jump sound objects assigned in the inspector
    /// on a costume prefab, and exposes them read-only.
    /// </summary>
    public class CostumeAsset : MonoBehaviour
    {
        [SerializeField]
        private GameObject jumpEffect;

        [SerializeField]
        private GameObject perfectJumpEffect;

        [SerializeField]
        private GameObject jumpSound;

        public GameObject JumpEffect { get { return jumpEffect; } }

        public GameObject PerfectJumpEffect { get { return perfectJumpEffect; } }

        public GameObject JumpSound { get { return jumpSound; } }
    }

    public class CostumeAssetLoader : Singleton<CostumeAssetLoader>
    {
        public CostumeCategory Costume { get; set; }
        public SkeletonAnimation CostumeSkeletonAnimation { get; set; }
        public GameObject JumpSound { get; set; }
        public GameObject JumpEffect { get; set; }
        public GameObject PerfectJumpEffect { get; set; }

        private void Awake()
        {
            Costume = (CostumeCategory)LocalFileSystem<FileSystem, GameData>.FileData.CurrentCostume;
        }

        private void Start()
        {
            // The costume's integer value is zero-padded to three digits, so a value of 7 gives
            // "SkeletonAnimation/C007_" followed by the enum member's name.
            string path = string.Format("SkeletonAnimation/C{0:D3}_{1}", (int)Costume, Costume.ToString());
            GameObject instance = Instantiate(Resources.Load(path)) as GameObject;
            instance.transform.SetParent(transform);
            instance.transform.localPosition = Vector3.zero;
            instance.transform.localScale = Vector3.one;

            // GetComponentInChildren also checks this object itself, and the SkeletonAnimation is
            // read from the same object that carries the CostumeAsset.
            CostumeAsset costumeAsset = GetComponentInChildren<CostumeAsset>();
            CostumeSkeletonAnimation = costumeAsset.GetComponent<SkeletonAnimation>();
            JumpSound = costumeAsset.JumpSound;
            JumpEffect = costumeAsset.JumpEffect;
            PerfectJumpEffect = costumeAsset.PerfectJumpEffect;
        }
    }
}
