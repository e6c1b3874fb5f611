/*
 * A scrolling selector for replaying unlocked stories. Each time it is enabled, it selects the
 * last story played, shows one button per unlocked story, and wires each button so that tapping
 * the centred story replays it while tapping any other story scrolls to it.
 */
using UnityEngine;
using UnityEngine.UI;
using SoldeTro;

namespace RunawayDuffy
{
    public class StorySelector : Selector
    {
        [SerializeField]
        private Button emptyButton;

        [SerializeField]
        private Button[] storyButtons;

        protected override void Awake()
        {
            base.Awake();
        }

        #region LifeCycle
        private void OnEnable()
        {
            SelectedItem = PlayerPrefs.GetInt("APP_DATA_CURRENTSTORY", 0);

            for (int i = 0; i < storyButtons.Length; ++i)
            {
                storyButtons[i].gameObject.SetActive(FileSystem.FileData.Storys.GetUnlock(i));

                if (storyButtons[i].gameObject.activeSelf)
                {
                    // Copies the loop index so each listener keeps its own story number instead of
                    // the loop's final value.
                    int storyNumber = i;
                    storyButtons[i].onClick.AddListener(() =>
                    {
                        if (CurrentItem == storyNumber)
                            StoryControl.CallStory(StoryControl.StoryCallType.ReplayCall, storyNumber);
                        else
                            ScrollTo(storyNumber);
                    });
                }
            }

            // The empty button is shown while the last story is still locked.
            if (!FileSystem.FileData.Storys.GetUnlock(storyButtons.Length - 1))
                emptyButton.gameObject.SetActive(true);

            OnStartScroll = () => FXPlayer.Instance.Source = FXCategory.UISelectorSlideStory;
        }
        #endregion

        private void ScrollTo(int story)
        {
            // Queues one input per step of difference: going from story 3 to story 1 queues two
            // inputs of false, and going from 1 to 4 queues three inputs of true.
            int scrollAmount = CurrentItem - story;

            if (scrollAmount > 0)
                for (int i = 0; i < scrollAmount; ++i) AddInput(false);
            else if (scrollAmount < 0)
                for (int i = 0; i < Mathf.Abs(scrollAmount); ++i) AddInput(true);
        }
    }
}
