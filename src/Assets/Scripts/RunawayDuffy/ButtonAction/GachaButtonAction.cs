/*
 * Drives a gacha machine button drawn with a Spine SkeletonGraphic. Whether it is usable follows
 * the coin check for the default machine, and while usable it shakes on a four-second loop. A
 * usable click stops the loop, resets the graphic and, through Utility.DelayAction with the
 * machine-shake effect, opens the gacha machine for the current scene. Otherwise a click assigns
 * the lock effect and plays one shake. Each shake ends by restoring the position and scale cached
 * in Awake, and the button hides itself on enable until the gacha tutorial flag is set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using SoldeTro;
using DG.Tweening;
using Spine.Unity;
using UnityEngine.UI;

namespace RunawayDuffy
{
    public class GachaButtonAction : ButtonAction
    {
        /// <summary>
        /// The active material is set by UpdateButton and the active callback; the disable callback
        /// swaps in disableMaterials.
        /// </summary>
        [SerializeField]
        [Header("Button On Off")]
        private Material            activeMaterials;
        [SerializeField]
        private Material            disableMaterials;

        private SkeletonGraphic     skeletonGraphic;

        private RectTransform       skeletonGraphicRectTransform;
        /// <summary>
        /// Captured once in Awake. Every shake completion and every accepted click snap back to
        /// these values.
        /// </summary>
        private Vector3             originalPosition;
        private Vector3             originalScale;

        /// <summary>
        /// Constraint mirrors the coin check and is read by the click handler and OnEnable.
        /// </summary>
        public override void CheckConstraint()
        {
            if (GachaProcessor.IsEnoughCoin(GachaMachineType.Default))
            {
                Constraint = true;
            }
            else
            {
                Constraint = false;
            }
        }

        /// <summary>
        /// Only ever turns the button on; with too few coins it leaves Constraint, material and
        /// animation as they are.
        /// </summary>
        public void UpdateButton()
        {
            if (GachaProcessor.IsEnoughCoin(GachaMachineType.Default))
            {
                Constraint = true;

                skeletonGraphic.material = activeMaterials;
                skeletonGraphic.timeScale = 1;
                // Started by name so the named StopCoroutine in the click handler can end it.
                StartCoroutine("GachaMachineUpdate");
            }
        }

        protected override void Awake()
        {
            skeletonGraphic = GetComponentInChildren<SkeletonGraphic>();
            skeletonGraphicRectTransform = skeletonGraphic.GetComponent<RectTransform>();
            // Read before any shake has run, so these are the resting values.
            originalPosition = skeletonGraphicRectTransform.anchoredPosition3D;
            originalScale = skeletonGraphicRectTransform.localScale;

            // Constraint must be set here because Unity calls OnEnable right after Awake, and
            // OnEnable reads it.
            CheckConstraint();

            OnSetActive(() =>
            {
                skeletonGraphic.material = activeMaterials;
                skeletonGraphic.timeScale = 1;
            });
            OnSetDisable(() =>
            {
                skeletonGraphic.material = disableMaterials;
                // A timeScale of 0 freezes the Spine animation; 1 resumes it.
                skeletonGraphic.timeScale = 0;
            });
            OnClickEvent(() =>
            {
                if (Constraint)
                {
                    // The idle loop stops and the pose is reset so the click effect starts from
                    // the resting transform.
                    StopCoroutine("GachaMachineUpdate");
                    skeletonGraphicRectTransform.anchoredPosition3D = originalPosition;
                    skeletonGraphicRectTransform.localScale = originalScale;

                    StartCoroutine(Utility.DelayAction(FXPlayer.Instance.Play(FXCategory.MachineShake),
                        () =>
                        {
                            FingerGuideControl.TurnOff(FingerGuideControl.ConditionType.GachaButton);
                            // Uses the current SceneManager.Scene, so the machine opens for
                            // whichever scene shows the button.
                            GachaCanvasControl.CallGachaMachine(SceneManager.Scene);
                        }));
                }
                else
                {
                    FXPlayer.Instance.Source = FXCategory.CostumeLock;
                    Sequence s = DOTween.Sequence();
                    // A single 0.4 s shake: first a 0.2 s position shake (strength 10, vibrato
                    // 100, randomness 90, no snapping), then a 0.2 s scale shake of strength 0.1.
                    s.Append(skeletonGraphicRectTransform.DOShakeAnchorPos(
                        0.2f,
                        10,
                        100,
                        90,
                        false))
                    .Append(skeletonGraphicRectTransform.DOShakeScale(0.2f, 0.1f, 100, 180))
                    .OnComplete(() =>
                    {
                        skeletonGraphicRectTransform.anchoredPosition3D = originalPosition;
                        skeletonGraphicRectTransform.localScale = originalScale;
                    });
                }
            });

            base.Awake();
        }

        private void OnEnable()
        {
            // Without the tutorial flag the button deactivates itself, and this check repeats on
            // every enable.
            if (LocalFileSystem<FileSystem, GameData>.FileData.TutorialGacha)
            {
                if (Constraint)
                {
                    this.StartCoroutine("GachaMachineUpdate");
                }
            }
            else
            {
                this.gameObject.SetActive(false);
            }
        }

        IEnumerator GachaMachineUpdate()
        {
            // Runs until it is stopped by name or the object is deactivated, which halts its
            // coroutines.
            while (true)
            {
                Sequence s = DOTween.Sequence();
                s.Append(skeletonGraphicRectTransform.DOShakeAnchorPos(
                    0.2f,
                    10,
                    100,
                    90,
                    false))
                .Append(skeletonGraphicRectTransform.DOShakeScale(0.2f, 0.1f, 100, 180))
                .OnComplete(() =>
                {
                    skeletonGraphicRectTransform.anchoredPosition3D = originalPosition;
                    skeletonGraphicRectTransform.localScale = originalScale;
                });

                // The wait begins as soon as the 0.4 s shake is built, so a shake starts every 4 s
                // with about 3.6 s of rest between them.
                yield return new WaitForSeconds(4);
            }
        }
    }
}
