/*
 * Block that crumbles after it is landed on. Land starts a timed Decay loop and, for the Gold,
 * Mechanic, TV and Retro costumes, reskins five named fragment children. Each tick spawns a
 * costume effect and frees one fragment as a physics body pushed by a random impulse. After
 * maxDecayCount ticks it frees the rest and kills the player if the player stands on it while
 * idle. Trigger callbacks keep the on-top flag, and Restore puts the fragments back.
 */
using UnityEngine;
using System;
using System.Collections;

namespace RunawayDuffy
{
    public class DecayBlock : Block
    {
        /// <summary>
        /// Costume index: 0 is the default, 1 Gold, 2 Mechanic and 3 TV or Retro; the fragment
        /// sprite arrays use the same scheme, so each needs four entries.
        /// </summary>
        [SerializeField]
        private GameObject[] decayEffect;

        /// <summary>
        /// Parallel to the collider array by fragment index; Restore and Decay loop over this
        /// array's length, so the collider array must be at least as long.
        /// </summary>
        [SerializeField]
        private Rigidbody2D[] blockFragmentRigidBody2Ds;

        [SerializeField]
        private PolygonCollider2D[] blockPolygonCollider2D;

        [SerializeField]
        private Sprite[] blockFragments01;
        [SerializeField]
        private Sprite[] blockFragments02;
        [SerializeField]
        private Sprite[] blockFragments03;
        [SerializeField]
        private Sprite[] blockFragments04;
        [SerializeField]
        private Sprite[] blockFragments05;

        /// <summary>
        /// Scales a random unit-circle vector, so each impulse has a magnitude of at most
        /// crashForce.
        /// </summary>
        [SerializeField]
        private float crashForce = 3f;      // simulate rock crashing
        
        private bool isOnTop;
        /// <summary>
        /// Ticks done so far, which is also the index of the next fragment to free.
        /// </summary>
        private int decayCount;

        [SerializeField]
        private int maxDecayCount = 3;
        private float delayTime = 0.25f;

        /// <summary>
        /// The setter clamps to at least 0.25, so setting 0.1 gives 0.25; Start writes the field
        /// directly, but only with a larger Param.
        /// </summary>
        public float DelayTime
        {
            get
            {
                return delayTime;
            }

            set
            {
                delayTime = Mathf.Max(0.25f, value);
            }
        }

        /// <summary>
        /// The coroutine is started by name so Decay can stop itself by the same name; with the
        /// default costume the fragment sprites are left as they are.
        /// </summary>
        public override void Land()
        {
            StartCoroutine("Decay");

            if (CostumeAssetLoader.Instance.Costume == CostumeCategory.Gold)
            {
                transform.Find("Fragment01").GetComponent<SpriteRenderer>().sprite = blockFragments01[1];
                transform.Find("Fragment02").GetComponent<SpriteRenderer>().sprite = blockFragments02[1];
                transform.Find("Fragment03").GetComponent<SpriteRenderer>().sprite = blockFragments03[1];
                transform.Find("Fragment04").GetComponent<SpriteRenderer>().sprite = blockFragments04[1];
                transform.Find("Fragment05").GetComponent<SpriteRenderer>().sprite = blockFragments05[1];
            }
            else if (CostumeAssetLoader.Instance.Costume == CostumeCategory.Mechanic)
            {
                transform.Find("Fragment01").GetComponent<SpriteRenderer>().sprite = blockFragments01[2];
                transform.Find("Fragment02").GetComponent<SpriteRenderer>().sprite = blockFragments02[2];
                transform.Find("Fragment03").GetComponent<SpriteRenderer>().sprite = blockFragments03[2];
                transform.Find("Fragment04").GetComponent<SpriteRenderer>().sprite = blockFragments04[2];
                transform.Find("Fragment05").GetComponent<SpriteRenderer>().sprite = blockFragments05[2];
            }
            else if (CostumeAssetLoader.Instance.Costume == CostumeCategory.TV || CostumeAssetLoader.Instance.Costume == CostumeCategory.Retro)
            {
                transform.Find("Fragment01").GetComponent<SpriteRenderer>().sprite = blockFragments01[3];
                transform.Find("Fragment02").GetComponent<SpriteRenderer>().sprite = blockFragments02[3];
                transform.Find("Fragment03").GetComponent<SpriteRenderer>().sprite = blockFragments03[3];
                transform.Find("Fragment04").GetComponent<SpriteRenderer>().sprite = blockFragments04[3];
                transform.Find("Fragment05").GetComponent<SpriteRenderer>().sprite = blockFragments05[3];
            }
        }

        /// <summary>
        /// Returns every fragment to its local origin, solid and kinematic; it does not stop a
        /// running Decay or clear isOnTop.
        /// </summary>
        public void Restore()
        {
            decayCount = 0;

            for (int i = decayCount; i < blockFragmentRigidBody2Ds.Length; i++)
            {
                blockPolygonCollider2D[i].transform.localPosition = Vector3.zero;
                blockPolygonCollider2D[i].isTrigger = false;
                blockFragmentRigidBody2Ds[i].isKinematic = true;
            }
        }

        protected override void SetupBlockData()
        {
            base.SetupBlockData();
        }

        /// <summary>
        /// Param replaces the delay only when it is longer; for example, Param 0.6 gives 0.6
        /// seconds between ticks.
        /// </summary>
        private void Start()
        {
            Type = BlockCategory.Decay;

            if (Param > DelayTime)
            {
                delayTime = Param;
            }

            decayCount = 0;
            isOnTop = false;
        }

        /// <summary>
        /// With maxDecayCount 3 and a 0.25 second delay, fragments 0, 1 and 2 are freed at 0.25,
        /// 0.5 and 0.75 seconds; at 1.0 seconds the count is 3, so every remaining fragment from
        /// index 3 onward is freed and the crash check runs.
        /// </summary>
        private IEnumerator Decay()
        {
            while (true)
            {
                yield return new WaitForSeconds(DelayTime);

                if (CostumeAssetLoader.Instance.Costume == CostumeCategory.Gold)
                {
                    Instantiate(decayEffect[1], transform.position, Quaternion.identity);
                }
                else if (CostumeAssetLoader.Instance.Costume == CostumeCategory.Mechanic)
                {
                    Instantiate(decayEffect[2], transform.position, Quaternion.identity);
                }
                else if (CostumeAssetLoader.Instance.Costume == CostumeCategory.TV || CostumeAssetLoader.Instance.Costume == CostumeCategory.Retro)
                {
                    Instantiate(decayEffect[3], transform.position, Quaternion.identity);
                }
                else
                {
                    Instantiate(decayEffect[0], transform.position, Quaternion.identity);
                }

                if (decayCount >= maxDecayCount)
                {
                    StopCoroutine("Decay");

                    for (int i = decayCount; i < blockFragmentRigidBody2Ds.Length; i++)
                    {
                        SplitFragment(i);
                    }

                    // Kills the player only if the player is inside this trigger and idle at the
                    // moment of the final tick.
                    if (isOnTop && DuffyController.Instance.State == DuffyController.DuffyState.Idle)
                    {
                        Crash();
                    }
                }
                else
                {
                    SplitFragment(decayCount);
                }

                // Incremented after the split so the count keeps matching the next fragment index.
                decayCount++;
            }
        }

        /// <summary>
        /// The collider becomes a trigger so the fragment stops holding anything up, then physics
        /// takes over and a random impulse scatters it.
        /// </summary>
        private void SplitFragment(int fragmentNumber)
        {
            FXPlayer.Instance.Source = FXCategory.RockCrash;

            blockPolygonCollider2D[fragmentNumber].isTrigger = true;
            blockFragmentRigidBody2Ds[fragmentNumber].isKinematic = false;
            blockFragmentRigidBody2Ds[fragmentNumber].AddForce(UnityEngine.Random.insideUnitCircle * crashForce, ForceMode2D.Impulse);
        }

        /// <summary>
        /// Acts only while the player is playing; the death cause is set before life drops to zero.
        /// </summary>
        private void Crash()
        {
            if (DuffyController.Instance.IsPlaying())
            {
                DuffyController.Instance.Death = DuffyController.DeathCategory.Falling;
                DuffyController.Instance.CurrentLife = 0;
            }
        }

        /// <summary>
        /// Tracks whether a Player-tagged collider overlaps this block's trigger, which Decay reads
        /// at its final tick.
        /// </summary>
        private void OnTriggerEnter2D(Collider2D other)
        {
            // Duffy on top of decay block
            if (other.CompareTag("Player"))
            {
                isOnTop = true;
            }
        }

        private void OnTriggerExit2D(Collider2D other)
        {
            // Duffy leave decay block from top
            if (other.CompareTag("Player"))
            {
                isOnTop = false;
            }
        }
    }
}
