/*
 * Drives one gacha machine in the selector: it shows the price, greys out and freezes the machine
 * when the player can't pay, and makes it shake now and then while it is the centred item. A tap
 * on an off-centre machine scrolls the GachaSelector to it. A tap on the centred, affordable
 * machine locks input and plays the shake sequence. It then asks the matching GachaProcessor on
 * the same GameObject for a costume, drops the matching egg, deducts the coins and hands over to
 * IncubationControl. Affordability is decided once, in Start, and kept in machineActive.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using SoldeTro;
using Spine.Unity;
using DG.Tweening;

namespace RunawayDuffy
{
    public class GachaMachineButton : MonoBehaviour, ISelectorButton
    {
        private const int SHAKECOUNT = 4;
        private const string GACHA_START_ACHIEVEMENT_ID = "ACHIEVEMENT_ID_PLACEHOLDER";
        [SerializeField]
        private GachaMachineType gachaMachineType;
        [SerializeField]
        private Material activeMaterial;
        [SerializeField]
        private Material disableMaterial;
        [SerializeField]
        private GameObject coinPanel;

        private Text numberOfCoin;
        private Button machineButton;
        private SkeletonGraphic machineSkeletonGraphic;
        private RectTransform machineRectTransform;
        private bool machineActive;

        /// <summary>
        /// The pose is captured in Awake so that shakes can be undone. The locked-tap shake
        /// restores position and scale, and a draw restores rotation.
        /// </summary>
        private Vector3 originalPosition;
        private Quaternion originalRotation;
        private Vector3 originalScale;

        private void Awake()
        {
            machineButton = GetComponent<Button>();
            numberOfCoin = GetComponentInChildren<Text>();
            machineSkeletonGraphic = GetComponentInChildren<SkeletonGraphic>();
            machineRectTransform = machineSkeletonGraphic.rectTransform;
            originalPosition = machineRectTransform.anchoredPosition3D;
            originalRotation = machineRectTransform.localRotation;
            originalScale = machineRectTransform.localScale;

            // CurrentItem is compared with the enum value, so the selector's order of machines has
            // to match GachaMachineType.
            machineButton.onClick.AddListener(() =>
            {
                if (GetComponentInParent<GachaSelector>().CurrentItem == (int)gachaMachineType)
                {
                    if (machineActive)
                    {
                        FingerGuideControl.TurnOff(FingerGuideControl.ConditionType.GachaButton);
                        // Turning off the parent's raycaster stops further taps from starting a
                        // second draw while this one plays. It is not turned back on here, since
                        // the draw ends in a scene change.
                        GetComponentInParent<GraphicRaycaster>().enabled = false;
                        SceneControl<GachaCanvasControl>.Instance.UpdateGachaSelector();
                        coinPanel.SetActive(false);
                        // Rotation is reset because an idle shake may have been cut off partway;
                        // StopAllCoroutines then ends IdlePresent before the draw starts.
                        machineRectTransform.localRotation = originalRotation;
                        StopAllCoroutines();
                        StartCoroutine(PlayGachaMachine(SHAKECOUNT));
                    }
                    else
                    {
                        FXPlayer.Instance.Play(FXCategory.UIButtonUnLock);
                        // Locked feedback is a 0.2 s position shake followed by a 0.2 s scale
                        // shake. Afterwards position and scale snap back to the values saved in
                        // Awake.
                        DOTween.Sequence()
                        .Append(machineRectTransform.DOShakeAnchorPos(0.2f, 10f, 100, 90f, false))
                        .Append(machineRectTransform.DOShakeScale(0.2f, 0.1f, 100, 180f))
                        .OnComplete(() =>
                        {
                            machineRectTransform.anchoredPosition3D = originalPosition;
                            machineRectTransform.localScale = originalScale;
                        });
                    }
                }
                else
                {
                    GetComponentInParent<GachaSelector>().ScrollTo((int)gachaMachineType);
                }
            });
        }

        private int GetGachaCost(GachaMachineType machineType)
        {
            switch (machineType)
            {
                case GachaMachineType.Default:
                    return GachaProcessor.DEFAULT_COST;
                case GachaMachineType.Winter:
                    return GachaProcessor.WINTER_COST;
                case GachaMachineType.Halloween:
                    return GachaProcessor.HALLOWEEN_COST;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// On the default machine, the draw always yields Clever while Clever is still locked. Once
        /// Clever is unlocked, each default draw reports the achievement and draws from
        /// GachaDefaultProcessor. The winter and Halloween processors must sit on this same
        /// GameObject for GetComponent to find them. An unlisted type yields Duffy.
        /// </summary>
        private CostumeCategory GetCostume(GachaMachineType machineType)
        {
            switch (machineType)
            {
                case GachaMachineType.Default:
                    if (LocalFileSystem<FileSystem, GameData>.FileData.Costumes.GetUnlock((int)CostumeCategory.Clever))
                    {
                        Singleton<PlayService>.Instance.UnlockAchievement(GACHA_START_ACHIEVEMENT_ID);
                        return GetComponent<GachaDefaultProcessor>().GetItem();
                    }
                    return CostumeCategory.Clever;
                case GachaMachineType.Winter:
                    return GetComponent<GachaWinterProcessor>().GetItem();
                case GachaMachineType.Halloween:
                    return GetComponent<GachaHalloweenProcessor>().GetItem();
                default:
                    return CostumeCategory.Duffy;
            }
        }

        private void Start()
        {
            numberOfCoin.text = GetGachaCost(gachaMachineType).ToString();
            // Affordability is checked only here, so the grey look and the locked tap stay until
            // the scene reloads, even if the coin total changes. A timeScale of 0 freezes the
            // Spine animation on a disabled machine.
            if (GachaProcessor.IsEnoughCoin(gachaMachineType))
            {
                machineSkeletonGraphic.material = activeMaterial;
                machineSkeletonGraphic.timeScale = 1f;
                machineActive = true;
            }
            else
            {
                machineSkeletonGraphic.material = disableMaterial;
                machineSkeletonGraphic.timeScale = 0f;
                machineActive = false;
            }
            if (GetComponentInParent<GachaSelector>().CurrentItem == (int)gachaMachineType)
            {
                SetEnable();
            }
        }

        public void SetEnable()
        {
            if (machineActive)
            {
                // Random.value lies between 0 and 1, so the idle delay is between 2 and 3 s. It is
                // drawn once and reused for every shake of this loop.
                StartCoroutine(IdlePresent(UnityEngine.Random.value + 2f));
            }
        }

        public void SetDisable()
        {
            // This stops every coroutine on this component, the idle loop and a running draw
            // alike.
            StopAllCoroutines();
        }

        private IEnumerator IdlePresent(float moveDelay)
        {
            while (true)
            {
                yield return new WaitForSeconds(moveDelay);
                FXPlayer.Instance.Source = FXCategory.MachineShake;
                machineRectTransform.DOShakeRotation(0.2f, 20f, 90, 90f);
            }
        }

        private void Pay(GachaMachineType machineType)
        {
            switch (machineType)
            {
                case GachaMachineType.Default:
                    LocalFileSystem<FileSystem, GameData>.FileData.Coin -= GachaProcessor.DEFAULT_COST;
                    break;

                case GachaMachineType.Winter:
                    LocalFileSystem<FileSystem, GameData>.FileData.Coin -= GachaProcessor.WINTER_COST;
                    break;

                case GachaMachineType.Halloween:
                    LocalFileSystem<FileSystem, GameData>.FileData.Coin -= GachaProcessor.HALLOWEEN_COST;
                    break;
            }
        }

        private IEnumerator PlayGachaMachine(int shakeCount)
        {
            // The timeline is a 0.5 s zoom to 1.6×, then 4 × 0.5 s of shaking, then 1 s with the
            // egg shown, then 1 s of the egg falling. Coins are therefore taken about 4.5 s after
            // the tap.
            machineSkeletonGraphic.rectTransform.DOScale(1.6f, 0.5f);
            yield return new WaitForSeconds(0.5f);
            for (int i = 0; i < shakeCount; ++i)
            {
                FXPlayer.Instance.Source = FXCategory.MachineShake;
                machineSkeletonGraphic.AnimationState.SetAnimation(0, "Play", false).TimeScale = 5f;
                machineRectTransform.DOShakeRotation(0.2f, 20f, 90, 90f);
                yield return new WaitForSeconds(0.5f);
            }
            FXPlayer.Instance.Source = FXCategory.MachinePop;
            machineSkeletonGraphic.AnimationState.TimeScale = 0f;

            // 뽑기 개체 결과를 보여준다
            CostumeCategory selectedCostume = GetCostume(gachaMachineType);

            // The egg object is chosen by the costume's EggType, and IncubationControl later opens
            // the egg of that same type.
            int eggType = CostumeDatabase.Select(selectedCostume).EggType;
            GameObject eggBall = GachaCanvasControl.Instance.GetEgg(eggType);
            eggBall.SetActive(true);
            RectTransform eggRectTransform = eggBall.GetComponent<RectTransform>();
            eggRectTransform.SetParent(transform);
            eggRectTransform.anchoredPosition = new Vector2(-118.5f, -155.5f);
            eggRectTransform.localScale = new Vector3(0.063f, 0.063f, 1f);
            yield return new WaitForSeconds(1f);

            eggRectTransform.DOLocalRotate(Vector3.forward * 180f, 1, RotateMode.Fast).SetEase(Ease.Linear);
            eggRectTransform.DOAnchorPosY(-500f, 1f).SetEase(Ease.InCubic);
            yield return new WaitForSeconds(1f);
            // Payment comes after the costume is chosen and the animation has ended, just before
            // CallCostume unlocks the costume and switches scene.
            Pay(gachaMachineType);
            IncubationControl.CallCostume(selectedCostume, GachaCanvasControl.PreviousScene);
            StopAllCoroutines();
        }
    }
}
