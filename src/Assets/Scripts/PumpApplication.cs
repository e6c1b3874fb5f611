using SoldeTro;
using UnityEngine;
using SceneManager = SoldeTro.SceneManager;

namespace RunawayDuffy
{
	public class PumpApplication : SoldeTro.PumpApplication
	{
		public static ScreenRatio Ratio
		{
			get { return SoldeTro.PumpApplication.Instance.Ratio; }
		}
		
		private void FixedUpdate()
		{
#if UNITY_ANDROID
			if (Application.platform == RuntimePlatform.Android && Input.GetKeyDown(KeyCode.Escape))
			{
				if (SceneManager.Scene == SceneCategory.Play)
				{
					DuffyStageController.Instance.FailStage(0f);
				}
				else if (SceneManager.Scene == SceneCategory.PlayMountain ||
						 SceneManager.Scene == SceneCategory.PlayCliff ||
						 SceneManager.Scene == SceneCategory.PlayBirdForest)
				{
					DuffyController.Instance.FailStage(0f);
				}
				else
					ExitControl.CallScene(SceneManager.Scene);
			}
#endif
		}
	}
}
