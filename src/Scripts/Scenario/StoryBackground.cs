/*
 * Holds the story scene's background image and swaps its sprite by category; at start-up it also
 * fits the parent canvas's reference resolution to the screen's aspect ratio.
 */
using UnityEngine;
using UnityEngine.UI;
using SoldeTro;

namespace RunawayDuffy
{
    public class StoryBackground : MonoSingleton<StoryBackground>
    {
        [SerializeField]
        private Sprite[] backgrounds;

        [SerializeField]
        private BackgroundCategory category;

        private Image image;
        private CanvasScaler canvasScaler;

        public BackgroundCategory Type
        {
            get { return category; }

            set
            {
                category = value;
                // backgrounds must list sprites in enum order starting at DuffyHouse = 0; NONE and
                // MAX are not valid indices.
                image.sprite = backgrounds[(int)category];
            }
        }

        // Use this for initialization
        private void Awake()
        {
            image = GetComponent<Image>();
            canvasScaler = GetComponentInParent<CanvasScaler>();
            // Fixes the reference width at 1280 and scales the height by the screen's aspect
            // ratio, so a 1920x1080 screen gives 1280x720. The float literal comes first so the
            // division is not integer division.
            canvasScaler.referenceResolution = new Vector2(1280f, 1280f * Screen.height / Screen.width);
        }

        public enum BackgroundCategory
        {
            NONE = -1,
            DuffyHouse,
            EveningForest,
            EveningSquirrelHouse,
            Flashback,
            IceLand,
            MorningDuffyHouse,
            MorningForest,
            MorningSquirrelHouse,
            NightForest01,
            NightForest02,
            NightForest03,
            SquirrelHouse,
            MAX
        }
    }
}
