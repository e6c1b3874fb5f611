/*
 * A block that rises (its behavior is set to Up), takes its block type from the serialized bird
 * color and drives a Spine skeleton on track 0. Start loops "Move". When the block stops, OnStop
 * plays "Change" once and then loops "Idle". When the player leaves, OnExit records a Missing
 * death and freezes the block. On landing with the Gold, Mechanic, TV or Retro costume, the
 * default BirdBlock child is hidden and the matching variant child is shown; any other costume
 * keeps the default.
 */
using UnityEngine;

using Spine.Unity;

namespace RunawayDuffy
{
    public class BirdStageBlock : Block
    {
        private SkeletonAnimation   skeletonAnimation;
        public enum BirdColor
        {
            Black,
            Green,
            Gold,
            Red,
            White,
        }

        [SerializeField]
        private BirdColor   color;

        public override void Land ()
        {
            // TV and Retro share the BirdRetro child, and each branch expects both named children
            // to exist under this transform.
            if (CostumeAssetLoader.Instance.Costume == CostumeCategory.Gold)
            {
                transform.Find("BirdBlock").gameObject.SetActive(false);
                transform.Find("BirdGold").gameObject.SetActive(true);
            }
            else if (CostumeAssetLoader.Instance.Costume == CostumeCategory.Mechanic)
            {
                transform.Find("BirdBlock").gameObject.SetActive(false);
                transform.Find("BirdSilver").gameObject.SetActive(true);
            }
            else if (CostumeAssetLoader.Instance.Costume == CostumeCategory.TV || CostumeAssetLoader.Instance.Costume == CostumeCategory.Retro)
            {
                transform.Find("BirdBlock").gameObject.SetActive(false);
                transform.Find("BirdRetro").gameObject.SetActive(true);
            }
        }

        protected override void Awake ()
        {
            // Cached here because Start and the OnStop callback both drive the skeleton's
            // animation state through it.
            skeletonAnimation = GetComponentInChildren<SkeletonAnimation>();
            
            base.Awake();

            SetBirdType();

            Behavior = BehaviorCategory.Up;

            OnStop   = ()   => {
                // "Change" plays once and "Idle" is queued behind it to loop, which replaces the
                // looping "Move" set in Start.
                skeletonAnimation.state.SetAnimation(0, "Change", false);
                skeletonAnimation.state.AddAnimation(0, "Idle", true, 0);
            };

            OnExit   = ()   => {
                DuffyStageController.Instance.Death = DuffyStageController.DeathCategory.Missing;
                State = BlockState.Fixed;
            };
        }

        private void Start ()
        {
            SetFirstAnimation();
        }

        private void SetBirdType ()
        {
            // A color outside the five cases leaves Type unchanged.
            switch (color)
            {
                case BirdColor.Black:   Type = BlockCategory.BirdBlack; break;
                case BirdColor.Green:   Type = BlockCategory.BirdGreen; break;
                case BirdColor.Gold:    Type = BlockCategory.BirdGold; break;
                case BirdColor.Red:     Type = BlockCategory.BirdRed; break;
                case BirdColor.White:   Type = BlockCategory.BirdWhite; break;
            }
        }

        private void SetFirstAnimation ()
        {
            skeletonAnimation.state.SetAnimation(0, "Move", true);
        }
    }
}
