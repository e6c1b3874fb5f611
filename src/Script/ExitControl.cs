using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;
using SoldeTro;

namespace RunawayDuffy
{
    public class ExitControl : SceneControl<ExitControl>
    {
        /// <summary>
        /// Exit 씬을 부릅니다.
        /// </summary>
        public static void CallScene(SceneCategory prevScene)
        {
            // NONE leaves the stored previous scene as it was.
            if (prevScene != SceneCategory.NONE)
            {
                PreviousScene = prevScene;
            }
            SceneManager.Scene = SceneCategory.Exit;
        }

        /// <summary>
        /// 버튼에서 확인을 눌렀을 때 호출됩니다.
        /// </summary>
        public void OnExitGame()
        {
            // Application.Quit is ignored in the Unity editor.
            Application.Quit();
        }

        /// <summary>
        /// 버튼에서 취소를 눌렀을 때 호출됩니다.
        /// </summary>
        public void OnReturnGame()
        {
            // 원래 있던 씬으로 되돌아가지 않고 일단 타이틀로 돌아가는 것으로 합의함
            TitleControl.CallScene();
        }
    }
}
