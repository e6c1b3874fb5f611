/*
 * Shows a start block whose sprite is chosen by costume, and tags it as a Start block with Stop
 * behavior. Awake shows the default sprite, Land may swap it for a costume sprite, and
 * SetInitialPosition places the block below the origin.
 */
using System;
using UnityEngine;
using SoldeTro;

namespace RunawayDuffy
{
    public class StartBlock : Block
    {
        SpriteRenderer spriteRender;

        /// <summary>
        /// Sprites index follows the current costume: Gold uses 1, Mechanic 2, and TV or Retro 3.
        /// Any other costume keeps the sprite already shown, normally index 0 from SelectSprite.
        /// </summary>
        public override void Land()
        {
            if (Singleton<CostumeAssetLoader>.Instance.Costume == CostumeCategory.Gold)
            {
                spriteRender.sprite = Sprites[1];
            }
            else if (Singleton<CostumeAssetLoader>.Instance.Costume == CostumeCategory.Mechanic)
            {
                spriteRender.sprite = Sprites[2];
            }
            else if (Singleton<CostumeAssetLoader>.Instance.Costume == CostumeCategory.TV || Singleton<CostumeAssetLoader>.Instance.Costume == CostumeCategory.Retro)
            {
                spriteRender.sprite = Sprites[3];
            }
        }

        public void SetInitialPosition()
        {
            // Example: HalfHeight 0.5 puts the block at (0, -0.5, 0), half a height below the
            // origin.
            Transform.position = Vector3.down * HalfHeight;
        }

        protected override void Awake()
        {
            // Cached before SelectSprite and Land run, since both write through it.
            spriteRender                    = GetComponent<SpriteRenderer>();

            base.Awake();

            SelectSprite();
        }

        private void Start()
        {
            // Set in Start, which Unity runs after Awake and before this block's first frame
            // update.
            Type        = BlockCategory.Start;
            Behavior    = BehaviorCategory.Stop;
        }

        private void SelectSprite()
        {
            spriteRender.sprite = Sprites[0];
        }
    }
}
