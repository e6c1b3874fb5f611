/*
 * Shows a loading scene, then loads the play scene chosen through CallPlayLoading. That call
 * stores the type in a static field before the scene switch, and Start reads the field to choose
 * the target scene.
 */
using System;
using UnityEngine;

namespace RunawayDuffy
{
    using SoldeTro;

    public class LoadingPlayControl : SceneControl<LoadingPlayControl>
    {
        public enum PlayType
        {
            Stage, TutorialStage, Mountain, Cliff, BirdForest, Lobby
        }

        /// <summary>
        /// Static so the value chosen before the switch to LoadingPlay is still there in Start.
        /// </summary>
        static PlayType playType;

        public static void CallPlayLoading(PlayType type)
        {
            playType = type;
            SceneManager.Scene = SceneCategory.LoadingPlay;
        }

        [SerializeField]
        GameObject[] loadingMessages;

        [SerializeField]
        Transform loadingSpriteTransform;

        Vector3 rotationAmount = new Vector3(0f, 0f, 300f);

        void Start()
        {
            GC.Collect();

            loadingMessages[UnityEngine.Random.Range(0, loadingMessages.Length)].SetActive(true);

            switch(playType)
            {
                case PlayType.Stage:
                    // Both stage cases set TutorialMode explicitly, because the static flag would
                    // otherwise keep its value from an earlier tutorial run.
                    PlayControl.TutorialMode = false;
                    SceneManager.LoadSceneAsync(SceneCategory.Play);
                    break;
                
                case PlayType.TutorialStage:
                    PlayControl.TutorialMode = true;
                    SceneManager.LoadSceneAsync(SceneCategory.Play);
                    break;
                
                // Challenge cases leave TutorialMode untouched.
                case PlayType.Mountain:
                    SceneManager.LoadSceneAsync(SceneCategory.PlayMountain);
                    break;
                
                case PlayType.Cliff:
                    SceneManager.LoadSceneAsync(SceneCategory.PlayCliff);
                    break;
                
                case PlayType.BirdForest:
                    SceneManager.LoadSceneAsync(SceneCategory.PlayBirdForest);
                    break;
                
                case PlayType.Lobby:
                    // Lobby goes through LobbyControl's own async call instead of
                    // SceneManager.LoadSceneAsync.
                    LobbyControl.CallSceneAsync();
                    break;
            }
        }

        void FixedUpdate()
        {
            // Turns the spinner 300 degrees per second on z, scaled by the fixed time step.
            loadingSpriteTransform.Rotate(rotationAmount * Time.deltaTime);
        }
    }
}
