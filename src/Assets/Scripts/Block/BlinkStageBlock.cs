/*
 * A block that fades all of its child sprites out and back in forever. Start records each
 * renderer's original color and a fully transparent copy of it, picks a random starting phase and
 * launches Blink. Blink alternates Disappear and Appear and waits Param seconds after each one.
 * Each fade also lasts Param seconds, so the sprites are always in the middle of a fade. When the
 * player is killed, OnStop halts the loop and restores the original colors within 0.15 seconds.
 */
using System.Collections;

using UnityEngine;

using DG.Tweening;

namespace RunawayDuffy
{
    /* BlinkBlock - BlinkStageBlock 클래스
       ================================================== */
    public class BlinkStageBlock : Block
    {
        // Eye Blink Animation / Param = SecondsForFrame
        private SpriteRenderer[]    spriteRenders;
        /// <summary>
        /// Indexed in parallel with spriteRenders: the color each renderer had at Start, and the
        /// same color with alpha 0.
        /// </summary>
        private Color[]             sourceColor;
        private Color[]             alphaZeroColor;

        /// <summary>
        /// Chooses which fade the next Blink pass runs: true means it fades out next.
        /// </summary>
        private bool disappear = true;

        // when applying layover effect
        public override void Land ()
        {
            if( CostumeAssetLoader.Instance.Costume == CostumeCategory.Gold )
            {
                // Only the first renderer found gets the costume sprite, and setting it to white
                // shows that sprite untinted and fully opaque.
                spriteRenders[0].sprite = Sprites[1];   // gold
                transform.Find("Foreground").gameObject.SetActive(false);
                spriteRenders[0].color = Color.white;
            }
            else if( CostumeAssetLoader.Instance.Costume == CostumeCategory.Mechanic )
            {
                spriteRenders[0].sprite = Sprites[2];   // mechanic
                transform.Find("Foreground").gameObject.SetActive(false);
                spriteRenders[0].color = Color.white;
            }
            else if( CostumeAssetLoader.Instance.Costume == CostumeCategory.TV || CostumeAssetLoader.Instance.Costume == CostumeCategory.Retro )
            {
                spriteRenders[0].sprite = Sprites[3];   // TV, retro
                transform.Find("Foreground").gameObject.SetActive(false);
                spriteRenders[0].color = Color.white;
            }
        }

        protected override void Awake ()
        {
            spriteRenders   = this.GetComponentsInChildren<SpriteRenderer>();

            base.Awake();
            
            // when player killed
            OnStop   = ()   => {
                // The Blink loop is stopped first, so no later pass can start a new fade after the
                // restore.
                StopAllCoroutines();

                Param = 0.15f;

                for( int index = 0; index < spriteRenders.Length; index ++ )
                {
                    // DOKill cancels the running fade so the 0.15-second return to the original
                    // color is the only tween left.
                    spriteRenders[index].DOKill();
                    spriteRenders[index].DOColor(sourceColor[index], Param).SetEase(Ease.InOutCirc);
                }
            };
        }

        protected override void SetupBlockData ()
        {
            base.SetupBlockData();
        }

        private void Start ()
        {
            Type = BlockCategory.Blink;

            sourceColor = new Color[spriteRenders.Length];
            alphaZeroColor = new Color[spriteRenders.Length];

            /* Param = blinkDelay
               ================================================== */
            if( Param <= 0.5f )
                Param = 0.5f + Random.value;

            // By this point any Param of 0.5 or less has been replaced by 0.5 plus Random.value,
            // which gives a delay from 0.5 to 1.5 seconds. For example, a Random.value of 0.3
            // gives 0.8 seconds per fade and per wait.
            for( int index = 0; index < spriteRenders.Length; index ++ )
            {
                sourceColor[index] = spriteRenders[index].color;
                alphaZeroColor[index] = new Color( sourceColor[index].r, sourceColor[index].g, sourceColor[index].b, 0 );
            }

            // Random.Range(0, 2) returns 0 or 1. Blocks that get 0 start invisible and fade in
            // first; the rest start visible and fade out first.
            if( Random.Range(0, 2) == 0)
            {
                disappear = false;
                for( int index = 0; index < spriteRenders.Length; index ++ )
                    spriteRenders[index].color = alphaZeroColor[index];
            }
            else
            {
                disappear = true;
                for( int index = 0; index < spriteRenders.Length; index ++ )
                    spriteRenders[index].color = sourceColor[index];
            }

            StartCoroutine(Blink());
        }

        private IEnumerator Blink ()
        {
            while(true)
            {
                if( disappear == true )
                {
                    Disappear();
                    disappear = false;
                }
                else
                {
                    Appear();
                    disappear = true;
                }

                /* Param = blinkDelay
                   ================================================== */
                yield return new WaitForSeconds(Param);
            }
        }

        private void Disappear ()
        {
            for( int index = 0; index < spriteRenders.Length; index ++ )
            {
                spriteRenders[index].DOKill();
                spriteRenders[index].DOColor(alphaZeroColor[index], Param).SetEase(Ease.InOutCirc);
            }
        }

        private void Appear ()
        {
            for( int index = 0; index < spriteRenders.Length; index ++ )
            {
                spriteRenders[index].DOKill();
                spriteRenders[index].DOColor(sourceColor[index], Param).SetEase(Ease.InOutCirc);
            }
        }
    }
}
