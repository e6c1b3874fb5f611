/*
 * Shows one costume in the selector as an animated Spine figure. Its look and animations depend on
 * whether the costume is unlocked. CostumeSelector fills each item through SetData, which picks
 * materials and the name from CostumeSelector's arrays and starts an idle routine. Unlocked items
 * loop random emotes, while locked items fall asleep. Enabling the object restarts the routine and
 * disabling it stops all coroutines, so the selector's clipping of far items also pauses their
 * animation. Jump and Play are called from outside, and both stop the idle loop before taking over
 * the skeleton.
 */
using UnityEngine;
using System.Collections;
using Spine.Unity;
using UnityEngine.UI;
using SoldeTro;
using DG.Tweening;

namespace RunawayDuffy 
{
    public class CostumeItem : MonoBehaviour
    {
        public enum ItemType
        {
            Gacha,
            Purchase,
            Reward
        }

        /// <summary>
        /// Peak height, in anchored units, of the jump tween.
        /// </summary>
        private const float JumpHeight = 175.0f;

        SkeletonGraphic costumeSkeletonGraphic = null;
        Image[] blockImage = null;
        LanguageString nameString = null;

        [SerializeField]
        private ItemType type = 0;
        [SerializeField]
        private bool unlock = false;
        private int jumpSound = 0;
        private int perfectSound = 0;
        private int perfectEffect = 0;

        private int id;
        private int star;
        private int price;
        private string priceKey;
        private string nameKey;
        private string descriptionKey;

        /// <summary>
        /// True while a jump tween runs, so extra taps are ignored until it completes.
        /// </summary>
        private bool jumpLock = false;

        CostumeAsset costumeAsset = null;

        /// <summary>
        /// Sets the Jump clip's TimeScale to 1 / 0.75, which is about 1.33.
        /// </summary>
        float jumpDuration = 0.75f;

        public bool Unlock
        {
            get { return unlock; }
            set { unlock = value; }
        }

        public ItemType Type
        {
            get { return type; }
        }

        /// <summary>
        /// The costume enum value equals the ID from the CostumeData passed to SetData.
        /// </summary>
        public CostumeCategory Costume
        {
            get { return (CostumeCategory)id; }
        }

        public int Star
        {
            get { return star; }
        }

        public int Price
        {
            get { return price; }
        }

        public string PriceKey
        {
            get { return priceKey; }
        }

        public string DescriptionKey
        {
            get { return descriptionKey; }
        }

        public void SetData(CostumeData data, bool unlock)
        {
            // Called by hand so the child references exist even if Unity has not yet run Awake,
            // for example on an inactive object. Running it again only fetches the same
            // components.
            Awake();

            id = data.ID;
            type = (ItemType)data.Type;
            star = data.Star;
            price = data.Price;
            priceKey = data.PriceKey;
            nameKey = data.NameKey;
            nameString.StringKey = nameKey;
            descriptionKey = data.DescriptionKey;
            switch (type)
            {
                case ItemType.Gacha:
                    costumeSkeletonGraphic.material = CostumeSelector.Instance.GetCostumeMaterial(0);
                    break;
                case ItemType.Purchase:
                    break;
                case ItemType.Reward:
                    costumeSkeletonGraphic.material = CostumeSelector.Instance.GetCostumeMaterial(2);
                    break;
            }
            this.unlock = unlock;
            // Material index 0 is the unlocked look for any type. When locked, Gacha and Purchase
            // use index 1 and Reward uses index 2.
            if (unlock)
            {
                costumeSkeletonGraphic.material = CostumeSelector.Instance.GetCostumeMaterial(0);
                for (int i = 0; i < blockImage.Length; i++)
                {
                    blockImage[i].material = CostumeSelector.Instance.GetBlockMaterial(true);
                }
            }
            else
            {
                if (type == ItemType.Gacha || type == ItemType.Purchase)
                {
                    costumeSkeletonGraphic.material = CostumeSelector.Instance.GetCostumeMaterial(1);
                }
                else if (type == ItemType.Reward)
                {
                    costumeSkeletonGraphic.material = CostumeSelector.Instance.GetCostumeMaterial(2);
                    // A locked Reward item shows a placeholder name key instead of its real name
                    // until Play restores nameKey.
                    nameString.StringKey = "COSTUMENAME_Unknown";
                }
                for (int i = 0; i < blockImage.Length; i++)
                {
                    blockImage[i].material = CostumeSelector.Instance.GetBlockMaterial(false);
                }
            }

            // Coroutines cannot start on an inactive object; OnEnable starts the routine when the
            // object is activated later.
            if (gameObject.activeSelf)
            {
                StopAllCoroutines();
                if (unlock)
                {
                    // Random.value lies in [0, 1], so unlocked items start within 0.1 s and locked
                    // ones within 2 s. This staggers the items.
                    StartCoroutine(ActUnlockedCostume(Random.value / 10f));
                }
                else
                {
                    StartCoroutine(ActLockedCostume(Random.value * 2f));
                }
            }
        }

        public void Jump()
        {
            if (jumpLock)
            {
                return;
            }
            // Stops the emote loop so a random emote cannot replace the jump animation mid-air.
            StopAllCoroutines();

            FXPlayer.Instance.Play(costumeAsset.JumpSound);
            // Queues Idle to follow the one-shot Jump on track 0 with no delay.
            costumeSkeletonGraphic.AnimationState.SetAnimation(0, "Jump", false).TimeScale = 1.0f / jumpDuration;
            costumeSkeletonGraphic.AnimationState.AddAnimation(0, "Idle", true, 0).TimeScale = 1.0f;
            Vector2 current = costumeSkeletonGraphic.GetComponent<RectTransform>().anchoredPosition;
            // One hop back to the current anchored position over one second. The particle effect
            // starts with the tween. On completion the lock is cleared and the emote loop restarts
            // with no delay.
            costumeSkeletonGraphic.GetComponent<RectTransform>().DOJumpAnchorPos(current, JumpHeight, 1, 1, false)
                .SetEase(Ease.OutQuad)
                .OnStart(() => { StartCoroutine(PopJumpEffect()); })
                .OnComplete(() =>
                {
                    jumpLock = false;
                    StartCoroutine(ActUnlockedCostume(0));
                });
            // Set after the tween is created; the lock is released only in OnComplete.
            jumpLock = true;
        }

        /// <summary>
        /// Spawns the costume's jump particle prefab, plays it and destroys it after one second.
        /// </summary>
        IEnumerator PopJumpEffect()
        {
            GameObject jumpEffect = Instantiate(costumeAsset.JumpEffect);
            jumpEffect.GetComponent<ParticleSystem>().Play();
            yield return new WaitForSeconds(1.0f);
            Destroy(jumpEffect);
        }

        /// <summary>
        /// Switches the item straight to the unlocked look and real name, replacing any sleeping or
        /// locked state, then starts the emote loop.
        /// </summary>
        public void Play()
        {
            StopAllCoroutines();
            costumeSkeletonGraphic.material = CostumeSelector.Instance.GetCostumeMaterial(0);
            for (int i = 0; i < blockImage.Length; i++)
            {
                blockImage[i].material = CostumeSelector.Instance.GetBlockMaterial(true);
            }
            costumeSkeletonGraphic.AnimationState.SetAnimation(0, "Idle", true).TimeScale = 1.0f;
            nameString.StringKey = nameKey;

            StartCoroutine(ActUnlockedCostume(0));
        }

        /// <summary>
        /// Expects child objects named "Block" and "Name" and a CostumeAsset on this same object.
        /// </summary>
        private void Awake()
        {
            costumeSkeletonGraphic = GetComponentInChildren<SkeletonGraphic>();
            blockImage = transform.FindChild("Block").GetComponentsInChildren<Image>();
            nameString = transform.FindChild("Name").GetComponent<LanguageString>();

            costumeAsset = GetComponent<CostumeAsset>();
        }

        private void OnEnable()
        {
            if (unlock)
            {
                StartCoroutine(ActUnlockedCostume(Random.value / 10f));
            }
            else
            {
                StartCoroutine(ActLockedCostume(Random.value * 2f));
            }
        }

        private void OnDisable()
        {
            StopAllCoroutines();
        }

        /// <summary>
        /// Locked items only set a slow, looping Sleep animation once after the delay.
        /// </summary>
        IEnumerator ActLockedCostume(float delay)
        {
            yield return new WaitForSeconds(delay);

            costumeSkeletonGraphic.AnimationState.SetAnimation(0, "Sleep", true).TimeScale = 0.5f;
            StopCoroutine("ActLockedCostume");
        }

        /// <summary>
        /// Runs until stopped by StopAllCoroutines in SetData, Jump, Play or OnDisable.
        /// </summary>
        IEnumerator ActUnlockedCostume(float delay)
        {
            yield return new WaitForSeconds(delay);

            while (true)
            {
                // Float Random.Range, so the wait is anywhere from 3 to 6 seconds between emotes.
                yield return new WaitForSeconds(Random.Range(3f, 6f));

                // Integer Random.Range excludes the upper bound, so this picks 0, 1 or 2.
                int ran = Random.Range(0, 3);
                switch (ran)
                {
                    case 0:
                        // Emotes start by name, so each is a separate coroutine that returns the
                        // skeleton to Idle when it ends.
                        StartCoroutine("Think");
                        break;
                    case 1:
                        StartCoroutine("GetAngry");
                        break;
                    case 2:
                        StartCoroutine("BeHappy");
                        break;
                    default:
                        costumeSkeletonGraphic.AnimationState.SetAnimation(0, "Idle", true).TimeScale = 1.0f;
                        break;
                }
            }
        }

        /// <summary>
        /// Plays Pricked at three times speed for two seconds, then returns to Idle.
        /// </summary>
        IEnumerator GetAngry()
        {
            costumeSkeletonGraphic.AnimationState.SetAnimation(0, "Pricked", true).TimeScale = 3f;
            yield return new WaitForSeconds(2.0f);
            costumeSkeletonGraphic.AnimationState.SetAnimation(0, "Idle", true).TimeScale = 1.0f;
            StopCoroutine("GetAngry");
        }

        /// <summary>
        /// Think plays for 1.5 s and ThinkToIdle for 1 s before looping Idle resumes.
        /// </summary>
        IEnumerator Think()
        {
            costumeSkeletonGraphic.AnimationState.SetAnimation(0, "Think", false).TimeScale = 1.3f;
            yield return new WaitForSeconds(1.5f);
            costumeSkeletonGraphic.AnimationState.SetAnimation(0, "ThinkToIdle", false).TimeScale = 0.5f;
            yield return new WaitForSeconds(1.0f);
            costumeSkeletonGraphic.AnimationState.SetAnimation(0, "Idle", true).TimeScale = 1.0f;
            StopCoroutine("Think");
        }

        IEnumerator BeHappy()
        {
            costumeSkeletonGraphic.AnimationState.SetAnimation(0, "Cheer", true).TimeScale = 1.5f;
            yield return new WaitForSeconds(2.0f);
            costumeSkeletonGraphic.AnimationState.SetAnimation(0, "Idle", true).TimeScale = 1.0f;
            StopCoroutine("BeHappy");
        }
    }
}
