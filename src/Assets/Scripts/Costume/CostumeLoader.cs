/*
 * Loads the player's saved costume as a Spine SkeletonGraphic prefab under this object. It then
 * exposes that skeleton and applies the serialized active material.
 */
using UnityEngine;
using Spine.Unity;
using SoldeTro;

namespace RunawayDuffy 
{
    public class CostumeLoader : Singleton<CostumeLoader>
    {
        private CostumeCategory costume;
        public CostumeCategory Costume
        {
            get { return costume; }
            set { costume = value; }
        }

        private SkeletonGraphic costumeSkeletonGraphic;
        public SkeletonGraphic SkeletonGraphic
        {
            get { return costumeSkeletonGraphic; }
            set { costumeSkeletonGraphic = value; }
        }

        [SerializeField]
        private Material activeMaterial;

        void Awake()
        {
            // Because the path is built in Start, any value assigned to Costume after Awake but
            // before Start decides which prefab loads.
            Costume = (CostumeCategory)LocalFileSystem<FileSystem, GameData>.FileData.CurrentCostume;   
        }

        void Start()
        {
            // The path uses the enum's int value padded to three digits, then its name. For
            // example, value 7 gives "SkeletonGraphic/CG007_" followed by that member's name.
            string path = string.Format("SkeletonGraphic/CG{0:D3}_{1}", (int)Costume, Costume);
            GameObject costumeObject = Instantiate(Resources.Load(path)) as GameObject;
            costumeObject.transform.SetParent(transform);
            costumeObject.transform.localPosition = Vector3.zero;
            costumeObject.transform.localScale = Vector3.one;

            costumeSkeletonGraphic = GetComponentInChildren<SkeletonGraphic>();
            costumeSkeletonGraphic.material = activeMaterial;
        }
    }
}
