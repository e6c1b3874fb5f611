/*
 * Drives a flying enemy that circles Duffy at the dead-line height and can dive to carry Duffy
 * off. While State is Roam, FixedUpdate keeps it at a changing horizontal offset from Duffy,
 * turning back at ±20 units. Snatch switches to Snatch, stops that tracking, and tweens a dive to
 * Duffy's x at the snatch height. When the dive ends it calls Snatched on Duffy, then FlyAway
 * sends it up past the camera while it shrinks to nothing and spawns a disappear effect.
 * SnatchHeight must be set before Snatch, and only Initialize returns the object to Roam.
 */
using DG.Tweening;
using UnityEngine;

namespace RunawayDuffy
{
    public class EnemyStageController : SoldeTro.MonoSingleton<EnemyStageController>
    {
        /// <summary>
        /// Length of the dive tween in seconds, also exposed through SnatchDelay.
        /// </summary>
        private const float SNATCHDELAY = 0.2f;
        private const float FLIGHTTIME = 3.25f;
        private const float ROAMSPEED = 5.0f;

        public float SnatchHeight
        {
            // Write-only; stores the given height plus a fixed 2.548 offset, so 3 becomes 5.548.
            // Snatch uses it as the dive target y, and it stays 0 if never set.
            set { mySnatchHeight = value + 2.048f + 0.5f; }
        }

        public float SnatchDelay
        {
            get { return SNATCHDELAY; }
        }

        /// <summary>
        /// Roam lets FixedUpdate control the position; Snatch stops that so only the tweens move
        /// the object.
        /// </summary>
        private EagleState State { get; set; }

        /// <summary>
        /// Horizontal offset from Duffy, kept near -20..20; movingAmount is its signed speed per
        /// second.
        /// </summary>
        private float positionX;
        private float movingAmount;
        private float mySnatchHeight;

        [SerializeField]
        private GameObject disappearEffect;

        public enum EagleState
        {
            Roam,
            Snatch
        }

        public void Initialize()
        {
            // Kills any dive, flight or shrink tween still running so none of them moves or
            // rescales the object after the reset.
            Transform.DOKill();
            movingAmount = -ROAMSPEED;
                    
            // Restores the scale that FlyAway shrank to zero. positionX is not reset here, so
            // roaming resumes from the last offset.
            Transform.localScale = Vector3.one;
            Transform.position = new Vector3(DuffyStageController.Transform.position.x, MapStageController.Instance.DeadLine, 0.0f);
            State = EagleState.Roam;
        }

        public void Snatch()
        {
            State = EagleState.Snatch;
            FXPlayer.Instance.Source = FXCategory.HawkScream;

            // Faces Duffy: normal scale when the enemy is to Duffy's right, mirrored on x
            // otherwise. This matches the roam facing, where moving left uses Vector3.one.
            if (Transform.position.x > DuffyStageController.Transform.position.x)
            {
                Transform.localScale = Vector3.one;
            }
            else
            {
                Transform.localScale = new Vector3(-1.0f, 1.0f, 1.0f);
            }

            // The target x is read once, so Duffy's movement during the 0.2 s dive is not
            // followed. On completion Duffy is marked snatched before the flight starts.
            Transform.DOMove(new Vector3(DuffyStageController.Transform.position.x, mySnatchHeight, 0.0f), SNATCHDELAY).SetEase(Ease.OutCubic).OnComplete(() =>
            {
                DuffyStageController.Instance.Snatched();
                FlyAway();
            });
        }

        public void FlyAway()
        {
            // The goal is fixed at call time, 6.2 units above the camera, and keeps the camera's
            // z.
            Vector3 goal = Camera.main.transform.position + new Vector3(0.0f, 6.2f, 0.0f);
            Transform.DOMove(goal, FLIGHTTIME).OnStart(() =>
             {
                 // The shrink starts with the move and has the same duration, so both end
                 // together. InQuad makes the shrink speed up toward the end.
                 Transform.DOScale(Vector3.zero, FLIGHTTIME).SetEase(Ease.InQuad).OnComplete(() =>
                {
                    GameObject go = Instantiate(disappearEffect, goal, Quaternion.identity);
                    // Zeroes z because the goal, and so the spawn point, carries the camera's z.
                    go.transform.localPosition = new Vector3(go.transform.localPosition.x, go.transform.localPosition.y, 0.0f);
                    go.transform.localScale = Vector3.one;
                });
             });
        }

        private void Start()
        {
            // The offset is reset only here, once per scene.
            this.positionX = 0;
            Initialize();
        }

        private void FixedUpdate()
        {
            if (State == EagleState.Roam)
            {
                // Places the enemy with last step's offset, then advances it. At 5 units per
                // second, a full sweep from 20 to -20 takes 8 seconds.
                Transform.position = new Vector3(DuffyStageController.Transform.position.x + positionX, Transform.position.y, 0.0f);
                positionX += Time.deltaTime * movingAmount;

                // At either edge the enemy flips to face its new direction and reverses speed,
                // keeping the offset within about ±20.
                if (positionX < -20.0f)
                {
                    Transform.localScale = new Vector3(-1.0f, 1.0f, 1.0f);
                    movingAmount = ROAMSPEED;
                }

                if (positionX > 20.0f)
                {
                    Transform.localScale = Vector3.one;
                    movingAmount = -ROAMSPEED;
                }
            }
        }
    }
}
