/*
 * Feeds the serialized music clips into the base database after its Awake, but only when the base
 * reports that it holds no data yet.
 */
namespace RunawayDuffy
{
    using UnityEngine;
    using PumpAssetBundle;

    public class BGMDatabase : SoldeTro.BGMDatabase
    {
        [SerializeField]
        private AudioClip[] audioClips;

        protected override void Awake()
        {
            base.Awake();

            if (!this.IsFilledData())
            {
                this.LoadAudioClip(this.audioClips);
            }
        }
    }
}
