/*
 * Keeps the lobby's game buttons in step with a scrolling selector: only the button at the current
 * item is enabled, both on enable and whenever a scroll starts, and ScrollTo turns a button index
 * into single-step scroll inputs.
 */
using SoldeTro;
using UnityEngine;

namespace RunawayDuffy
{
    public class GameSelector : Selector
    {
        [SerializeField] private GameObject[] gameButtons;

        private void OnEnable()
        {
            UpdateButton();

            // Assigned rather than added, so each enable replaces the handler instead of stacking
            // copies.
            OnStartScroll = () =>
            {
                SceneControl<LobbyControl>.Instance.ClosePlayService();
                FXPlayer.Instance.Source = FXCategory.UISelectorSlideStage;

                UpdateButton();
                RankerManager.Instance.UpdateChallengeType();
            };
        }

        private void UpdateButton()
        {
            for (int i = 0; i < gameButtons.Length; i++)
            {
                if (i == CurrentItem)
                    gameButtons[i].GetComponent<ISelectorButton>().SetEnable();
                else
                    gameButtons[i].GetComponent<ISelectorButton>().SetDisable();
            }
        }

        /// <summary>
        /// The difference gives the step count and its sign the direction: with CurrentItem 3,
        /// index 1 gives two AddInput(false) calls, index 5 gives two AddInput(true) calls, and
        /// index 3 does nothing.
        /// </summary>
        public void ScrollTo(int buttonIndex)
        {
            int count = CurrentItem - buttonIndex;

            if (count > 0)
            {
                for(int i = 0; i < count; i++)
                    AddInput(false);
            }

            else if(count < 0)
            {
                for(int i = 0; i < Mathf.Abs(count); i++)
                    AddInput(true);
            }
        }
    }
}
