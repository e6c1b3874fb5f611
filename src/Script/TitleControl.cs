/*
 * Runs the title scene. Start asks the BGM player for the main track. The start button plays the
 * click sound, waits its length, lowers the curtain when there is one and waits its RollSpeed,
 * then calls the lobby scene. The settings button hands the click sound's length and the settings
 * call to Utility.DelayAction.
 */
using System.Collections;
using UnityEngine;
using SoldeTro;

namespace RunawayDuffy
{
    /// <summary>
    /// 타이틀 씬.
    /// </summary>
    public class TitleControl : SceneControl<TitleControl>
    {
        #region Fields
        /// <summary>
        /// Set on the first start press and never cleared here, so every later press on this
        /// component returns at once.
        /// </summary>
        private bool starting;          // 게임 시작 버튼을 이미 눌렀는지
        #endregion

        #region Static Methods
        /// <summary>
        /// 타이틀 씬을 부릅니다.
        /// </summary>
        public static void CallScene()
        {
            SceneManager.Scene = SceneCategory.Title;
        }
        #endregion

        #region Button Events
        /// <summary>
        /// 게임 시작 버튼: 효과음 뒤 커튼을 내리고 로비로 갑니다.
        /// </summary>
        public void OnClickButtonGameStart()
        {
            if (starting)
            {
                return;
            }
            starting = true;
            StartCoroutine(GameStart());
        }

        /// <summary>
        /// 설정 버튼.
        /// </summary>
        public void OnClickButtonSetting()
        {
            StartCoroutine(Utility.DelayAction(FXPlayer.Instance.Play(FXCategory.UIButtonClick), () =>
            {
                SettingControl.CallScene(SceneCategory.Title);
            }));
        }
        #endregion

        #region Methods
        private IEnumerator GameStart()
        {
            // FXPlayer.Play returns the clip length even when the sound volume is 0, and 0.1
            // seconds when no clip is found, so this wait always happens.
            yield return new WaitForSeconds(FXPlayer.Instance.Play(FXCategory.UIButtonClick));

            // 커튼 내림
            CurtainControl curtain = Singleton<CurtainControl>.Instance;
            if (curtain != null)
            {
                curtain.Close();
                yield return new WaitForSeconds(curtain.RollSpeed);
            }
            LobbyControl.CallScene();
        }
        #endregion

        #region Unity
        private void Start()
        {
            BGMPlayer.Instance.Play(BGMCategory.BGM_MAIN);
        }
        #endregion
    }
}
