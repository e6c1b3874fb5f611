/*
 * Drives the present button, which is usable only while PresentControl reports its timer as over.
 * When usable, the Spine graphic uses the active material, animates, and PresentUpdate shakes it
 * every four seconds. When not usable, it switches to the disabled material, freezes with
 * timeScale 0, and TimeUpdate refreshes an hh:mm:ss countdown each second until the timer ends. A
 * click while usable opens the present for the current scene after a box sound; otherwise it plays
 * a denied sound and shakes once. Start hides the whole button when the present tutorial flag is
 * unset in saved data.
 */
using System.Collections;
using Spine.Unity;
using UnityEngine;
using UnityEngine.UI;
using SoldeTro;
using Random = UnityEngine.Random;
using DG.Tweening;

namespace RunawayDuffy
{
    public class PresentButtonAction : ButtonAction
    {
        [SerializeField] [Header("Button On Off")]
        private Material activeMaterials;

        [SerializeField] private Material disableMaterials;
        
        private Text remainingTimeText;
        private SkeletonGraphic skeletonGraphic;
        private RectTransform skeletonGraphicRectTransform;
        private Vector3 originalPosition;
        private Vector3 originalScale;

        /// <summary>
        /// Constraint mirrors PresentControl.IsTimeOver; the click handler and Start read it to
        /// choose between the ready and locked behaviour.
        /// </summary>
        public override void CheckConstraint()
        {
            if (PresentControl.IsTimeOver())
            {
                Constraint = true;
            }
            else
            {
                Constraint = false;
            }
        }

        /// <summary>
        /// Refreshes the button when the timer may have ended. It can only turn the button on,
        /// never off, and it restarts the periodic shake.
        /// </summary>
        public void UpdateButton()
        {
            if (PresentControl.IsTimeOver())
            {
                Constraint = true;
                skeletonGraphic.material = activeMaterials;
                skeletonGraphic.timeScale = 1.0f;
                // Coroutines here are started by name so StopCoroutine with the same string can
                // end them.
                StartCoroutine("PresentUpdate");
            }
        }

        protected override void Awake()
        {
            // The first Text and SkeletonGraphic on this object or its children are used, and the
            // graphic's resting position and scale are saved before any shake moves it.
            remainingTimeText = GetComponentInChildren<Text>();
            skeletonGraphic = GetComponentInChildren<SkeletonGraphic>();
            skeletonGraphicRectTransform = skeletonGraphic.GetComponent<RectTransform>();
            originalPosition = skeletonGraphicRectTransform.anchoredPosition3D;
            originalScale = skeletonGraphicRectTransform.localScale;

            // Constraint is computed before the handlers are registered and before base.Awake is
            // called.
            CheckConstraint();
            
            OnSetActive(() =>
            {
                skeletonGraphic.material = activeMaterials;
                skeletonGraphic.timeScale = 1.0f;
                remainingTimeText.gameObject.SetActive(false);
            });
            // The locked look also starts the per-second countdown, which switches the button back
            // to ready on its own.
            OnSetDisable(() =>
            {
                skeletonGraphic.material = disableMaterials;
                skeletonGraphic.timeScale = 0.0f;
                StartCoroutine("TimeUpdate");
            });
            OnClickEvent(() =>
            {
                if (Constraint)
                {
                    // Stops the periodic shake and snaps the graphic back to its resting pose,
                    // since a shake in progress may have moved it.
                    StopCoroutine("PresentUpdate");
                    skeletonGraphicRectTransform.anchoredPosition3D = originalPosition;
                    skeletonGraphicRectTransform.localScale = originalScale;
                    // The finger guide is turned off and the present is called for whatever scene
                    // is current, inside the callback handed to Utility.DelayAction with the
                    // box-shake sound.
                    StartCoroutine(Utility.DelayAction(FXPlayer.Instance.Play(FXCategory.BoxShake), () =>
                    {
                        FingerGuideControl.TurnOff(FingerGuideControl.ConditionType.PresentButton);
                        PresentControl.CallPresent(SoldeTro.SceneManager.Scene);
                    }));
                }
                else
                {
                    // Sound Access Denied
                    FXPlayer.Instance.Source = FXCategory.CostumeLock;
                    Sequence seq = DOTween.Sequence();
                    seq.Append(skeletonGraphicRectTransform.DOShakeAnchorPos(0.2f, 10.0f));
                    seq.Append(skeletonGraphicRectTransform.DOShakeScale(0.2f));
                    seq.OnComplete(() =>
                    {
                        skeletonGraphicRectTransform.anchoredPosition3D = originalPosition;
                        skeletonGraphicRectTransform.localScale = originalScale;
                    });
                }
            });
            base.Awake();
        }
        
        private void Start()
        {
            // With the tutorial flag unset the button is deactivated; when it is set, the periodic
            // shake starts only if the present is already available.
            if (SoldeTro.LocalFileSystem<FileSystem, GameData>.FileData.TutorialPresent)
            {
                if (Constraint)
                {
                    StartCoroutine("PresentUpdate");
                }
            }
            else
            {
                gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Loops until stopped by name. Every 4 s it queues a 0.2 s position shake and a 0.2 s
        /// scale shake, then restores the resting pose, so the graphic moves for 0.4 s and rests
        /// about 3.6 s.
        /// </summary>
        private IEnumerator PresentUpdate()
        {
            while (true)
            {
                Sequence seq = DOTween.Sequence();
                seq.Append(skeletonGraphicRectTransform.DOShakeAnchorPos(0.2f, 10.0f));
                seq.Append(skeletonGraphicRectTransform.DOShakeScale(0.2f));
                seq.OnComplete(() =>
                {
                    skeletonGraphicRectTransform.anchoredPosition3D = originalPosition;
                    skeletonGraphicRectTransform.localScale = originalScale;
                });
           
                yield return new WaitForSeconds(4f);
            }
        }

        /// <summary>
        /// Polls the timer once per second. Each tick rewrites Constraint and the look in both
        /// branches, so the button follows the timer without any outside call.
        /// </summary>
        private IEnumerator TimeUpdate()
        {
            while (true)
            {
                if (PresentControl.IsTimeOver())
                {
                    Constraint = true;
                    skeletonGraphic.material = activeMaterials;
                    skeletonGraphic.timeScale = 1.0f;
                    remainingTimeText.gameObject.SetActive(false);
                    // Ends the loop once the button is ready, so OnSetDisable must start it again
                    // to resume counting.
                    StopCoroutine("TimeUpdate");
                }
                else
                {
                    Constraint = false;
                    skeletonGraphic.material = disableMaterials;
                    skeletonGraphic.timeScale = 0.0f;
                    remainingTimeText.gameObject.SetActive(true);

                    System.TimeSpan lastTime = PresentControl.LastTime;
                    // D2 pads each part to two digits, so 1 h 5 min 9 s left shows as 01:05:09.
                    // Hours is the 0 to 23 hours component, so whole days are not part of the
                    // text.
                    remainingTimeText.text = string.Format("{0:D2}:{1:D2}:{2:D2}",
                        lastTime.Hours, lastTime.Minutes, lastTime.Seconds);
                }
                yield return new WaitForSeconds(1f);
            }
        }
    }
}
