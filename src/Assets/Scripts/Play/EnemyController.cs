/*
 * The eagle roams back and forth around Duffy's x position at the map's dead line, then dives to
 * Duffy and carries it off. Initialize resets its state. While the state is Roam, FixedUpdate
 * moves it relative to Duffy. Snatch switches the state, which stops that movement, and tweens the
 * eagle to Duffy. When the dive ends it notifies Duffy and calls FlyAway, which tweens the eagle
 * toward a point above the camera while shrinking it, then spawns the disappear effect.
 * SnatchHeight must be set before Snatch, or the dive targets y = 0.
 */
using UnityEngine;
using DG.Tweening;
using SoldeTro;

namespace RunawayDuffy
{
    public class EnemyController : MonoSingleton<EnemyController>
    {
        #region Struct, Enum
        /// <summary>
        /// Type of eagle state
        /// Roam : Flying Horiziontally
        /// Snatch : Snatching Duffy
        /// </summary>
        public enum EagleState
        {
            Roam,
            Snatch
        }
        #endregion

        #region Property
        public float SnatchHeight
        {
            set
            {
                // Adds 2.048 plus 0.5 to the given height. For example, a value of 3 stores 5.548
                // as the dive target y. There is no getter, so the value can only be written.
                mySnatchHeight = value + 2.048f + 0.5f;
            }
        }
        public float SnatchDelay
        {
            get
            {
                // Exposes the duration of the dive tween in Snatch.
                return SNATCHDELAY;
            }
        }
        #endregion

        #region Get, Set
        private EagleState State { get; set; }
        #endregion
    
        #region Constant
        /// <summary>
        /// The time duffy freezes after snatched
        /// </summary>
        const float SNATCHDELAY = 0.2f;
        /// <summary>
        /// The flight time after snatching Duffy
        /// </summary>
        const float FLIGHTTIME = 3.25f;
        /// <summary>
        /// The speed of roam on horizon
        /// </summary>
        const float ROAMSPEED = 5f;
        #endregion

        #region Variable
        /// <summary>
        /// Current x position of duffy
        /// </summary>
        float positionX;
        /// <summary>
        /// the movement on horizontal
        /// </summary>
        float movingAmount;
        /// <summary>
        /// the height where eagle will snatch
        /// </summary>
        float mySnatchHeight;
        #endregion

        #region Effect, Object
        /// <summary>
        /// The effect when eagle disappear
        /// </summary>
        [SerializeField]
        GameObject disappearEffect;
        #endregion

        /// <summary>
        /// Initialize environment where the spawning point and state
        /// </summary>
        public void Initialize()
        {
            // Kills this transform's tweens without completing them, so the OnComplete callbacks
            // of a pending Snatch or FlyAway do not fire after a reset.
            Transform.DOKill(false);
            movingAmount = -ROAMSPEED;
            // Restores the scale that FlyAway shrinks to zero.
            transform.localScale = Vector3.one;
            // positionX is not reset here, so roaming resumes from the previous offset.
            transform.position = new Vector3(DuffyController.Transform.position.x, MapController.Instance.DeadLine);
            State = EagleState.Roam;
        }

        /// <summary>
        /// Snatch Duffy while roaming
        /// </summary>
        public void Snatch()
        {
            // Leaving Roam stops FixedUpdate from writing the position, so the tween alone moves
            // the eagle.
            State = EagleState.Snatch;
            FXPlayer.Instance.Source = FXCategory.HawkScream;
            // Faces toward Duffy: normal scale when the eagle is to the right, mirrored when it is
            // to the left or level with Duffy.
            if (this.transform.position.x > DuffyController.Transform.position.x)
            {
                this.transform.localScale = Vector3.one;
            }
            else
            {
                this.transform.localScale = new Vector3(-1, 1, 1);
            }
            // The target x is read once when the dive starts, so if Duffy moves during the 0.2 s
            // the eagle lands at the old x.
            Transform.DOMove(new Vector3(DuffyController.Transform.position.x, mySnatchHeight), SNATCHDELAY)
                .SetEase(Ease.OutCubic)
                .OnComplete(
                () =>
                {
                    DuffyController.Instance.Snatched();
                    FlyAway();
                }
                );
            }

        /// <summary>
        /// Fly away after snatching
        /// </summary>
        public void FlyAway()
        {
            // The goal is fixed at call time: 6.2 units above the camera's position, keeping the
            // camera's z.
            Vector3 goal = Camera.main.transform.position + new Vector3(0, 6.2f, 0);
            Transform.DOMove(goal, FLIGHTTIME)
                .OnStart(
                () =>
                {
                    // The shrink starts together with the movement and uses the same FLIGHTTIME,
                    // so the eagle reaches zero scale as it arrives.
                    Transform.DOScale(Vector3.zero, FLIGHTTIME).SetEase(Ease.InQuad)
                        .OnComplete(
                        () =>
                        {
                            GameObject clone = Instantiate(disappearEffect, goal, Quaternion.identity);
                            // Forces the effect's z to 0. The clone has no parent, so its local
                            // position is its world position.
                            clone.transform.localPosition = new Vector3(clone.transform.localPosition.x, clone.transform.localPosition.y, 0f);
                            clone.transform.localScale = Vector3.one;
                        }
                        );
                }
                );
        }

        #region UNITYMETHOD
        private void Start()
        {
            // Resets the roaming offset only at Start.
            positionX = 0;
            Initialize();
        }

        private void FixedUpdate()
        {
            if (State == EagleState.Roam)
            {
                // The position is set before the offset advances, so the drawn position lags one
                // step behind.
                transform.position = new Vector3(DuffyController.Transform.position.x + positionX, transform.position.y);
                // For example, at 5 units/s with a 0.02 s fixed step, the offset changes by 0.1
                // per step, and a full 40-unit sweep takes 8 s.
                positionX += Time.deltaTime * movingAmount;
                // The offset bounces between -20 and 20, flipping the scale to face the new
                // direction. The eagle starts moving left with normal scale.
                if (positionX < -20f)
                {
                    transform.localScale = new Vector3(-1, 1, 1);
                    movingAmount = ROAMSPEED;
                }
                if (positionX > 20f)
                {
                    transform.localScale = Vector3.one;
                    movingAmount = -ROAMSPEED;
                }
            }
        }
        #endregion
    }
}
