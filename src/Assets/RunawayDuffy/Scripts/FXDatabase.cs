/*
 * Feeds the serialized effect prefabs into the base database after its Awake, but only when the
 * base reports that it holds no data yet.
 */
namespace RunawayDuffy
{
    using PumpAssetBundle;
    using UnityEngine;

    public class FXDatabase : SoldeTro.FXDatabase
    {
        [SerializeField]
        private GameObject[] clipPrefabs;

        protected override void Awake()
        {
            base.Awake();

            if (!this.IsFilledData())
            {
                this.LoadFXPrefab(this.clipPrefabs);
            }
        }
    }
}
