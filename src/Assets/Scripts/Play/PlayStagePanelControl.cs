/*
 * Runs the in-play HUD: stage number, countdown, a progress bar with a player marker, and a life
 * number with a two-layer gauge. Start loads the current stage data and initializes each part.
 * Each FixedUpdate then syncs life toward DuffyStageController.CurrentLife, moves the progress
 * marker, and counts the time down. When life changes, one gauge layer jumps to the new ratio, and
 * the MovingGauge coroutine steps Life by one every 0.01 s. Through the Life setter, the other
 * layer follows until both match. movingGauge records which direction, if any, is animating.
 */
using System.Collections;
using SoldeTro;
using UnityEngine;
using UnityEngine.UI;

namespace RunawayDuffy
{
    public class PlayStagePanelControl : Singleton<PlayStagePanelControl>
    {
        /// <summary>
        /// Seconds between one-point steps of the life animation.
        /// </summary>
        private const float GAUGESPEED = 0.01f;

        [SerializeField]
        private GameObject pausePanel;

        [SerializeField]
        private GameObject resurrectPanel;

        [SerializeField]
        private Text stageNumber;

        [SerializeField]
        private Text timeCount;

        [SerializeField]
        private Image stageProgress;

        [SerializeField]
        private RectTransform playerProgressRectTransform;

        [SerializeField]
        private Text lifeValue;

        private StageData stageData;

        private float elapsedTime;
        private float realGoalPosition;
        private float time;

        /// <summary>
        /// 0 means no animation, -1 means losing life, and 1 means gaining life. It selects which
        /// gauge layer the Life setter moves.
        /// </summary>
        private int movingGauge;

        private Image lifeProgress;
        private Image lifeResult;

        private int life;
        private int currentStage;

        public float MaxGoalDistance { get; set; }

        public int CurrentStage
        {
            get
            {
                return currentStage;
            }
            set
            {
                currentStage = value;
                stageNumber.text = "Stage " + currentStage;
            }
        }

        public float Time
        {
            get
            {
                return this.time;
            }
            set
            {
                this.time = value;
                // The display truncates the value, so 12.9 shows "12".
                this.timeCount.text = ((int)time).ToString();
            }
        }

        public int Life
        {
            get
            {
                return this.life;
            }
            set
            {
                this.life = value;
                this.lifeValue.text = value.ToString();

                float result = (float)value / (float)DuffyStageController.Instance.MaxLife;

                // While draining, the front layer (lifeProgress) follows Life down to the already
                // lowered result layer. While filling, the result layer follows Life up. When
                // idle, neither layer moves.
                if (movingGauge == -1)
                {
                    this.lifeProgress.fillAmount = result;
                }

                if (movingGauge == 1)
                {
                    this.lifeResult.fillAmount = result;
                }
            }
        }

        public float Progress
        {
            set
            {
                // Once Duffy dies, the marker stays where it was.
                if (DuffyStageController.Instance.State == DuffyStageController.DuffyState.Die)
                {
                    return;
                }

                if (DuffyStageController.Instance.IsPlaying())
                {
                    // value runs 0 to 250, and subtracting 125 centers it: 0 maps to -125 and 250
                    // maps to 125.
                    playerProgressRectTransform.anchoredPosition = new Vector2(value - 125.0f, playerProgressRectTransform.anchoredPosition.y);
                }
            }
        }

        private LifeProgressPanel lifeProgressPanel;

        public void PopUpResurrectPanel()
        {
            resurrectPanel.SetActive(true);
        }

        void Awake()
        {
            lifeProgressPanel = GetComponentInChildren<LifeProgressPanel>();
        }

        void Start()
        {
            resurrectPanel.SetActive(false);

            CurrentStage = FileSystem.FileData.CurrentStage;
            stageData = StageDatabase.GetStageData(CurrentStage);

            InitializeLife();
            InitializeProgress();
            InitializeTime();
        }

        private void FixedUpdate()
        {
            UpdateLife();
            UpdateProgress();
            UpdateTime();
        }

        private void InitializeLife()
        {
            // Starting life is the fourth HP entry. It is written to the field directly, bypassing
            // the Life setter, and the gauges are set through SetLife.
            life = stageData.HP[3];
            lifeValue.text = life.ToString();

            lifeProgressPanel.SetLife(life);

            lifeProgress = lifeProgressPanel.GetLifeProgress();
            lifeResult = lifeProgressPanel.GetLifeResult();

            movingGauge = 0;
        }

        private void InitializeProgress()
        {
            // The goal x and the starting gap to Duffy are fixed here. If the gap is not positive,
            // UpdateProgress does nothing.
            realGoalPosition = BlockPlayer.Instance.LastBlock.Top.x;
            MaxGoalDistance = BlockPlayer.Instance.LastBlock.Top.x - DuffyStageController.Transform.position.x;

            stageProgress.fillAmount = 0.0f;
        }

        private void InitializeTime()
        {
            // A negative limit hides the counter. Only a positive limit counts down, so a limit of
            // exactly 0 is shown but never decremented.
            if (stageData.TimeLimit < 0)
            {
                timeCount.gameObject.SetActive(false);
            }

            Time = stageData.TimeLimit;
        }

        private void UpdateLife()
        {
            // A new animation starts only when none is running. A change that happens
            // mid-animation is picked up by the running coroutine, which always compares against
            // the current CurrentLife. Example: life 10 to 7 with max 10 sets the result layer to
            // 0.7, then Life steps 9, 8, 7, lowering the front layer.
            if (Life != DuffyStageController.Instance.CurrentLife && movingGauge == 0)
            {
                float result = (float)DuffyStageController.Instance.CurrentLife / (float)DuffyStageController.Instance.MaxLife;

                if (Life > DuffyStageController.Instance.CurrentLife)
                {
                    lifeResult.fillAmount = result;

                    movingGauge = -1;
                }

                else
                {
                    lifeProgress.fillAmount = result;

                    movingGauge = 1;
                }

                // Started by name so the coroutine can stop itself with
                // StopCoroutine("MovingGauge").
                StartCoroutine("MovingGauge");
            }
        }

        private IEnumerator MovingGauge()
        {
            while (true)
            {
                // WaitForSeconds uses scaled time, so the animation pauses while Time.timeScale is
                // 0.
                yield return new WaitForSeconds(GAUGESPEED);
                if (DuffyStageController.Instance.CurrentLife - Life > 0)
                {
                    Life++;
                }

                else if (DuffyStageController.Instance.CurrentLife - Life < 0)
                {
                    Life--;

                    // Reaching zero during a drain marks Duffy's death as Exhausting.
                    if (Life <= 0)
                    {
                        Life = 0;
                        DuffyStageController.Instance.Death = DuffyStageController.DeathCategory.Exhausting;
                    }
                }

                else
                {
                    // When Life matches, both layers snap to the same ratio, the coroutine is
                    // stopped, and a new change can start another animation.
                    Life = DuffyStageController.Instance.CurrentLife;
                    lifeProgress.fillAmount = lifeResult.fillAmount = (float)Life / (float)DuffyStageController.Instance.MaxLife;
                    StopCoroutine("MovingGauge");
                    movingGauge = 0;
                }
            }
        }

        private void UpdateProgress()
        {
            if (MaxGoalDistance > 0.0f && DuffyStageController.Instance.IsPlaying())
            {
                // With the goal at 100 and a starting gap of 100, Duffy at x 40 gives 1 - 60/100 =
                // 0.4. The marker value is 100, which places it at -25, and the bar fills 0.4.
                float progress = 1.0f - (realGoalPosition - DuffyStageController.Transform.position.x) / MaxGoalDistance;
                Progress = 250.0f * progress;

                stageProgress.fillAmount = progress;
            }
        }

        private void UpdateTime()
        {
            if (stageData.TimeLimit > 0)
            {
                Time -= UnityEngine.Time.deltaTime;
            }
        }
    }
}
