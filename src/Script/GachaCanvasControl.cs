/*
 * Runs the gacha screen. A static call records the scene the player came from and switches
 * SceneManager to Gacha, and the back button plays a sound before it leaves for a place chosen by
 * that recorded scene. Awake caches the coin text before the base setup runs. Start hides the
 * return button once, while the saved TutorialGacha flag is still false, and then sets that flag.
 */
using UnityEngine;
using UnityEngine.UI;
using SoldeTro;

namespace RunawayDuffy
{
    public class GachaCanvasControl : SceneControl<GachaCanvasControl>
    {
        private const int SHAKECOUNT = 4;
        
        [SerializeField] GameObject[] eggBalls;

        Text coinText;
        [SerializeField] GameObject coinPanel;
        [SerializeField] GameObject returnButton;

        Vector3 defaultMachineScale;
        GameObject ball;
        bool machineLock = false;

        static SceneCategory previousScene = SceneCategory.NONE;

        /// <summary>
        /// GachaCanvasControl을 활성화시킵니다.
        /// </summary>
        public static void CallGachaMachine(SceneCategory prevScene)
        {
            // Gacha is never recorded as its own previous scene, so entering Gacha again keeps the
            // earlier scene to return to.
            if (prevScene != SceneCategory.Gacha)
            {
                PreviousScene = prevScene;
            }

            SceneManager.Scene = SceneCategory.Gacha;
        }

		public void OnClickButtonBack()
		{
			StartCoroutine(Utility.DelayAction(FXPlayer.Instance.Play(FXCategory.UIButtonBack), () =>
			{
				// Coming from Result reopens its message panel, and any other previous scene goes
				// to the costume screen.
				if (PreviousScene == SceneCategory.Result)
				{
					ResultControl.CallPanel(ResultControl.PanelCategory.Message);
				}
				else
				{
					LoadingCostumeControl.CallCostume(CostumeCategory.NONE, SceneCategory.Gacha);
				}
			}));
		}

        public void UpdateGachaSelector()
        {
            coinPanel.SetActive(false);
            returnButton.SetActive(false);
            GetComponentInChildren<GachaSelector>().TurnOffDisableMachine();
        }

        public GameObject GetEgg(int eggType)
        {
            // eggType is used directly as an array index, so it must lie between 0 and
            // eggBalls.Length - 1.
            return eggBalls[eggType];
        }

        protected override void Awake()
        {
            coinText = coinPanel.GetComponentInChildren<Text>();
            base.Awake();
        }

        void Start()
        {
            if(!LocalFileSystem<FileSystem, GameData>.FileData.TutorialGacha)
            {
                returnButton.SetActive(false);
                LocalFileSystem<FileSystem, GameData>.FileData.TutorialGacha = true;
            }
        }
        
    }
}
