/*
 * Drives one story character by setting Spine animations on the skeleton inherited from StoryActor
 * and by passing target positions to its Move routine. Pose methods replace the clip on track 0 of
 * the animation state, while Walk and Jump work out a target anchored position and call Move with
 * a fixed duration and time scale. Start sets the stride, initial facing and pop-up offset, so
 * Stride stays at zero until Start runs unless another caller sets it.
 */
using DG.Tweening;
using SoldeTro;
using UnityEngine;

namespace RunawayDuffy
{
    public class ActorDog : StoryActor, IMoveActor, ITalkActor
    {
        #region Properties
        public float Stride { get; set; }
        #endregion

        #region Methods
        public void BeHappy(float timeScale = 1.0f)
        {
            // TimeScale belongs to the whole animation state, so the speed set here stays in force
            // for later clips until another method changes it.
            this.ActorSkeletonGraphic.AnimationState.TimeScale = timeScale;
            this.ActorSkeletonGraphic.AnimationState.SetAnimation(0, "Cheer", true);
        }

        public void Talk()
        {
            // Talking is shown as the Idle loop played five times faster than normal.
            this.ActorSkeletonGraphic.AnimationState.TimeScale = 5.0f;
            this.ActorSkeletonGraphic.AnimationState.SetAnimation(0, "Idle", true);
        }

        public void Think(float duration = 0)
        {
            // Think does not change TimeScale, so right after Talk it plays at 5x. The duration
            // argument becomes Spine's queue delay for ThinkToIdle.
            this.ActorSkeletonGraphic.AnimationState.SetAnimation(0, "Think", false);
            this.ActorSkeletonGraphic.AnimationState.AddAnimation(0, "ThinkToIdle", false, duration);
        }

        public void Jump(Vector2 targetPosition)
        {
            Vector3 destination = new Vector3(targetPosition.x, targetPosition.y, 0);
            this.Move(destination, duration: 0.5f, timeScale: 2);
        }

        public void Walk(ActorDirection direction = ActorDirection.Right)
        {
            this.Direction = direction;
            Vector2 currentPosition = this.ActorRectTransform.anchoredPosition;
            Vector3 destination;
            // Example: from x 200 with Stride 130, Right targets 330 and a positive x scale, and
            // Left targets 70 and a negative x scale. Mathf.Abs keeps repeated calls from toggling
            // the flip.
            if (this.Direction == ActorDirection.Right)
            {
                destination = new Vector3(currentPosition.x + Stride, currentPosition.y, 0);
                this.ActorRectTransform.localScale = new Vector3(Mathf.Abs(this.ActorRectTransform.localScale.x), this.ActorRectTransform.localScale.y, this.ActorRectTransform.localScale.z);
            }
            else
            {
                destination = new Vector3(currentPosition.x - Stride, currentPosition.y, 0);
                this.ActorRectTransform.localScale = new Vector3(-Mathf.Abs(this.ActorRectTransform.localScale.x), this.ActorRectTransform.localScale.y, this.ActorRectTransform.localScale.z);
            }
            
            this.Move(destination, duration: 0.5f, timeScale: 2);
        }
        #endregion

        #region Unity
        void Start()
        {
            this.Stride = 130.0f;
            this.Direction = ActorDirection.Right;
            this.PopUpOffset = new Vector2(100, 160);
        }
        #endregion
    }
}
