/*
 * A plain long block. It shows Sprites[0] after the base data setup and reports its type as Long
 * from Start. On landing it swaps to the Gold, Mechanic or TV/Retro sprite at index 1, 2 or 3; any
 * other costume keeps the default.
 */
using UnityEngine;

namespace RunawayDuffy
{
    /* LongBlock - LongStageBlock 클래스
       ================================================== */
    public class LongStageBlock : Block
    {
        private SpriteRenderer      spriteRender;
        
        // when applying layover effect
        public override void Land ()
        {
            if( CostumeAssetLoader.Instance.Costume == CostumeCategory.Gold )
                spriteRender.sprite = Sprites[1];   // gold
            else if( CostumeAssetLoader.Instance.Costume == CostumeCategory.Mechanic )
                spriteRender.sprite = Sprites[2];   // mechanic
            else if( CostumeAssetLoader.Instance.Costume == CostumeCategory.TV || CostumeAssetLoader.Instance.Costume == CostumeCategory.Retro )
                spriteRender.sprite = Sprites[3];   // TV
        }

        protected override void Awake ()
        {
            // Cached here because SetupBlockData and Land both write through it.
            spriteRender = GetComponent<SpriteRenderer>();

            base.Awake();
        }

        protected override void SetupBlockData ()
        {
            base.SetupBlockData();

            SelectSprite();
        }

        private void SelectSprite() {
            spriteRender.sprite = Sprites[0];
        }

        private void Start ()
        {
            Type = BlockCategory.Long;
        }
    }
}
