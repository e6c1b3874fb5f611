/*
 * In tutorial mode, shows the tutorial block for the current stage if that stage is still locked;
 * outside tutorial mode, hides this object.
 */
using UnityEngine;

namespace RunawayDuffy
{
    public class TutorialBlockControl : MonoBehaviour
    {
        [SerializeField]
        private GameObject[] tutorialBlocks;

        void Start()
        {
            if (PlayControl.TutorialMode)
            {
                // Stage i maps to tutorialBlocks[i - 1], so stage 2 uses index 1. The array needs
                // at least MaxTutorialStage entries, and stages outside 1..MaxTutorialStage
                // activate nothing.
                for (int i = 1; i <= PlayControl.MaxTutorialStage; i++)
                {
                    if (FileSystem.FileData.CurrentStage == i)
                    {
                        if (!FileSystem.FileData.Quests.GetUnlock(i))
                        {
                            tutorialBlocks[i - 1].SetActive(true);
                        }
                    }
                }
            }

            else
            {
                gameObject.SetActive(false);
            }
        }
    }
}
