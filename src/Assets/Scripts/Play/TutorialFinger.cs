/*
 * Each time the finger is enabled, places it vertically for the current screen ratio reported by
 * PumpApplication, and hides it for any other ratio.
 */
using UnityEngine;

namespace RunawayDuffy
{
    public class TutorialFinger : MonoBehaviour
    {
        private RectTransform rectTransform;

        private void Awake()
        {
            rectTransform = GetComponent<RectTransform>();
        }

        private void OnEnable()
        {
            // The offset grows as the screen gets less wide: 0 for 16:9, 42 for 16:10, 69 for 3:2,
            // and 120 for 4:3. Because this runs in OnEnable, it is rechecked on every activation.
            switch (SoldeTro.PumpApplication.Instance.Ratio)
            {
                case SoldeTro.PumpApplication.ScreenRatio.RATIO16X9:
                    rectTransform.anchoredPosition = new Vector2(0.0f, 0.0f);
                    break;
                case SoldeTro.PumpApplication.ScreenRatio.RATIO16X10:
                    rectTransform.anchoredPosition = new Vector2(0.0f, 42.0f);
                    break;
                case SoldeTro.PumpApplication.ScreenRatio.RATIO3X2:
                    rectTransform.anchoredPosition = new Vector2(0.0f, 69.0f);
                    break;
                case SoldeTro.PumpApplication.ScreenRatio.RATIO4x3:
                    rectTransform.anchoredPosition = new Vector2(0.0f, 120.0f);
                    break;
                default:
                    // Any other ratio deactivates the finger until something enables it again.
                    gameObject.SetActive(false);
                    break;
            }
        }
    }
}
