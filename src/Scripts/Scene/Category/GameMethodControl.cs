/*
 * Enters its scene by setting SceneManager.Scene, goes back to settings through a coroutine after
 * the back sound, and shows the banner through the scene's AdmobBannerControl on Start.
 */
using SoldeTro;
using UnityEngine;
using UnityEngine.UI;

namespace RunawayDuffy
{
	public class GameMethodControl : SceneControl<GameMethodControl>
	{
		public static void CallScene()
		{
			SceneManager.Scene = SceneCategory.GameMethod;
		}

		public void OnClickButtonSetting()
		{
			this.StartCoroutine (FXPlayer.Instance.Play (FXCategory.UIButtonBack).DelayAction (delegate {
				SettingControl.CallScene ();
			}));
		}

		private void Start()
		{
			FindObjectOfType<AdmobBannerControl>().ShowBanner();
		}
	}
}
