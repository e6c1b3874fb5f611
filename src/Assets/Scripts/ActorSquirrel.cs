/*
 * Drives the squirrel character. Each action does one of three things: it swaps the Spine
 * animation on track 0 of ActorSkeletonGraphic, it starts the EmbarrassingPlayer overlay, or it
 * computes a target point and hands it to the inherited Move. Start sets the stride, facing and
 * pop-up offset and hides the overlay, so Embarrass is what makes it visible, and
 * EmbarrassingPlayer.Play hides it again when its tween completes. Walk reads the current anchored
 * position, so each call moves one stride from wherever the squirrel stands.
 */
using UnityEngine;

namespace RunawayDuffy
{
    /// <summary>
    /// 登場人物：リス
    /// </summary>
    public class ActorSquirrel : StoryActor, IMoveActor, ITalkActor
    {
        /// <summary>
        /// 恥態プレイヤー
        /// </summary>
        [SerializeField]
        private EmbarrassingPlayer embarrassingPlayer;

        /// <summary>
        /// 歩幅
        /// </summary>
        public float Stride { get; set; }

        /// <summary>
        /// トーク
        /// </summary>
        public void Talk()
        {
            // TimeScale belongs to the whole AnimationState, so this faster rate also applies to
            // any later animation played on it until another call changes it.
            this.ActorSkeletonGraphic.AnimationState.TimeScale = 5f;
            // SetAnimation replaces whatever is on track 0; the final true makes Idle loop.
            this.ActorSkeletonGraphic.AnimationState.SetAnimation(0, "Idle", true);
        }

        /// <summary>
        /// 考える
        /// </summary>
        public void Think(float duration = 0)
        {
            this.ActorSkeletonGraphic.AnimationState.SetAnimation(0, "Think", false);
            // ThinkToIdle is queued on track 0 behind the non-looping Think, with duration passed
            // as the queue delay; the default 0 is passed through unchanged.
            this.ActorSkeletonGraphic.AnimationState.AddAnimation(0, "ThinkToIdle", false, duration);
        }

        /// <summary>
        /// 怒る
        /// </summary>
        public void GetAngry()
        {
            this.ActorSkeletonGraphic.AnimationState.TimeScale = 3f;
            // Pricked loops at three times speed until another animation is set on track 0.
            this.ActorSkeletonGraphic.AnimationState.SetAnimation(0, "Pricked", true);
        }

        /// <summary>
        /// 恥ずかしがる
        /// </summary>
        public void Embarrass()
        {
            // The overlay is activated before Play so it is visible while its tween runs; Play
            // deactivates it again on completion.
            embarrassingPlayer.gameObject.SetActive(true);
            embarrassingPlayer.Play();
        }

        /// <summary>
        /// ジャンプ
        /// </summary>
        public void Jump(Vector2 targetPosition)
        {
            // The 2D target is lifted to a Vector3 with z = 0, and it is an absolute position,
            // unlike the relative step Walk computes.
            var target = new Vector3(targetPosition.x, targetPosition.y, 0f);
            // Jump and Walk pass the same two extra arguments to Move, so they differ only in how
            // the target is found.
            this.Move(target, 0.5f, 2f);
        }

        /// <summary>
        /// 歩く
        /// </summary>
        public void Walk(ActorDirection direction = ActorDirection.Right)
        {
            this.Direction = direction;
            Vector2 currentPosition = this.ActorRectTransform.anchoredPosition;
            if (this.Direction == ActorDirection.Right)
            {
                // One stride right of the current anchored position: from x 185 with Stride 130,
                // the target is x 315.
                var target = new Vector3(currentPosition.x + this.Stride, currentPosition.y, 0f);
                // Facing is carried by the sign of localScale.x, positive for Right and negative
                // otherwise. Mathf.Abs keeps the magnitude, so repeated calls never change the
                // size; for example, scale x -1 becomes 1 when walking right.
                this.ActorRectTransform.localScale = new Vector3(Mathf.Abs(this.ActorRectTransform.localScale.x), this.ActorRectTransform.localScale.y, this.ActorRectTransform.localScale.z);
                this.Move(target, 0.5f, 2f);
            }
            else
            {
                // Any direction other than Right is treated as left: from x 185 with Stride 130,
                // the target is x 55.
                var target = new Vector3(currentPosition.x - this.Stride, currentPosition.y, 0f);
                this.ActorRectTransform.localScale = new Vector3(-Mathf.Abs(this.ActorRectTransform.localScale.x), this.ActorRectTransform.localScale.y, this.ActorRectTransform.localScale.z);
                this.Move(target, 0.5f, 2f);
            }
        }

        /// <summary>
        /// 開始
        /// </summary>
        private void Start()
        {
            // Stride has a public setter, so 130 is only the value set when Unity runs Start.
            this.Stride = 130f;
            this.Direction = ActorDirection.Right;
            this.PopUpOffset = new Vector2(100f, 160f);

            /// 恥態プレイヤーを非表示にしておく
            embarrassingPlayer.gameObject.SetActive(false);
        }
    }
}
