/*
 * Wraps the base effect player with typed categories and binds it to the effect database in Start.
 */
namespace RunawayDuffy
{
    using SoldeTro;
    using UnityEngine;

    [RequireComponent(typeof(FXDatabase))]
    public class FXPlayer : SoldeTro.FXPlayer
    {
        public static FXPlayer Instance
        {
            get
            {
                return (FXPlayer)Singleton<SoldeTro.FXPlayer>.Instance;
            }
        }

        /// <summary>
        /// Write-only shortcut that plays the effect and discards the float that Play returns.
        /// </summary>
        public FXCategory Source { set { this.Play((int)value); } }

        public float Play(FXCategory source)
        {
            // The returned float is used as a duration elsewhere, for example as the gacha button
            // shake time.
            return base.Play((int)source);
        }

        private void Start()
        {
            this.SetDatabase(FXDatabase.Instance);
        }
    }
}
