/*
 * Rotating block. Its child named Block turns in 90 degree steps while the block runs, and OnStart
 * and OnStop start and stop that loop. The child's SpinBlockTrigger reports when the player
 * touches the danger side: the zone becomes Danger and a Sting loop raises a costume thorn every
 * two seconds, each one wounding the player 0.15 seconds later until the player leaves. The
 * inspector's safeSide picks the block Type.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

namespace RunawayDuffy
{
    public class SpinBlock : Block
    {
        public enum SafeSide
        {
            One,
            Two,
            Three,
        }

        public enum SideZone
        {
            Safe,
            Danger
        }

        [SerializeField]
        private GameObject[] thornEffects;

        [SerializeField]
        private GameObject hitEffect;

        [SerializeField]
        private SafeSide safeSide;

        [SerializeField]
        private SideZone zone;

        /// <summary>
        /// Seconds between quarter turns, replaced in Start by Param when Param is larger.
        /// </summary>
        private float spinDelay = 0.2f;
        /// <summary>
        /// Signed degrees per step; Start may flip it to turn the other way.
        /// </summary>
        private float spinAmount = 90;
        /// <summary>
        /// Running angle target, so each step builds on the last one even if a tween was cut short.
        /// </summary>
        private float targetRotation;
        private float thornDelay = 2f;

        private SpriteRenderer spriteRenderer;
        private Transform childTransform;
        private SpinBlockTrigger spinBlockTrigger;

        public SideZone Zone
        {
            set
            {
                zone = value;
            }

            get
            {
                return zone;
            }
        }

        public override void Land()
        {
            if (CostumeAssetLoader.Instance.Costume == CostumeCategory.Gold)
            {
                spriteRenderer.sprite = Sprites[1];
            }
            else if (CostumeAssetLoader.Instance.Costume == CostumeCategory.Mechanic)
            {
                spriteRenderer.sprite = Sprites[2];
            }
            else if (CostumeAssetLoader.Instance.Costume == CostumeCategory.TV || CostumeAssetLoader.Instance.Costume == CostumeCategory.Retro)
            {
                spriteRenderer.sprite = Sprites[3];
            }
        }

        protected override void Awake()
        {
            // The child named Block must exist and carry a SpinBlockTrigger;
            // GetComponentInChildren also checks this object first.
            spriteRenderer = GetComponentInChildren<SpriteRenderer>();
            childTransform = transform.FindChild("Block").transform;
            spinBlockTrigger = childTransform.GetComponent<SpinBlockTrigger>();

            base.Awake();
            SetSpinType();

            spriteRenderer.sprite = Sprites[0];

            // These callbacks tie the spin loop to StartBlock and StopBlock.
            OnStart = () =>
            {
                StartCoroutine("Spin");
            };

            OnStop = () =>
            {
                StopCoroutine("Spin");
            };

            // The Sting coroutine is started and stopped by name, which lets StingEnd end the loop
            // that StingStart began.
            spinBlockTrigger.StingStart = () =>
            {
                zone = SideZone.Danger;
                StartCoroutine("Sting");
            };

            spinBlockTrigger.StingEnd = () =>
            {
                zone = SideZone.Safe;
                StopCoroutine("Sting");
            };
        }

        /// <summary>
        /// Every SafeSide value maps to one spin Type.
        /// </summary>
        private void SetSpinType()
        {
            switch (safeSide)
            {
                case SafeSide.One:
                    Type = BlockCategory.SpinOne;
                    break;
                case SafeSide.Two:
                    Type = BlockCategory.SpinTwo;
                    break;
                case SafeSide.Three:
                    Type = BlockCategory.SpinThree;
                    break;
            }
        }

        private void Start()
        {
            if (Param > spinDelay)
            {
                spinDelay = Param;
            }

            zone = SideZone.Safe;

            // Random start angle of 0, 90, 180 or 270 degrees; targetRotation starts there so
            // spins continue from it. For example, 2 gives 180, and with -90 steps the next
            // targets are 90, 0 and -90.
            int randomAngle = Random.Range(0, 4);
            childTransform.rotation = Quaternion.Euler(Vector3.forward * (spinAmount * randomAngle));
            targetRotation = spinAmount * randomAngle;

            if (Random.Range(0, 2) == 0)
            {
                spinAmount = -spinAmount;
            }
        }

        /// <summary>
        /// Each step kills any unfinished tween on the child, then rotates to the new target in 0.1
        /// seconds; RotateMode.Fast takes the shortest path.
        /// </summary>
        private IEnumerator Spin()
        {
            while (true)
            {
                targetRotation += spinAmount;
                childTransform.DOKill();
                childTransform.DOLocalRotate(Vector3.forward * targetRotation, 0.1f, RotateMode.Fast);
                yield return new WaitForSeconds(spinDelay);
            }
        }

       /// <summary>
       /// Each cycle spawns a thorn at the top, parented so it follows the block, then schedules
       /// the wound. The thorn rises 0.5 units in 0.3 seconds and drops back in 0.15 seconds, and
       /// the cycle repeats every thornDelay seconds until StingEnd stops it.
       /// </summary>
       private IEnumerator Sting()
        {
            while (true)
            {
                GameObject thornObj = null;

                if (CostumeAssetLoader.Instance.Costume == CostumeCategory.Gold)
                {
                    thornObj = Instantiate(thornEffects[1], Top, Quaternion.identity);
                }
                else if (CostumeAssetLoader.Instance.Costume == CostumeCategory.Mechanic)
                {
                    thornObj = Instantiate(thornEffects[2], Top, Quaternion.identity);
                }
                else if (CostumeAssetLoader.Instance.Costume == CostumeCategory.TV || CostumeAssetLoader.Instance.Costume == CostumeCategory.Retro)
                {
                    thornObj = Instantiate(thornEffects[3], Top, Quaternion.identity);
                }
                else
                {
                    thornObj = Instantiate(thornEffects[0], Top, Quaternion.identity);
                }

                thornObj.transform.SetParent(transform);
                StartCoroutine(HitEffect(0.15f));

                thornObj.transform.DOMoveY(Top.y + 0.5f, 0.3f).SetEase(Ease.InQuad).OnComplete(() =>
                {
                    thornObj.transform.DOMoveY(Top.y, 0.15f).SetEase(Ease.Linear);
                });

                yield return new WaitForSeconds(thornDelay);
            }
        }

        /// <summary>
        /// Started without a name, so StingEnd does not cancel it; the wound still lands if the
        /// player leaves within the 0.15 second delay.
        /// </summary>
        private IEnumerator HitEffect(float delay)
        {
            yield return new WaitForSeconds(delay);

            Instantiate(hitEffect, Top, Quaternion.identity);

            FXPlayer.Instance.Source = FXCategory.Sting;
            DuffyController.Instance.Wound = DuffyController.DamageCategory.Sting;
            StopCoroutine("HitEffect");
        }
    }
}
