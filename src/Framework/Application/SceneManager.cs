/*
 * Stores the current scene category and loads scenes by its integer value as a build index,
 * synchronously through the Scene setter or asynchronously.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.Video;

namespace SoldeTro
{
	/// <summary>
	/// 씬 관리자
	/// </summary>
	public static class SceneManager
	{
        private static SceneCategory sceneState = SceneCategory.NONE;
        /// <summary>
        /// 씬 카테고리
        /// </summary>
        public static SceneCategory Scene
		{
			get { return sceneState; }
			set {
                sceneState = value;
				UnityEngine.SceneManagement.SceneManager.LoadScene((int)sceneState);
			}
		}
        public static AsyncOperation LoadSceneAsync(SceneCategory scene)
        {
            // Recorded before the load completes.
            sceneState = scene;
            return UnityEngine.SceneManagement.SceneManager.LoadSceneAsync((int)scene);
        }
	}
}
