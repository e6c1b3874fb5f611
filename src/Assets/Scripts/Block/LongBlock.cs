/*
 * Plain block typed as Long that shows sprite 0 and, on landing, switches to sprite 1, 2 or 3 for
 * the Gold, Mechanic, or TV and Retro costumes.
 */
using UnityEngine;
using System;

namespace RunawayDuffy
{
    public class LongBlock : Block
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

        /// <summary>
        /// The renderer must be set before base.Awake, which calls SetupBlockData and so
        /// SelectSprite.
        /// </summary>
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

        private void SelectSprite()
        {
            spriteRender.sprite = Sprites[0];
        }

        private void Start()
        {
            Type = BlockCategory.Long;
        }
    }
}
