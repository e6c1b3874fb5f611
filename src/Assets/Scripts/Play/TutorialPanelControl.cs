/*
 * Shows one-time tutorial messages that pause play. Game code calls ShowMessage with a category. A
 * message appears only if its stage is still locked, the current stage matches, and, for most
 * categories, Duffy's Progress or height matches. TurnOnMessage shows each category at most once,
 * shows the panel and resume button, and sets Time.timeScale to 0. OnResumePlay hides the latest
 * message and sets the time scale back to 1. Outside tutorial mode, Start deactivates the panel.
 */
using SoldeTro;
using UnityEngine;

namespace RunawayDuffy
{
    public class TutorialPanelControl : Singleton<TutorialPanelControl>
    {
        public enum MessageCategory
        {
            TapToScreen,
            StopBlock,
            CannotFly,
            Recovery,
            PredatorHawk,
            Predator,

            MAX
        }

        /// <summary>
        /// One flag per category below MAX. It is allocated only in Start in tutorial mode, so
        /// TurnOnMessage depends on that having run.
        /// </summary>
        private bool[] doneMessages;

        [SerializeField]
        private GameObject[] messages;

        [SerializeField]
        private GameObject backGroundPanel;

        [SerializeField]
        private GameObject resumeButton;

        private MessageCategory messageType;

        /// <summary>
        /// Conditions: TapToScreen needs stage 1; StopBlock needs stage 2 at Progress 2; CannotFly
        /// needs stage 1 at Progress 3; Recovery needs stage 1 at Progress 9; PredatorHawk needs
        /// stage 2 with Duffy at y ≤ -2; Predator needs stage 3 at Progress 3. Each also needs that
        /// stage to still be locked. If any condition fails, nothing is shown.
        /// </summary>
        public void ShowMessage(MessageCategory message)
        {
            switch (message)
            {
                case MessageCategory.TapToScreen:
                    if (!FileSystem.FileData.Quests.GetUnlock(1))
                    {
                        if (FileSystem.FileData.CurrentStage == 1)
                        {
                            TurnOnMessage(message);
                        }

                        else
                        {
                            return;
                        }
                    }
                    break;

                case MessageCategory.StopBlock:
                    if (!FileSystem.FileData.Quests.GetUnlock(2))
                    {
                        if (FileSystem.FileData.CurrentStage == 2 && DuffyStageController.Instance.Progress == 2)
                        {
                            TurnOnMessage(message);
                        }

                        else
                        {
                            return;
                        }
                    }
                    break;

                case MessageCategory.CannotFly:
                    if (!FileSystem.FileData.Quests.GetUnlock(1))
                    {
                        if (FileSystem.FileData.CurrentStage == 1 && DuffyStageController.Instance.Progress == 3)
                        {
                            TurnOnMessage(message);
                        }

                        else
                        {
                            return;
                        }
                    }
                    break;

                case MessageCategory.Recovery:
                    if (!FileSystem.FileData.Quests.GetUnlock(1))
                    {
                        if (FileSystem.FileData.CurrentStage == 1 && DuffyStageController.Instance.Progress == 9)
                        {
                            TurnOnMessage(message);
                        }

                        else
                        {
                            return;
                        }
                    }
                    break;

                case MessageCategory.PredatorHawk:
                    if (!FileSystem.FileData.Quests.GetUnlock(2))
                    {
                        if (FileSystem.FileData.CurrentStage == 2 && DuffyStageController.Transform.position.y <= -2.0f)
                        {
                            TurnOnMessage(message);
                        }

                        else
                        {
                            return;
                        }
                    }
                    break;

                case MessageCategory.Predator:
                    if (!FileSystem.FileData.Quests.GetUnlock(3))
                    {
                        if (FileSystem.FileData.CurrentStage == 3 && DuffyStageController.Instance.Progress == 3)
                        {
                            TurnOnMessage(message);
                        }

                        else
                        {
                            return;
                        }
                    }
                    break;
            }
        }

        public void OnResumePlay()
        {
            // messageType holds only the most recently shown message, so this closes that one.
            TurnOffMessage(messageType);
        }

        private void Start()
        {
            if (PlayControl.TutorialMode)
            {
                doneMessages = new bool[(int)MessageCategory.MAX];
            }

            else
            {
                gameObject.SetActive(false);
            }
        }

        private void TurnOnMessage(MessageCategory messageId)
        {
            // A category already shown is ignored, even if its condition holds again.
            if (!doneMessages[(int)messageId])
            {
                doneMessages[(int)messageId] = true;
                messages[(int)messageId].SetActive(true);
                messageType = messageId;
                backGroundPanel.SetActive(true);
                resumeButton.SetActive(true);
                // Zero time scale halts FixedUpdate, tweens and scaled-time waits until the resume
                // button is pressed.
                Time.timeScale = 0.0f;
            }
        }

        private void TurnOffMessage(MessageCategory messageId)
        {
            backGroundPanel.SetActive(false);
            messages[(int)messageId].SetActive(false);
            resumeButton.SetActive(false);
            // Always restores a scale of 1, whatever the scale was before the message.
            Time.timeScale = 1.0f;
        }
    }
}
