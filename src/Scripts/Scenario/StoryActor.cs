/*
 * Base class for the Spine-animated characters on a UI canvas. It caches the actor's
 * SkeletonGraphic and RectTransform in Awake and provides positioning, facing, tinting, scale-in
 * and scale-out, plus the shared Idle and Jump animations. Facing is the sign of the x scale.
 * Pop-up anchor points are derived from the current anchored position plus a settable offset, so
 * scenario code can place speech bubbles beside an actor wherever it stands.
 */
using UnityEngine;
using DG.Tweening;
using Spine;
using Spine.Unity;

namespace RunawayDuffy
{
    public abstract class StoryActor : MonoBehaviour
    {
        /// <summary>
        /// Move's arc rises 50 units above the start height, with its two control points 25% and
        /// 75% of the way across.
        /// </summary>
        private const float PATHCURVEHEIGHT = 50;
        private const float PATHCURVEWIDTH = 0.25f;

        private SkeletonGraphic skeletonGraphic;
        private RectTransform rectTransform;
        /// <summary>
        /// Zero until PopUpOffset is set, and in that case both pop-up positions equal the actor's
        /// own position.
        /// </summary>
        private Vector2 popUpOffset = Vector2.zero;

        public ActorDirection Direction { set; get; }

        /// <summary>
        /// For example, at (50, -27) with an offset of (60, 100), the right position is (110, 73)
        /// and the left position is (-10, 73).
        /// </summary>
        public Vector2 RightPopUpPosition
        {
            get { return rectTransform.anchoredPosition + new Vector2(popUpOffset.x, popUpOffset.y); }
        }

        public Vector2 LeftPopUpPosition
        {
            get { return rectTransform.anchoredPosition + new Vector2(-popUpOffset.x, popUpOffset.y); }
        }

        public Vector2 PopUpOffset
        {
            set { popUpOffset = value; }
        }

        protected SkeletonGraphic ActorSkeletonGraphic
        {
            get { return skeletonGraphic; }
        }

        protected RectTransform ActorRectTransform
        {
            get { return rectTransform; }
        }

        public void SetPosition(Vector2 targetPosition)
        {
            rectTransform.anchoredPosition = targetPosition;
        }

        /// <summary>
        /// Hops to targetPosition along a four-point Catmull-Rom path and plays Jump once at the
        /// given speed. From (0, 0) to (200, 0) the control points are (50, 50) and (150, 50).
        /// TimeScale stays at timeScale until Idle resets it to 1.
        /// </summary>
        public void Move(Vector3 targetPosition, float duration = 0.5f, float timeScale = 2)
        {
            Vector3[] path =          
               { new Vector3(rectTransform.anchoredPosition.x, rectTransform.anchoredPosition.y, 0),
                  new Vector3((rectTransform.anchoredPosition.x * 0.75f) + (targetPosition.x * PATHCURVEWIDTH), rectTransform.anchoredPosition.y + PATHCURVEHEIGHT, 0),
                  new Vector3((rectTransform.anchoredPosition.x * PATHCURVEWIDTH) + (targetPosition.x * 0.75f) , rectTransform.anchoredPosition.y + PATHCURVEHEIGHT, 0),
                  targetPosition };

            rectTransform.DOLocalPath(path, duration, PathType.CatmullRom, PathMode.Full3D);
           
            skeletonGraphic.AnimationState.TimeScale = timeScale;
            skeletonGraphic.AnimationState.SetAnimation(0, "Jump", false);
        }

        /// <summary>
        /// Flips facing by negating the x scale while keeping its size; an x scale of 0 stays 0.
        /// </summary>
        public void Turn() 
        {
            if (rectTransform.localScale.x < 0)
                rectTransform.localScale = new Vector3(Mathf.Abs(rectTransform.localScale.x), rectTransform.localScale.y, rectTransform.localScale.z);
            else if (rectTransform.localScale.x >= 0)
                rectTransform.localScale = new Vector3(-Mathf.Abs(rectTransform.localScale.x), rectTransform.localScale.y, rectTransform.localScale.z);
        }

        /// <summary>
        /// Applies a grey tint and sets the graphic's own timeScale, which defaults to 0 and
        /// freezes the animation. This is separate from the AnimationState.TimeScale that Move and
        /// Idle set.
        /// </summary>
        public void SetGhost(float timeScale = 0)
        {
            skeletonGraphic.color = new Color(0.5f, 0.5f, 0.5f, 1);            
            skeletonGraphic.timeScale = timeScale;            
        }

        /// <summary>
        /// Restores the untinted colour; timeScale also defaults to 0 here, so pass 1 to resume
        /// animation.
        /// </summary>
        public void SetReal(float timeScale = 0)
        {
            skeletonGraphic.color = new Color(1, 1, 1, 1);
            skeletonGraphic.timeScale = timeScale;
        }

        /// <summary>
        /// Activates the actor, places it, and grows it from zero to a uniform size over 0.5 s.
        /// </summary>
        public void AppearScaling(Vector2 position, float size)
        {
            gameObject.SetActive(true);
            rectTransform.localScale = Vector3.zero;
            rectTransform.anchoredPosition = position;
            rectTransform.DOScale(size, 0.5f);
        }

        public void DisappearScaling() 
        {
            // Deactivates the object only after the 0.5 s shrink has finished.
            rectTransform.DOScale(0, 0.5f).OnComplete(() => gameObject.SetActive(false));
        }

        public void Exit()
        {
            gameObject.SetActive(false);
        }        

        //#Event 
        public void Idle() 
        {
            skeletonGraphic.AnimationState.TimeScale = 1;
            skeletonGraphic.AnimationState.SetAnimation(0, "Idle", true);
        }

        public void Walkout() 
        {
            gameObject.SetActive(false);
        }

        //#LifeCycle
        private void Awake()
        {
            // Runs on first activation, so an actor must be active before any member that uses
            // these fields is called.
            skeletonGraphic = GetComponent<SkeletonGraphic>();
            rectTransform = GetComponent<RectTransform>();            
        }
    }
}
