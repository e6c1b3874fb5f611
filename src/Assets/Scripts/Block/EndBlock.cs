/*
 * Final block of a stage: the player lands a quarter of its width left of centre and the goal sits
 * a quarter right of centre, both on the top surface, and landing reskins it for the costume. With
 * width 4 and centre x 0, the landing point is x -1 and the goal is x 1.
 */
using UnityEngine;

namespace RunawayDuffy
{
    public class EndBlock : Block
    {
        private SpriteRenderer spriteRender;

        public override Vector3 Goal
        {
            get
            {
                return new Vector3(Transform.position.x + Width / 4, Transform.position.y + HalfHeight, 0);
            }
        }

        public override Vector3 LandingPoint
        {
            get
            {
                return new Vector3(Transform.position.x - Width/4, Transform.position.y + HalfHeight, 0);
            }
        }

        /// <summary>
        /// Picks sprite 1, 2 or 3 by costume; the default costume keeps sprite 0.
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
        /// The renderer is fetched before base.Awake because base.Awake calls SetupBlockData, which
        /// sets the sprite.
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
    }
}
