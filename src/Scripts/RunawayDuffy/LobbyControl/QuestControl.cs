/*
 * Manages a set of three quest stages that refreshes every two hours once the first clear is
 * saved. On enable it resets the quests if two hours have passed since the saved QuestTimer. It
 * then shows the ready text when FindQuestStage reports an open quest, or else runs a
 * once-per-second countdown. When the countdown passes zero, QuestTimerUpdate resets the quests
 * itself, switches the display to ready, and asks the StageSelector to update its quest state.
 * ResetQuest writes the new stages and the new timer start into the saved game data.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using SoldeTro;
using Spine.Unity;

namespace RunawayDuffy
{
    public class QuestControl : MonoBehaviour
    {
        private const int MAXQUEST = 3;
        /// <summary>
        /// Two hours; IsTimeOver and the countdown both measure the time since the saved QuestTimer
        /// against it.
        /// </summary>
        private static TimeSpan interval = new TimeSpan(2, 0, 0);

        public static TimeSpan Interval
        {
            get { return interval; }
        }

        [SerializeField] private Text questResetTime;
        [SerializeField] private Text questReadyText;
        [SerializeField] private SkeletonGraphic dogbee;
        [SerializeField] private Material[] onOffMaterials;

        private List<int> randomNumberList = new List<int>();

        /// <summary>
        /// True once the time since QuestTimer reaches the interval, including exactly two hours.
        /// </summary>
        public static bool IsTimeOver()
        {
            if (LocalFileSystem<FileSystem, GameData>.FileData.GetTimeSpanQuestTimer() >= interval)
                return true;

            return false;
        }

        private void OnEnable()
        {
            // Before the first clear, the object deactivates itself and nothing else runs.
            if (LocalFileSystem<FileSystem, GameData>.FileData.FirstClear)
            {
                gameObject.SetActive(true);
                if (IsTimeOver())
                {
                    ResetQuest();
                }

                if(FindQuestStage())
                {
                    questReadyText.gameObject.SetActive(true);
                    questResetTime.gameObject.SetActive(false);
                }

                else
                {
                    questReadyText.gameObject.SetActive(false);
                    StartCoroutine("QuestTimerUpdate");
                }
            }

            else
                gameObject.SetActive(false);
        }

        /// <summary>
        /// Returns true as soon as any stage from 1 to ForestStageLoader.LENGTH reads as not
        /// unlocked in Quests; stage numbers start at 1.
        /// </summary>
        private bool FindQuestStage()
        {
            for (int i = 1; i <= ForestStageLoader.LENGTH; i++)
            {
                if (!LocalFileSystem<FileSystem, GameData>.FileData.Quests.GetUnlock(i))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Draws MAXQUEST distinct stages by retrying on duplicates; integer Random.Range excludes
        /// its upper bound, hence LENGTH + 1 so the last stage can be drawn. The loop ends only
        /// once three different stages are found, so LENGTH must be at least 3.
        /// </summary>
        public void ResetQuest()
        {
            randomNumberList.Clear();
            while (true)
            {
                int stage = UnityEngine.Random.Range(1, ForestStageLoader.LENGTH + 1);
                if (!randomNumberList.Contains(stage))
                {
                    randomNumberList.Add(stage);
                }
                if (randomNumberList.Count == MAXQUEST)
                {
                    break;
                }
            }

            // Old quests are cleared before the new ones are written, and the timer restarts from
            // the current local time.
            LocalFileSystem<FileSystem, GameData>.FileData.Quests.Clear();
            for (int i = 0; i < randomNumberList.Count; i++)
            {
                LocalFileSystem<FileSystem, GameData>.FileData.Quests.SetUnlock(false, randomNumberList[i]);
            }

            LocalFileSystem<FileSystem, GameData>.FileData.QuestTimer = DateTime.Now;
        }

        private IEnumerator QuestTimerUpdate()
        {
            while (true)
            {
                // Remaining time: 1:15:30 elapsed leaves 0:44:30, shown as 00:44:30. At exactly
                // two hours every component is zero and 00:00:00 shows; a second later the
                // difference is negative and the reset branch runs.
                TimeSpan questInterval = Interval - LocalFileSystem<FileSystem, GameData>.FileData.GetTimeSpanQuestTimer();
                if (questInterval.Hours < 0 || questInterval.Minutes < 0 || questInterval.Seconds < 0)
                {
                    ResetQuest();

                    questReadyText.gameObject.SetActive(true);
                    questResetTime.gameObject.SetActive(false);
                    // The dogbee animation runs at half speed with the first material while quests
                    // are ready, and is frozen with the second during the countdown;
                    // onOffMaterials needs both entries.
                    dogbee.timeScale = 0.5f;
                    dogbee.material = onOffMaterials[0];
                    FindObjectOfType<StageSelector>().UpdateQuestState();
                    // Ends the countdown; OnEnable starts it again only when no open quest is
                    // found.
                    StopCoroutine("QuestTimerUpdate");
                }

                else
                {
                    questReadyText.gameObject.SetActive(false);
                    questResetTime.gameObject.SetActive(true);

                    questResetTime.text = string.Format("{0:D2}:{1:D2}:{2:D2}", questInterval.Hours, questInterval.Minutes, questInterval.Seconds);
                    dogbee.timeScale = 0;
                    dogbee.material = onOffMaterials[1];
                }

                yield return new WaitForSeconds(1);
            }
        }
    }
}
