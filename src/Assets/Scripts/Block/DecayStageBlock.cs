/*
 * A block that breaks apart piece by piece after the player lands on it. Land starts Decay, which
 * spawns a decay effect matching the costume every DelayTime seconds and knocks one fragment
 * loose. Once maxDecayCount fragments are gone, it releases all the rest. If the player is still
 * standing on the block and idle at that moment, the player dies by falling. The trigger callbacks
 * keep isOnTop current, and Restore puts the fragments back in place and resets the count.
 */
using System.Collections;

using UnityEngine;

namespace RunawayDuffy
{
    /* DecayBlock - DecayStageBlock 클래스
       ================================================== */
    public class DecayStageBlock : Block
    {
        /* Decay Condition and Behavior
           ================================================== */
        [SerializeField]
        private float   crashForce  = 3f;
        /// <summary>
        /// The number of single-fragment splits that happen before all remaining fragments fall at
        /// once.
        /// </summary>
        [SerializeField]
        private int     maxDecayCount    = 3;

        [SerializeField]
        private GameObject      []  decayEffect;
        /// <summary>
        /// Parallel arrays: index i holds the same fragment's body and collider, and both
        /// SplitFragment and Restore rely on that pairing.
        /// </summary>
        [SerializeField]
        private Rigidbody2D     []  blockFragmentRigidBody2Ds;
        [SerializeField]
        private PolygonCollider2D   []  blockPolygonCollider2D;

        /// <summary>
        /// Land reads index 1 for Gold, 2 for Mechanic and 3 for TV or Retro; other costumes keep
        /// the current fragment sprites.
        /// </summary>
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

        private bool    isOnTop;
        private int     decayCount;

        private float delayTime = 0.25f;
        public float DelayTime
        {
            get { return delayTime; }
            // Values below 0.25 are raised, so 0.1 becomes 0.25. Start writes the field directly
            // instead of going through this setter.
            set { delayTime = Mathf.Max(0.25f, value); }
        }

        public override void Land ()
        {
            // Started by name so that the coroutine can stop itself with StopCoroutine("Decay").
            StartCoroutine("Decay");

            if( CostumeAssetLoader.Instance.Costume == CostumeCategory.Gold )
            {
                transform.Find("Fragment01").GetComponent<SpriteRenderer>().sprite = blockFragments01[1];
                transform.Find("Fragment02").GetComponent<SpriteRenderer>().sprite = blockFragments02[1];
                transform.Find("Fragment03").GetComponent<SpriteRenderer>().sprite = blockFragments03[1];
                transform.Find("Fragment04").GetComponent<SpriteRenderer>().sprite = blockFragments04[1];
                transform.Find("Fragment05").GetComponent<SpriteRenderer>().sprite = blockFragments05[1];
            }
            else if( CostumeAssetLoader.Instance.Costume == CostumeCategory.Mechanic )
            {
                transform.Find("Fragment01").GetComponent<SpriteRenderer>().sprite = blockFragments01[2];
                transform.Find("Fragment02").GetComponent<SpriteRenderer>().sprite = blockFragments02[2];
                transform.Find("Fragment03").GetComponent<SpriteRenderer>().sprite = blockFragments03[2];
                transform.Find("Fragment04").GetComponent<SpriteRenderer>().sprite = blockFragments04[2];
                transform.Find("Fragment05").GetComponent<SpriteRenderer>().sprite = blockFragments05[2];
            }
            else if( CostumeAssetLoader.Instance.Costume == CostumeCategory.TV || CostumeAssetLoader.Instance.Costume == CostumeCategory.Retro )
            {
                transform.Find("Fragment01").GetComponent<SpriteRenderer>().sprite = blockFragments01[3];
                transform.Find("Fragment02").GetComponent<SpriteRenderer>().sprite = blockFragments02[3];
                transform.Find("Fragment03").GetComponent<SpriteRenderer>().sprite = blockFragments03[3];
                transform.Find("Fragment04").GetComponent<SpriteRenderer>().sprite = blockFragments04[3];
                transform.Find("Fragment05").GetComponent<SpriteRenderer>().sprite = blockFragments05[3];
            }
        }

        public void Restore()
        {
            // The loop starts from the zeroed count, so every fragment is reset, not only those
            // already split. Each one returns to its local origin, becomes solid again and stops
            // reacting to physics.
            decayCount = 0;

            for( int index = decayCount; index < blockFragmentRigidBody2Ds.Length; index ++ )
            {
                blockPolygonCollider2D[index].transform.localPosition = Vector3.zero;
                blockPolygonCollider2D[index].isTrigger = false;
                blockFragmentRigidBody2Ds[index].isKinematic = true;
            }
        }

        protected override void SetupBlockData ()
        {
            base.SetupBlockData();
        }

        private void Start ()
        {
            Type = BlockCategory.Decay;

            // A Param above the 0.25-second default lengthens the interval between splits.
            if( Param > delayTime )
                delayTime = Param;

            decayCount = 0;
            isOnTop = false;
        }
        
        /* Crash Function
           ================================================== */
        private IEnumerator Decay ()
        {
            while(true)
            {
                yield return new WaitForSeconds(DelayTime);

                // Effect index 0 is used for any costume other than Gold, Mechanic, TV and Retro.
                if( CostumeAssetLoader.Instance.Costume == CostumeCategory.Gold )
                    Instantiate( decayEffect[1], this.transform.position, Quaternion.identity );
                else if( CostumeAssetLoader.Instance.Costume == CostumeCategory.Mechanic )
                    Instantiate( decayEffect[2], this.transform.position, Quaternion.identity );
                else if( CostumeAssetLoader.Instance.Costume == CostumeCategory.TV || CostumeAssetLoader.Instance.Costume == CostumeCategory.Retro )
                    Instantiate( decayEffect[3], this.transform.position, Quaternion.identity );
                else
                    Instantiate( decayEffect[0], this.transform.position, Quaternion.identity );

                // With five fragment bodies and maxDecayCount 3, passes one to three split
                // fragments 0, 1 and 2. The fourth pass sees a count of 3 and releases fragments 3
                // and 4 together.
                if( decayCount >= maxDecayCount )
                {
                    // A stop issued from inside the coroutine takes effect at its next yield, so
                    // the rest of this pass, including the count increment, still runs.
                    StopCoroutine("Decay");

                    for( int index = decayCount; index < blockFragmentRigidBody2Ds.Length; index ++ )
                        SplitFragment(index);
                    
                    // The player dies only if still on the block and in the Idle state at the
                    // moment the last fragments drop.
                    if( isOnTop && DuffyStageController.Instance.State == DuffyStageController.DuffyState.Idle )
                        Crash();
                }
                else
                    SplitFragment(decayCount);
                
                decayCount ++;
            }
        }

        private void SplitFragment ( int fragmentNumber )
        {
            // Every split assigns the RockCrash sound to the FX player. The collider becomes a
            // trigger so it no longer holds anything up. The now-dynamic body gets an impulse in a
            // random direction whose size is at most crashForce, which is 3 with the default.
            FXPlayer.Instance.Source = FXCategory.RockCrash;
            blockPolygonCollider2D[fragmentNumber].isTrigger = true;
            blockFragmentRigidBody2Ds[fragmentNumber].isKinematic = false;
            blockFragmentRigidBody2Ds[fragmentNumber].AddForce(Random.insideUnitCircle * crashForce, ForceMode2D.Impulse);
        }

        private void Crash ()
        {
            // Does nothing unless the controller reports that play is in progress; otherwise it
            // records a Falling death and sets life to zero.
            if( DuffyStageController.Instance.IsPlaying())
            {
                DuffyStageController.Instance.Death			= DuffyStageController.DeathCategory.Falling;
                DuffyStageController.Instance.CurrentLife	= 0;
            }
        }

        void OnTriggerEnter2D ( Collider2D other )
        {
            if( other.CompareTag("Player"))
                isOnTop = true;
        }
        
        void OnTriggerExit2D ( Collider2D other )
        {
            if( other.CompareTag("Player"))
                isOnTop = false;
        }
    }
}
