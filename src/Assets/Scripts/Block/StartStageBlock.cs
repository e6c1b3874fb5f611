/*
 * The first block. It selects Sprites[0] in Awake, sets its type to Start and its behavior to Stop
 * in Start, and swaps to a costume sprite on landing.
 */
using UnityEngine;

namespace RunawayDuffy
{
    /* StartBlock - StartStageBlock 클래스
       ================================================== */
    public class StartStageBlock : Block
    {
        private SpriteRenderer  spriteRender;

        // when applying layover effect
        public override void Land ()
        {
            Debug.Log("Hello Start Block");
            if( CostumeAssetLoader.Instance.Costume == CostumeCategory.Gold )
                spriteRender.sprite = Sprites[1];   // gold
            else if( CostumeAssetLoader.Instance.Costume == CostumeCategory.Mechanic )
                spriteRender.sprite = Sprites[2];   // mechanic
            else if( CostumeAssetLoader.Instance.Costume == CostumeCategory.TV || CostumeAssetLoader.Instance.Costume == CostumeCategory.Retro )
                spriteRender.sprite = Sprites[3];   // TV, retro
        }

        public void SetInitialPosition ()
        {
            // Puts the block's center HalfHeight below the origin, so its top surface sits at y =
            // 0. For example, HalfHeight 0.5 puts the center at (0, -0.5, 0).
            Transform.position      = Vector3.down * HalfHeight;
        }

        protected override void Awake ()
        {
            spriteRender = GetComponent<SpriteRenderer>();
            
            base.Awake();

            // The default sprite is set here, after base.Awake, rather than in SetupBlockData.
            SelectSprite();
        }

        private void Start ()
        {
            Type        = BlockCategory.Start;
            Behavior    = BehaviorCategory.Stop;
        }

        private void SelectSprite() {
            spriteRender.sprite = Sprites[0];
        }
    }
}
