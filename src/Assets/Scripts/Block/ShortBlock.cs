/*
 * Block typed as Short that reskins on landing like the other plain blocks and starts one extra
 * block height farther outside its entry border, so it takes longer to appear.
 */
using UnityEngine;
using System;

namespace RunawayDuffy
{
    public class ShortBlock : Block
    {
        private SpriteRenderer spriteRender;

        /// <summary>
        /// Default costume keeps sprite 0.
        /// </summary>
        public override void Land()
        {
            if (CostumeAssetLoader.Instance.Costume == CostumeCategory.Gold)
            {
                spriteRender.sprite = Sprites[1];
            }
            else if (CostumeAssetLoader.Instance.Costume == CostumeCategory.Mechanic)
            {
                spriteRender.sprite = Sprites[2];
            }
            else if (CostumeAssetLoader.Instance.Costume == CostumeCategory.TV || CostumeAssetLoader.Instance.Costume == CostumeCategory.Retro)
            {
                spriteRender.sprite = Sprites[3];
            }
        }

        protected override void Awake()
        {
            spriteRender = GetComponent<SpriteRenderer>();
            base.Awake();
        }

        protected override void SetupBlockData()
        {
            base.SetupBlockData();
            SelectSprite();
        }

        /// <summary>
        /// After the base placement, the block moves one more Height away from the view; with
        /// borderBottom -1 and Height 0.5, an Up block goes from -1.25 to -1.75. Wrapping in
        /// UpdateBehavior does not add this offset.
        /// </summary>
        protected override void InitializeBlockPosition()
        {
            base.InitializeBlockPosition();

            if (Behavior == BehaviorCategory.Up || Behavior == BehaviorCategory.UpDown)
            {
                // Translate works in the block's local space, which matches world down while the
                // block is unrotated.
                Transform.Translate(Vector3.down * Height);
            }

            if (Behavior == BehaviorCategory.Down || Behavior == BehaviorCategory.DownUp)
            {
                Transform.Translate(Vector3.up * Height);
            }
        }

        private void SelectSprite()
        {
            spriteRender.sprite = Sprites[0];
        }

        private void Start()
        {
            Type = BlockCategory.Short;
        }
    }
}
