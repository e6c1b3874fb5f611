using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using SoldeTro;

namespace RunawayDuffy
{
    /// <summary>
    /// Shows life and progress. The displayed life steps one point at a time toward
    /// DuffyController.CurrentLife instead of jumping there.
    /// </summary>
    public class PlayChallengePanelControl : Singleton<PlayChallengePanelControl>
    {
        #region Enum, Struct

        #endregion

        #region Get, Set

        /// <summary>
        /// Read current life and progress value and show it on the screen
        /// </summary>
        public int Life
        {
            get
            {
                return life;
            }
            set
            {
                life = value;
                lifeValue.text = value.ToString();
                var ratio = (float)value / (float)DuffyController.Instance.MaxLife;
                // When life is falling (-1), lifeResult already shows the target and lifeProgress
                // follows the displayed value. When rising (1), the roles swap. At 0, neither bar
                // is touched here.
                if (movingGauge == -1)
                {
                    lifeProgress.fillAmount = ratio;
                }
                if (movingGauge == 1)
                {
                    lifeResult.fillAmount = ratio;
                }
            }

        }
        public int Progress
        {
            set
            {
                progressValue.text = value.ToString();
            }
        }
        #endregion

        #region Variable

        #endregion

        #region Constant
        /// <summary>
        /// The speed of life decreasing
        /// </summary>
        const float GAUGESPEED = 0.01f;
        #endregion

        #region Object,Component
        /// <summary>
        /// The panel needs to popup when the game paused
        /// </summary>
        [SerializeField]
        GameObject pausePanel;

        /// <summary>
        /// The panel appears when duffy died and user is allowed to show the video ad and get another chance.
        /// </summary>
        [SerializeField]
        GameObject resurrectPanel;
        #endregion

        #region UI
        /// <summary>
        /// The texts that show value of string
        /// </summary>
        [SerializeField]
        Text lifeValue, progressValue;

        /// <summary>
        /// The panel contains life progress gauge
        /// </summary>
        [SerializeField]
        LifeProgressPanel lifeProgressPanel;
        #endregion

        #region Method
        /// <summary>
        /// pop up resurrect panel
        /// </summary>
        public void PopUpResurrectPanel()
        {
            resurrectPanel.SetActive(true);
        }
        /// <summary>
        /// initialize life and gauge properties when game creates
        /// </summary>
        void InitializeLife()
        {
            // Life starts from MaxLife, so the bars begin full and UpdateLife stays idle until
            // CurrentLife changes.
            life = DuffyController.Instance.MaxLife;
            lifeValue.text = life.ToString();
            lifeProgressPanel.SetLife(life);
            lifeProgress = lifeProgressPanel.GetLifeProgress();
            lifeResult = lifeProgressPanel.GetLifeResult();
            movingGauge = 0;
        }

        /// <summary>
        /// Course to change life bar wheter increasing or decreasing 
        /// </summary>
        IEnumerator MovingGauge()
        {
            // Life moves one point per wait, and each wait lasts at least one frame, so a 30-point
            // change takes at least 30 frames.
            while (true)
            {
                // wait for delivered time
                yield return new WaitForSeconds(GAUGESPEED);
                if (DuffyController.Instance.CurrentLife - Life > 0)
                {
                    ++Life;
                }
                else if (DuffyController.Instance.CurrentLife - Life < 0)
                {
                    --Life;
                    // CurrentLife may go below zero. The display stops at 0, and death is
                    // triggered by the displayed value reaching zero.
                    if (Life <= 0)
                    {
                        Life = 0;
                        // start exhausting when life is zero
                        DuffyController.Instance.Death = DuffyController.DeathCategory.Exhausting;
                    }
                }
                else
                {
                    Life = DuffyController.Instance.CurrentLife;
                    lifeProgress.fillAmount = lifeResult.fillAmount = (float)Life / DuffyController.Instance.MaxLife;
                    // The string must match the name passed to StartCoroutine. Resetting
                    // movingGauge lets UpdateLife start the next animation.
                    StopCoroutine("MovingGauge");
                    movingGauge = 0;
                }
            }
        }
        /// <summary>
        /// Update life panel when duffy take damage or gets life
        /// </summary>
        void UpdateLife()
        {
            // if character takes damage and figure is diffrent from panel
            if (Life != DuffyController.Instance.CurrentLife && movingGauge == 0)
            {
                // An animation begins only when none is running. A later change to CurrentLife is
                // followed by the running loop, but the target bar keeps this ratio until the loop
                // ends and resets both bars.
                var progress = (float)DuffyController.Instance.CurrentLife / DuffyController.Instance.MaxLife;
                // if panel is higher than duffy's current life
                if (Life > DuffyController.Instance.CurrentLife)
                {
                    // set result gauge
                    lifeResult.fillAmount = progress;
                    // decrease progress
                    movingGauge = -1;
                }
                else
                {
                    // set progress gauge
                    lifeProgress.fillAmount = progress;
                    // increase progress
                    movingGauge = 1;
                }
                // start changing the life process
                StartCoroutine("MovingGauge");
            }
        }
        #endregion

        #region Contents variable
        int movingGauge;
        Image lifeProgress;
        Image lifeResult;
        int life;
        #endregion

        #region UNITYMETHOD
        private void Start()
        {
            resurrectPanel.SetActive(false);
            InitializeLife();
        }
        private void FixedUpdate()
        {
            UpdateLife();
        }
        #endregion
    }
}
