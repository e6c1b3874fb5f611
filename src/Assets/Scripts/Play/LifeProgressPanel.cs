/*
 * Picks one of four life-gauge widths from a max-life value and activates the matching max-life,
 * progress and result images. It keeps the last two so callers can read them back. SetLife must
 * run before the getters, which return null until then.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RunawayDuffy
{
    public class LifeProgressPanel : MonoBehaviour
    {
        private enum Type
        {
            /// <summary>
            /// Only the four width values are valid indices; NONE and MAX would index out of range.
            /// </summary>
            NONE = -1,
            WIDTH_80 = 0,
            WIDTH_90 = 1,
            WIDTH_105 = 2,
            WIDTH_115 = 3,
            MAX = 4,
        }

        [SerializeField]
        Image[] imageMaxLife;
        [SerializeField]
        Image[] imageProgresses;
        [SerializeField]
        Image[] imageResults;

        Image currentImageMaxLife;
        Image currentImagePorgress;
        Image currentImageResult;

        Type LifeType
        {
            set
            {
                // All three arrays need at least four entries. The setter only activates, so a
                // second call leaves the earlier set active too.
                imageMaxLife[(int)value].gameObject.SetActive(true);
                imageProgresses[(int)value].gameObject.SetActive(true);
                imageResults[(int)value].gameObject.SetActive(true);
                currentImageMaxLife = imageMaxLife[(int)value];
                currentImagePorgress = imageProgresses[(int)value];
                currentImageResult = imageResults[(int)value];
            }
        }

        public void SetLife(int life)
        {
            // For example, life 100 falls through to the 105 width, and anything above 105 uses
            // the 115 width.
            if (life <= 80)
            {
                LifeType = Type.WIDTH_80;
            }
            else if (life <= 90)
            {
                LifeType = Type.WIDTH_90;
            }
            else if (life <= 105)
            {
                LifeType = Type.WIDTH_105;
            }
            else
            {
                LifeType = Type.WIDTH_115;
            }
        }

        public Image GetLifeProgress()
        {
            return currentImagePorgress;
        }

        public Image GetLifeResult()
        {
            return currentImageResult;
        }
    }
}
