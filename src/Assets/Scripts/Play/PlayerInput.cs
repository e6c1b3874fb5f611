using UnityEngine;
using UnityEngine.EventSystems;
using SoldeTro;

namespace RunawayDuffy
{
    /// <summary>
    /// In challenge mode, turns a press into a jump start and a release into a block stop.
    /// </summary>
    public class PlayerInput : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
    {
        /// <summary>
        /// Static, so one value is shared by every instance and outlives the scene.
        /// </summary>
        private static bool buttonDown = false;
        public static bool ButtonDown
        {
            get
            {
                return buttonDown;
            }
        }

        #region INTERFACEMETHOD
        /// <summary>
        ///  make character jump when screen is touched  
        /// </summary>
        /// <param name="eventData"></param>
        public void OnPointerDown(PointerEventData eventData)
        {
            // Recorded before the guards, so ButtonDown follows the finger even when the game
            // ignores the press.
            buttonDown = true;

            if (!DuffyController.Instance.GameReady)
                return;

            // if game is not in play mode return without doing anything
            if (!DuffyController.Instance.IsPlaying())
            {
                return;
            }

            // Get out of function whenever player is paused or dead
            if (DuffyController.Instance.CurrentLife <= 0)
            {
                return;
            }

            // check if character is not touching ceiling
            if (DuffyController.Instance.State == DuffyController.DuffyState.Idle)
            {
                // A jump starts only from Idle; presses in other states are dropped.
                DuffyController.Instance.JumpReady();
            }
        }

        /// <summary>
        /// End jump when user release screen
        /// </summary>
        /// <param name="eventData"></param>
        public void OnPointerUp(PointerEventData eventData)
        {
            buttonDown = false;

            if (!DuffyController.Instance.GameReady)
                return;
            // if game is not in play mode return without doing anything
            if (!DuffyController.Instance.IsPlaying())
            {
                return;
            }

            // Get out of function whenever player is paused or dead
            if (DuffyController.Instance.CurrentLife <= 0)
            {
                return;
            }

            // check if character is not touching ceiling
            if (DuffyController.Instance.State == DuffyController.DuffyState.Idle)
            {
                // Releasing stops the block only while Duffy is still Idle.
                BlockGenerator.Instance.OnStopBlock();
            }
        }
        #endregion

        #region UNITYMETHOD
        /// <summary>
        /// Only one touch is reported while this object exists, so a second finger raises no extra
        /// down or up events. OnDestroy turns multi-touch back on.
        /// </summary>
        private void Awake()
        {
            // disable multi input
            Input.multiTouchEnabled = false;
        }

        private void OnDestroy()
        {
            // enable multi input
            Input.multiTouchEnabled = true;
        }
        #endregion
    }
}
