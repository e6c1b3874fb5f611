/*
 * Does for the story canvas what ModeChallengeControl does for the challenge canvas.
 * OnClickButtonModeStory here blocks input on the story canvas and plays its scale animation. On
 * completion it hides the canvas and asks LobbyControl to show the challenge canvas.
 */
using SoldeTro;
using UnityEngine;
using UnityEngine.UI;

namespace RunawayDuffy
{
    public class ModeStoryControl : MonoBehaviour
    {
        private GameObject parentCanvas;
        private UIAnimScaleIn uiAnimScaleIn;
        private GraphicRaycaster graphicRaycaster;

        private void Awake()
        {
            parentCanvas = GetComponentInParent<Canvas>().gameObject;
            graphicRaycaster = parentCanvas.GetComponent<GraphicRaycaster>();
            uiAnimScaleIn = GetComponentInChildren<UIAnimScaleIn>();
        }

        public void OnClickButtonModeStory()
        {
            graphicRaycaster.enabled = false;

            FXPlayer.Instance.Source = FXCategory.UIModeChange;
            SceneControl<LobbyControl>.Instance.ClosePlayService();
            uiAnimScaleIn.OnComplete = () =>
            {
                // The mode-button finger guide is turned off only on this path, and only after the
                // animation finishes.
                FingerGuideControl.TurnOff(FingerGuideControl.ConditionType.LobbyModeButton);
                graphicRaycaster.enabled = true;
                parentCanvas.SetActive(false);
                SceneControl<LobbyControl>.Instance.SetActiveChallenge();
            };

            uiAnimScaleIn.Play();
        }
    }
}
