/*
 * Provides the shared machinery for every cutscene: a blind image that fills to cover the view and
 * empties to reveal it, two speech bubbles that each show a prop image for a set time, and access
 * to the story background. Subclasses implement Play and the scene-01 steps and call these helpers
 * from their own coroutines. Awake looks up the background by type and the blind by object name,
 * so both must be in the scene before any helper runs.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using DG.Tweening.Core;
using SoldeTro;

namespace RunawayDuffy
{
    public abstract class ScenarioPlayer : MonoBehaviour
    {
        private const float BLINDSCROLLSPEED = 0.5f;
        private const int BLINDSCROLLDIRECTION = 0;

        private StoryBackground storyBackground;
        private GameObject blind;

        [SerializeField]
        private GameObject[] speechBubble;

        [SerializeField]
        private Image[] somethings01;

        [SerializeField]
        private Image[] somethings02;

        protected StoryBackground Background
        {
            get { return storyBackground; }
        }

        public abstract void Play();

        protected abstract IEnumerator StartActionScene01();
        protected abstract void SetUpScene01();
        protected abstract void CleanUpScene01();

        /// <summary>
        /// A subclass that overrides Awake must call this method, or blind and storyBackground stay
        /// null.
        /// </summary>
        protected virtual void Awake()
        {
            storyBackground = FindObjectOfType<StoryBackground>();
            // Found by its object name "Blind", so renaming that object breaks every blind helper.
            blind = GameObject.Find("Blind");
        }

        //#blind
        protected void SetBlindOn()
        {
            // A fillAmount of 1 means the blind image is fully filled and 0 means it is empty;
            // these set either state at once, with no tween.
            blind.GetComponent<Image>().fillAmount = 1;
        }

        protected void SetBlindOff()
        {
            blind.GetComponent<Image>().fillAmount = 0;
        }

        /// <summary>
        /// Fills the blind from 0 to 1 over 0.5 s, either as a radial sweep or as a horizontal wipe
        /// from the left edge, since a horizontal fillOrigin of 0 is the left edge. It resets to 0
        /// first so the wipe always runs its full length.
        /// </summary>
        protected void DrawBlind(bool radial = false)
        {
            if (radial)
                blind.GetComponent<Image>().fillMethod = Image.FillMethod.Radial360;
            else
            {
                blind.GetComponent<Image>().fillMethod = Image.FillMethod.Horizontal;
                blind.GetComponent<Image>().fillOrigin = BLINDSCROLLDIRECTION;
            }
            
            blind.GetComponent<Image>().fillAmount = 0;
            DOTween.To(() => blind.GetComponent<Image>().fillAmount, x => blind.GetComponent<Image>().fillAmount = x, 1, 0.5f);
        }

        /// <summary>
        /// The reverse of DrawBlind: it snaps to fully filled and then empties to 0 over 0.5 s,
        /// revealing the scene.
        /// </summary>
        protected void RollBlind(bool radial = false)
        {
            if (radial)
                blind.GetComponent<Image>().fillMethod = Image.FillMethod.Radial360;
            else
            {
                blind.GetComponent<Image>().fillMethod = Image.FillMethod.Horizontal;
                blind.GetComponent<Image>().fillOrigin = BLINDSCROLLDIRECTION;
            }

            blind.GetComponent<Image>().fillAmount = 1;
            DOTween.To(() => blind.GetComponent<Image>().fillAmount, x => blind.GetComponent<Image>().fillAmount = x, 0, 0.5f);
        }

        //#SpeechBuble
        protected void PopUpSomething01(int propID, Vector2 position, ActorDirection direction = ActorDirection.Right, float duration = 2)
        {
            // Bubble 0 serves somethings01 only, and propID indexes that array, so an ID past its
            // length throws.
            speechBubble[0].SetActive(true);
            somethings01[propID].gameObject.SetActive(true);
            speechBubble[0].GetComponent<RectTransform>().anchoredPosition = position;
            // Left mirrors the bubble with a negative x scale so it points the other way.
            if (direction == ActorDirection.Right)
                speechBubble[0].GetComponent<RectTransform>().localScale = Vector3.one;
            else
                speechBubble[0].GetComponent<RectTransform>().localScale = new Vector3(-1, 1, 1);
            // Both images are reset to fill 0 before the coroutine plays the scale-in animation.
            speechBubble[0].GetComponent<Image>().fillAmount = 0;
            somethings01[propID].fillAmount = 0;
            StartCoroutine(PlaySpeechBubble(speechBubble[0], somethings01[propID], duration));
        }

        /// <summary>
        /// Works like PopUpSomething01 but uses bubble 1 and somethings02, so both bubbles can be
        /// on screen at once.
        /// </summary>
        protected void PopUpSomething02(int propID, Vector2 position, ActorDirection direction = ActorDirection.Right, float duration = 2)
        {
            speechBubble[1].SetActive(true);
            somethings02[propID].gameObject.SetActive(true);
            speechBubble[1].GetComponent<RectTransform>().anchoredPosition = position;

            if (direction == ActorDirection.Right)
                speechBubble[1].GetComponent<RectTransform>().localScale = Vector3.one;
            else
                speechBubble[1].GetComponent<RectTransform>().localScale = new Vector3(-1, 1, 1);

            speechBubble[1].GetComponent<Image>().fillAmount = 0;
            somethings02[propID].fillAmount = 0;
            StartCoroutine(PlaySpeechBubble(speechBubble[1], somethings02[propID], duration));
        }

        /// <summary>
        /// Plays the scale-in, waits duration seconds, then plays the scale-out; once the scale-out
        /// finishes, it hides the prop and the bubble.
        /// </summary>
        protected IEnumerator PlaySpeechBubble(GameObject speechBubble, Image something, float duration)
        {
            speechBubble.GetComponent<UIAnimScaleIn>().Play();
            yield return new WaitForSeconds(duration);
        
            // The callback is assigned before Play so it is in place when the scale-out ends, and
            // the assignment replaces any callback set earlier.
            speechBubble.GetComponent<UIAnimScaleOut>().OnComplete = () => 
            {                
                something.gameObject.SetActive(false);
                speechBubble.SetActive(false);
            };
            speechBubble.GetComponent<UIAnimScaleOut>().Play();
        }
  }
}
