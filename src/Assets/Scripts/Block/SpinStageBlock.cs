/*
 * A spinning block with a dangerous side. Start picks a random starting quarter turn and
 * direction. OnStart then runs Spin, which turns the child Block a quarter turn every spinDelay
 * seconds, and OnStop halts it. The child's SpinBlockTrigger calls StingStart and StingEnd. While
 * the zone is Danger, Sting raises a costume-matched thorn every two seconds, and 0.15 seconds
 * after each thorn HitEffect wounds the player with Sting. The safeSide setting is used only to
 * choose the block type.
 */
using System.Collections;

using UnityEngine;

using DG.Tweening;

namespace RunawayDuffy
{
    /* SpinBlock - SpinStageBlock 클래스
       ================================================== */
    public class SpinStageBlock : Block
    {
        [SerializeField]
        private GameObject[]    thornEffects;
        [SerializeField]
        private GameObject      hitEffect;

        // spin angle after delay
        private float           targetRotation;
        public enum SafeSide
        {
            One,
            Two,
            Three,
        }
        [SerializeField]
        private SafeSide        safeSide;

        public enum SideZone
        {
            Safe,
            Danger
        }
        [SerializeField]
        private SideZone        zone;
        public SideZone Zone
        {
            get { return zone; }
            set { zone = value; }
        }

        // reference objects to use spin function
        private SpriteRenderer  spriteRenderer;
        private Transform       childTransform;
        private SpinBlockTrigger    spinBlockTrigger;

        /// <summary>
        /// spinDelay is the pause between quarter turns and can be raised by Param in Start.
        /// spinAmount is the step in degrees and may become negative. thornDelay is the gap between
        /// thorns.
        /// </summary>
        private float   spinDelay		= 0.2f;                
        private float   spinAmount		= 90f;
        private float   thornDelay   	= 2f;

        public override void Land ()
        {
            if( CostumeAssetLoader.Instance.Costume == CostumeCategory.Gold )
                spriteRenderer.sprite = Sprites[1];   // gold
            else if( CostumeAssetLoader.Instance.Costume == CostumeCategory.Mechanic )
                spriteRenderer.sprite = Sprites[2];   // mechanic
            else if( CostumeAssetLoader.Instance.Costume == CostumeCategory.TV || CostumeAssetLoader.Instance.Costume == CostumeCategory.Retro )
                spriteRenderer.sprite = Sprites[3];   // TV, retro
        }

        protected override void Awake ()
        {
            spriteRenderer      = GetComponentInChildren<SpriteRenderer>();
            // Requires a child named Block that carries a SpinBlockTrigger; the spin is applied to
            // that child's rotation.
            childTransform      = transform.FindChild("Block").transform;
            spinBlockTrigger    = childTransform.GetComponent<SpinBlockTrigger>();

            base.Awake();

            SetSpinType();

            spriteRenderer.sprite = Sprites[0];
            
            /* Start Callbacks
               ================================================== */
            OnStart  = ()    => { StartCoroutine("Spin"); };
            // Both coroutines are started and stopped by name, because StopCoroutine(string) only
            // finds coroutines that were started by name.
            OnStop   = ()    => { StopCoroutine("Spin"); };
            spinBlockTrigger.StingStart  = ()   => {
                                                    zone = SideZone.Danger;
                                                    StartCoroutine("Sting");
                                                };
            // A HitEffect that is already waiting is a separate coroutine. Leaving the danger side
            // within 0.15 seconds of a thorn therefore does not cancel that wound.
            spinBlockTrigger.StingEnd    = ()   => {
                                                    zone = SideZone.Safe;
                                                    StopCoroutine("Sting");
                                                };
        }

        private void SetSpinType ()
        {
            switch (safeSide)
            {
                case SafeSide.One:      Type = BlockCategory.SpinOne; break;
                case SafeSide.Two:      Type = BlockCategory.SpinTwo; break;
                case SafeSide.Three:    Type = BlockCategory.SpinThree; break;
            }
        }

        private void Start ()
        {
            // Param = change target time
            if( Param > spinDelay )
                spinDelay = Param;
            
            zone = SideZone.Safe;
            // Range(0, 4) returns 0 to 3, so the block starts at 0, 90, 180 or 270 degrees, and
            // targetRotation starts at the same angle.
            int startRotation   = UnityEngine.Random.Range(0, 4);
            childTransform.rotation = Quaternion.Euler(Vector3.forward * (spinAmount * startRotation));
            targetRotation = spinAmount * startRotation;

            // Half of the blocks turn the other way. For example, starting at 180 with a negative
            // step, the targets go 90, 0, -90 and onward without wrapping.
            if( UnityEngine.Random.Range(0, 2) == 0 )
                spinAmount  = -spinAmount;
        }
        
        private IEnumerator Spin ()
        {
            while(true)
            {
                targetRotation = targetRotation + spinAmount;
                // DOKill drops any unfinished turn, so the new 0.1-second tween starts from the
                // current angle and heads for the next target.
                childTransform.DOKill();
                childTransform.DOLocalRotate(Vector3.forward * targetRotation, 0.1f, RotateMode.Fast);
                yield return new WaitForSeconds(spinDelay);
            }
        }

        private IEnumerator Sting ()
        {
            GameObject thornObj;

            while(true)
            {
                thornObj            = null;
                if( CostumeAssetLoader.Instance.Costume == CostumeCategory.Gold )
                    thornObj = Instantiate(thornEffects[1], Top, Quaternion.identity);
                else if( CostumeAssetLoader.Instance.Costume == CostumeCategory.Mechanic )
                    thornObj = Instantiate(thornEffects[2], Top, Quaternion.identity);
                else if( CostumeAssetLoader.Instance.Costume == CostumeCategory.TV || CostumeAssetLoader.Instance.Costume == CostumeCategory.Retro )
                    thornObj = Instantiate(thornEffects[3], Top, Quaternion.identity);
                else
                    thornObj = Instantiate(thornEffects[0], Top, Quaternion.identity);
                
                // Parented to the block so the thorn moves with it.
                thornObj.transform.SetParent(transform);

                StartCoroutine(HitEffect(0.15f));
                // Each thorn rises 0.5 units above Top in 0.3 seconds, easing in, then drops back
                // to Top in 0.15 seconds. The hit scheduled above lands at 0.15 seconds, partway
                // through the rise.
                thornObj.transform.DOMoveY(Top.y + 0.5f, 0.3f).SetEase(Ease.InQuad)
                                .OnComplete(() => {
                                                    thornObj.transform.DOMoveY(Top.y, 0.15f).SetEase(Ease.Linear);
                                                });

                yield return new WaitForSeconds(thornDelay);
            }
        }

        private IEnumerator HitEffect ( float delay )
        {
            yield return new WaitForSeconds(delay);
            
            Instantiate(hitEffect, Top, Quaternion.identity);
            FXPlayer.Instance.Source = FXCategory.Sting;

            DuffyStageController.Instance.Wound = DuffyStageController.DamageCategory.Sting;
            StopCoroutine("HitEffect");
        }
    }
}
