/*
 * Shows a wide block whose two walk targets sit a quarter of its width either side of its centre,
 * on its top surface. Land swaps the sprite by costume as the other blocks do. Setup shows the
 * default sprite after the base setup.
 */
using UnityEngine;
using SoldeTro;

namespace RunawayDuffy
{
    public class WideBlock : Block
    {
        SpriteRenderer spriteRender;

        /// <summary>
        /// Goal is the right-hand target: x is the centre plus Width/4, and y is the top surface.
        /// Example: position (2, 0), Width 4, HalfHeight 0.5 gives (3, 0.5, 0).
        /// </summary>
        public override Vector3 Goal
        {
            get
            {
                return new Vector3
                {
                    x = Transform.position.x + Width / 4,
                    y = Transform.position.y + HalfHeight,
                    z = 0
                };
            }
        }

        /// <summary>
        /// LandingPoint mirrors Goal on the left side. The same example gives (1, 0.5, 0), and z is
        /// forced to 0 in both.
        /// </summary>
        public override Vector3 LandingPoint
        {
            get
            {
                return new Vector3
                {
                    x = Transform.position.x - Width / 4,
                    y = Transform.position.y + HalfHeight,
                    z = 0
                };
            }
        }

        /// <summary>
        /// Gold selects index 1, Mechanic 2, and TV or Retro 3. Other costumes keep the current
        /// sprite.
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

        protected override void Awake()
        {
            // Cached before base.Awake so SelectSprite and Land have it.
            spriteRender = GetComponent<SpriteRenderer>();

            base.Awake();
        }

        protected override void SetupBlockData()
        {
            // The default sprite is applied after base setup finishes.
            base.SetupBlockData();
            SelectSprite();
        }

        private void SelectSprite()
        {
            spriteRender.sprite = Sprites[0];
        }
    }
}
