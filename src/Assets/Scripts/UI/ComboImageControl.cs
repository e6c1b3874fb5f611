/*
 * Hides its own GameObject when OnExitPopUpAnimation is called.
 */
using UnityEngine;

namespace RunawayDuffy {
    public class ComboImageControl : MonoBehaviour {
        public void OnExitPopUpAnimation() {
            gameObject.SetActive(false);
        }
    }
}
