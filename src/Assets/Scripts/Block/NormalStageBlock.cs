/*
 * The standard block. After base data setup it takes Sprites[0] and sets its type to Normal, here
 * rather than in Start. On landing with the Gold, Mechanic, TV or Retro costume it swaps to the
 * sprite at index 1, 2 or 3, hides its Foreground child and clears any tint.
 */
using UnityEngine;

namespace RunawayDuffy
{
    /* NormalBlock - NormalStageBlock 클래스
       ================================================== */
    public class NormalStageBlock : Block
    {
        private SpriteRenderer  spriteRender;
        
        // when applying layover effect
        public override void Land ()
        {
            if( CostumeAssetLoader.Instance.Costume == CostumeCategory.Gold )
            {
                spriteRender.sprite = Sprites[1];   // gold
                // Hiding Foreground and setting the color to white lets the costume sprite show on
                // its own, untinted.
                transform.Find("Foreground").gameObject.SetActive(false);
                spriteRender.color = Color.white;
            }
            else if( CostumeAssetLoader.Instance.Costume == CostumeCategory.Mechanic )
            {
                spriteRender.sprite = Sprites[2];   // mechanic
                transform.Find("Foreground").gameObject.SetActive(false);
                spriteRender.color = Color.white;
            }
            else if( CostumeAssetLoader.Instance.Costume == CostumeCategory.TV || CostumeAssetLoader.Instance.Costume == CostumeCategory.Retro )
            {
                spriteRender.sprite = Sprites[3];   // TV, retro
                transform.Find("Foreground").gameObject.SetActive(false);
                spriteRender.color = Color.white;
            }
        }

        protected override void Awake ()
        {
            spriteRender = GetComponent<SpriteRenderer>();
            
            base.Awake();
        }

        protected override void SetupBlockData ()
        {
            base.SetupBlockData();

            SelectSprite();

            Type = BlockCategory.Normal;
        }

        private void SelectSprite ()
        {
            spriteRender.sprite = Sprites[0];
        }
    }
}
