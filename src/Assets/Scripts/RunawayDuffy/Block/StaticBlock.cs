/*
 * Shows a static block. Its setup step picks the default sprite and tags the block as Static. Land
 * swaps in a costume sprite, hides the Foreground child and clears any tint. Awake caches the
 * renderer and then defers to the base class.
 */
using System;
using UnityEngine;
using SoldeTro;

namespace RunawayDuffy
{
    public class StaticBlock : Block
    {
        SpriteRenderer spriteRender;

        /// <summary>
        /// Only Gold (index 1), Mechanic (2) and TV or Retro (3) change anything here. Other
        /// costumes keep the default sprite, Foreground overlay and colour.
        /// </summary>
        public override void Land()
        {
            if (Singleton<CostumeAssetLoader>.Instance.Costume == CostumeCategory.Gold)
            {
                spriteRender.sprite = Sprites[1];
                // transform.Find searches direct children by name. Without a child named
                // Foreground it returns null and this line throws.
                this.transform.Find("Foreground").gameObject.SetActive(false);
                // White removes any tint so the costume sprite shows in its own colours.
                this.spriteRender.color = Color.white;
            }
            else if (Singleton<CostumeAssetLoader>.Instance.Costume == CostumeCategory.Mechanic)
            {
                spriteRender.sprite = Sprites[2];
                this.transform.Find("Foreground").gameObject.SetActive(false);
                this.spriteRender.color = Color.white;
            }
            else if (Singleton<CostumeAssetLoader>.Instance.Costume == CostumeCategory.TV || Singleton<CostumeAssetLoader>.Instance.Costume == CostumeCategory.Retro)
            {
                spriteRender.sprite = Sprites[3];
                this.transform.Find("Foreground").gameObject.SetActive(false);
                this.spriteRender.color = Color.white;
            }
        }

        public void SetInitialPosition()
        {
            Transform.position = Vector3.down * HalfHeight;
        }

        protected override void Awake()
        {
            // Cached before base.Awake so the sprite methods of this class can use it.
            spriteRender                    = GetComponent<SpriteRenderer>();
            
            base.Awake();
        }

        protected override void SetupBlockData()
        {
            // The base step runs first, so the sprite and Type set below replace anything it
            // assigned.
            base.SetupBlockData();
            SelectSprite();

            Type = BlockCategory.Static;
        }

        private void SelectSprite()
        {
            spriteRender.sprite = Sprites[0];
        }
    }
}
