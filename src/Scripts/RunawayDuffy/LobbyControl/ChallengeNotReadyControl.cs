/*
 * Lobby placeholder button in selector slot 3 with no challenge behind it. The first click scrolls
 * the GameSelector to this slot, and a click while centred only plays the locked sound. SetEnable
 * and SetDisable run or freeze the skeleton and switch the coming-soon image between full and half
 * opacity.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RunawayDuffy
{
    using SoldeTro;
    using Spine.Unity;

    public class ChallengeNotReadyControl : MonoBehaviour, ISelectorButton
    {
        Button gameStartButton;

        [SerializeField]
        Image comingSoon;

        [SerializeField]
        SkeletonGraphic buttonSkeletonGraphic;

        void Awake()
        {
            gameStartButton = GetComponent<Button>();
            gameStartButton.onClick.AddListener(() =>
            {
                // No scene is ever loaded from this button; slot 3 only gives sound feedback.
                if(GetComponentInParent<GameSelector>().CurrentItem == 3)
                {
                    FXPlayer.Instance.Play(FXCategory.UIButtonUnLock);
                }
                else
                {
                    GetComponentInParent<GameSelector>().ScrollTo(3);
                }
            });
        }

        public void SetEnable()
        {
            buttonSkeletonGraphic.timeScale = 1f;
            comingSoon.color = Color.white;
        }

        public void SetDisable()
        {
            buttonSkeletonGraphic.timeScale = 0f;
            comingSoon.color = new Color(1f, 1f, 1f, 0.5f);
        }
    }
}
