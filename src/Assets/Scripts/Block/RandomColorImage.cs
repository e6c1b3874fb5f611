/*
 * Gives a UI Image a random near-white tint when it wakes.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RunawayDuffy
{
    public class RandomColorImage : MonoBehaviour
    {
        private void Awake()
        {
            // Each channel is drawn on its own from 0.9 to 1.0, so the tint only darkens slightly
            // and may shift hue.
            GetComponent<Image>().color = new Color(1 - UnityEngine.Random.value * 0.1f, 1 - UnityEngine.Random.value * 0.1f, 1 - UnityEngine.Random.value * 0.1f);
        }
    }
}
