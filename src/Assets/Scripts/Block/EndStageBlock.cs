/*
 * The final block. It shows its default sprite after setup and swaps to a costume sprite on
 * landing. It offers a landing point a quarter of its width left of center and a goal a quarter of
 * its width right of center, both on its top surface.
 */
using UnityEngine;

namespace RunawayDuffy
{
    /* EndBlock - EndStageBlock 클래스
       ================================================== */
    public class EndStageBlock : Block
    {
        private SpriteRenderer  spriteRender;

        public override Vector3 Goal
        {
            // With Width 4, HalfHeight 0.5 and the block at (10, 2), Goal is (11, 2.5) and
            // LandingPoint is (9, 2.5); z is always 0.
            get { return new Vector3(Transform.position.x + Width/4, Transform.position.y + HalfHeight, 0f); }
        }

        public override Vector3 LandingPoint
        {
            get { return new Vector3(Transform.position.x - Width/4, Transform.position.y + HalfHeight, 0f); }
        }

        // when applying layover effect
        public override void Land ()
        {
            if( CostumeAssetLoader.Instance.Costume == CostumeCategory.Gold )
                spriteRender.sprite = Sprites[1];   // gold
            else if( CostumeAssetLoader.Instance.Costume == CostumeCategory.Mechanic )
                spriteRender.sprite = Sprites[2];   // mechanic
            else if( CostumeAssetLoader.Instance.Costume == CostumeCategory.TV || CostumeAssetLoader.Instance.Costume == CostumeCategory.Retro )
                spriteRender.sprite = Sprites[3];   // TV, retro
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
        }

        private void SelectSprite() {
            spriteRender.sprite = Sprites[0];
        }
    }
}
