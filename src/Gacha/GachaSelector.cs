/*
 * Keeps the gacha machines in the scrolling selector in step with the centred item. The current
 * machine's idle animation runs and the others are stopped, both on enable and whenever a scroll
 * starts. ScrollTo queues one step for each index between the current machine and the target.
 */
using UnityEngine;
using SoldeTro;

namespace RunawayDuffy
{
    public class GachaSelector : Selector
    {
        [SerializeField]
        private GameObject[] machineButtons;

        private void OnEnable()
        {
            UpdateButton();
            OnStartScroll = () =>
            {
                FXPlayer.Instance.Source = FXCategory.UISelectorSlideStage;
                UpdateButton();
            };
        }

        private void UpdateButton()
        {
            for (int i = 0; i < machineButtons.Length; ++i)
            {
                if (i == CurrentItem)
                {
                    machineButtons[i].GetComponent<ISelectorButton>().SetEnable();
                }
                else
                {
                    machineButtons[i].GetComponent<ISelectorButton>().SetDisable();
                }
            }
        }

        public void ScrollTo(int buttonIndex)
        {
            // A positive difference means the target is at a lower index. Going from 2 to 0 gives
            // 2, so AddInput(false) is queued twice; going from 0 to 2 gives -2 and two calls to
            // AddInput(true).
            int differentIndex = CurrentItem - buttonIndex;
            if (differentIndex > 0)
            {
                for (int i = 0; i < differentIndex; ++i)
                {
                    AddInput(false);
                }
            }
            else if (differentIndex < 0)
            {
                for (int i = 0; i < Mathf.Abs(differentIndex); ++i)
                {
                    AddInput(true);
                }
            }
        }

        public void TurnOffDisableMachine()
        {
            for (int i = 0; i < machineButtons.Length; ++i)
            {
                if (i != CurrentItem)
                {
                    machineButtons[i].SetActive(false);
                }
            }
        }
    }
}
