/*
 * Lets the player pick a language. OnSelectLanguage stores the given integer as the save data's
 * Language and then opens settings, both inside a coroutine started with the click sound, while
 * the back button returns without changing anything.
 */
using SoldeTro;
using UnityEngine;
using UnityEngine.UI;

namespace RunawayDuffy
{
	public class LanguageControl : SceneControl<LanguageControl>
	{
		public static void CallScene()
		{
			SceneManager.Scene = SceneCategory.Language;
		}

		public void OnClickButtonSetting()
		{
			this.StartCoroutine (FXPlayer.Instance.Play (FXCategory.UIButtonBack).DelayAction (delegate {
				SettingControl.CallScene ();
			}));
		}

		public void OnSelectLanguage(int language)
		{
			this.StartCoroutine (FXPlayer.Instance.Play (FXCategory.UIButtonClick).DelayAction (delegate {
				LocalFileSystem<FileSystem, GameData>.Instance.Language = language;
				SettingControl.CallScene ();
			}));
		}

		private void Start()
		{
			FindObjectOfType<AdmobBannerControl>().ShowBanner();
		}
	}
}
