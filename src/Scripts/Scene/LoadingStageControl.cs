/*
 * Shows the stage number before a stage, then decides whether a story plays first. CallStage and
 * CallNextStage set static fields and switch to this scene. Awake lays out one or two number texts
 * by loading type and looks up the stage data. Start runs a coroutine that animates the numbers,
 * waits, then checks the stage's story entry. A story not yet unlocked goes to the story scene;
 * otherwise play loading starts.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RunawayDuffy
{
    using SoldeTro;
    using DG.Tweening;

    public class LoadingStageControl : SceneControl<LoadingStageControl>
    {
        public enum LoadingCategory
        {
            NONE = -1,
            Stage, NextStage
        }

        /// <summary>
        /// Static fields carry the request across the scene load; NONE and -1 mean no request yet.
        /// </summary>
        static LoadingCategory loadingType = LoadingCategory.NONE;

        static int previousStage = -1;
        static int currentStage = -1;

        public static int PreviousStage
        {
            get { return previousStage; }
            set { previousStage = value; }
        }

        public static void CallNextStage(int stage)
        {
            loadingType = LoadingCategory.NextStage;
            // For example, CallNextStage(5) shows 4 as the outgoing number and 5 as the incoming
            // one.
            previousStage = stage - 1;
            currentStage = stage;

            SceneManager.Scene = SceneCategory.LoadingStage;
        }

        public static void CallStage(int stage)
        {
            loadingType = LoadingCategory.Stage;
            // -1 makes GoStageAnimation skip the previous-number tween.
            previousStage = -1;
            currentStage = stage;

            SceneManager.Scene = SceneCategory.LoadingStage;
        }

        [SerializeField]
        Text previousStageNumberText;

        [SerializeField]
        Text stageNumberText;

        StageData stageData;

        protected override void Awake()
        {
            base.Awake();

            switch(loadingType)
            {
                case LoadingCategory.Stage:
                    stageNumberText.gameObject.SetActive(true);
                    stageNumberText.text = currentStage.ToString();

                    stageData = StageDatabase.GetStageData(currentStage);
                    break;

                case LoadingCategory.NextStage:
                    previousStageNumberText.gameObject.SetActive(true);
                    stageNumberText.gameObject.SetActive(true);

                    previousStageNumberText.text = previousStage.ToString();

                    // The new number starts 410 units to the right at zero scale and is tweened to
                    // the centre at scale 1.5 by GoStageAnimation.
                    stageNumberText.rectTransform.anchoredPosition = new Vector2(410f, stageNumberText.rectTransform.anchoredPosition.y);
                    stageNumberText.rectTransform.localScale = Vector3.zero;
                    stageNumberText.text = currentStage.ToString();

                    stageData = StageDatabase.GetStageData(currentStage);
                    break;
            }
        }

        void Start()
        {
            System.GC.Collect();

            StartCoroutine("GoStageAnimation");
        }

        System.Collections.IEnumerator GoStageAnimation()
        {
            stageNumberText.rectTransform.DOScale(1.5f, 0.5f).SetEase(Ease.OutQuad);
            stageNumberText.rectTransform.DOAnchorPos(Vector2.zero, 0.5f);

            // Tests previousStage rather than the loading type, so any value set through
            // PreviousStage also triggers this tween.
            if(previousStage >= 0)
            {
                previousStageNumberText.rectTransform.DOScale(0f, 0.5f).SetEase(Ease.OutQuad);
                previousStageNumberText.rectTransform.DOAnchorPos(new Vector2(-175f, -125f), 0.5f);
            }

            // Both tweens take 0.5 s, so the finished layout stays on screen for about one more
            // second.
            yield return new WaitForSeconds(1.5f);

            // A value of 1 or more in Story[2] names a story tied to this stage; it plays before
            // the stage only while still locked in the save data.
            if(stageData.Story[2] >= 1)
            {
                if(!LocalFileSystem<FileSystem, GameData>.FileData.Storys.GetUnlock(stageData.Story[2]))
                {
                    StoryControl.CallStory(StoryControl.StoryCallType.PrePlayCall, stageData.Story[2]);
                }
                else
                {
                    LoadingPlayControl.CallPlayLoading(LoadingPlayControl.PlayType.Stage);
                }
            }
            else
            {
                LoadingPlayControl.CallPlayLoading(LoadingPlayControl.PlayType.Stage);
            }
        }
    }
}
