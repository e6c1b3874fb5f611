/*
 * Wraps the base music player so callers pass typed category keys, which are cast to int for the
 * base calls, and binds it to the music database in Start.
 */
namespace RunawayDuffy
{
    using SoldeTro;
    using UnityEngine;

    [RequireComponent(typeof(BGMDatabase))]
    public class BGMPlayer : SoldeTro.BGMPlayer
    {
        public static BGMPlayer Instance
        {
            get
            {
                // The cast assumes the shared singleton is this subclass; any other instance type
                // would throw InvalidCastException.
                return (BGMPlayer)Singleton<SoldeTro.BGMPlayer>.Instance;
            }
        }

        public void Play(BGMCategory bgmKey, bool loop = true)
        {
            base.Play((int)bgmKey, loop);
        }

        public void PlayRandom(BGMCategory bgmKey, bool loop = true)
        {
            base.PlayRandom((int)bgmKey, loop);
        }

        private void Start()
        {
            this.SetDatabase(BGMDatabase.Instance);
        }
    }
}
