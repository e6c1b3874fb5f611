using UnityEngine;

namespace RunawayDuffy
{
    public class PopUpComboControl : MonoBehaviour
    {
        /// <summary>
        /// Hide UI when animation ends
        /// </summary>
        public void OnExitPopUpAnimation()
        {
            // The pop-up stays hidden until something activates the object again.
            gameObject.SetActive(false);
        }
    }
}
