/*
 * Turns pointer presses on this UI element into jump controls. A press records the static
 * ButtonDown flag and, if the game is ready and playing, Duffy has life left and is Idle, calls
 * JumpReady. A release clears the flag and, under the same checks, calls BlockPlayer.OnStopBlock.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace RunawayDuffy
{
    public class PlayerStageInput : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
    {
        /// <summary>
        /// Static, so any code can read the latest press state without a reference to this
        /// component.
        /// </summary>
        private static bool buttonDown = false;

        public static bool ButtonDown
        {
            get
            {
                return buttonDown;
            }
        }

        public void OnPointerDown(PointerEventData eventData)
        {
            // The flag is updated before the guards, so ButtonDown follows the pointer even when
            // the press is ignored.
            buttonDown = true;

            if (!DuffyStageController.Instance.GameReady)
            {
                return;
            }

            if (!DuffyStageController.Instance.IsPlaying())
            {
                return;
            }

            if (DuffyStageController.Instance.CurrentLife <= 0)
            {
                return;
            }

            if (DuffyStageController.Instance.State == DuffyStageController.DuffyState.Idle)
            {
                DuffyStageController.Instance.JumpReady();
            }
        }

        public void OnPointerUp(PointerEventData eventData)
        {
            // Cleared before the guards for the same reason, so the flag never stays stuck down.
            buttonDown = false;

            if (!DuffyStageController.Instance.GameReady)
            {
                return;
            }

            if (!DuffyStageController.Instance.IsPlaying())
            {
                return;
            }

            if (DuffyStageController.Instance.CurrentLife <= 0)
            {
                return;
            }

            if (DuffyStageController.Instance.State == DuffyStageController.DuffyState.Idle)
            {
                BlockPlayer.Instance.OnStopBlock();
            }
        }

        void Awake()
        {
            // Only one touch is reported while this object exists, keeping presses and releases
            // paired; OnDestroy turns multitouch back on.
            Input.multiTouchEnabled = false;
        }

        void OnDestroy()
        {
            Input.multiTouchEnabled = true;
        }
    }
}
