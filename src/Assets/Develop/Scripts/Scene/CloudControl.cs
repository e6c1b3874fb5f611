/*
 * Drives the cloud save and load screen. Each button click registers PlayService callbacks for the
 * start and end of a commit or update, plays the button's scale-in animation, and only opens the
 * platform save or load dialog once that animation finishes. Each status method hides every
 * message, shows the one indexed by MessageType, and schedules TurnOffMessage, which later hides
 * them unless a newer message has replaced it. The progress image spins in FixedUpdate whenever it
 * is active. Start shows the banner and begins two endless loops that print the current save
 * bundle and game data into debug texts.
 */
using System.Collections;
using SoldeTro;

using UnityEngine;
using UnityEngine.UI;

namespace RunawayDuffy
{
	public class CloudControl : SceneControl<CloudControl>
	{
		/// <summary>
		/// The enum value's ordinal is used directly as an index into messages, so that array must
		/// hold at least six objects in exactly this order.
		/// </summary>
		private enum MessageType
		{
			NowSaving,
			NowLoading,
			SaveCompleted,
			LoadCompleted,
			SaveFailed,
			LoadFailed
		}

		[SerializeField] private UIAnimScaleIn cloudSaveButtonScaleIn;
		[SerializeField] private UIAnimScaleIn cloudLoadButtonScaleIn;

		[SerializeField] private GameObject[] messages;
		[SerializeField] private Transform progressImage;
		[SerializeField] private Text debugText;
		[SerializeField] private Text dataText;

		/// <summary>
		/// Rotation about the z axis in degrees per second, so 200 degrees each second.
		/// </summary>
		private Vector3 progressSpeed = new Vector3(0, 0, 200f);
		private int shownMessage = 0;		// 마지막으로 표시한 메시지 번호 (이전 메시지의 끄기가 새 메시지를 끄지 않도록)

		public static void CallScene()
		{
			SceneManager.Scene = SceneCategory.Cloud;
		}

		public void OnClickButtonSetting()
		{
			StartCoroutine
			(
				Utility.DelayAction(FXPlayer.Instance.Play(FXCategory.UIButtonBack), () => SettingControl.CallScene(SceneCategory.NONE))
			);
		}

		public void OnClickButtonCloudSave()
		{
			// Assigning with = replaces any earlier handler, so repeated clicks leave exactly one
			// save handler registered rather than stacking them.
			Singleton<PlayService>.Instance.OnStartToCommit = () =>
			{
				OpenSaving();
			};

			Singleton<PlayService>.Instance.OnCompleteToCommit = () =>
			{
				CompleteSaving();
			};

			FXPlayer.Instance.Source = FXCategory.UIButtonClick;

			// The cloud save dialog opens only after the button's scale-in animation completes,
			// not on the click itself.
			cloudSaveButtonScaleIn.OnComplete = () =>
			{
				Singleton<PlayService>.Instance.OpenCloudSave();
			};

			cloudSaveButtonScaleIn.Play();
		}

		public void OnClickButtonCloudLoad()
		{
			Singleton<PlayService>.Instance.OnStartToUpdate = () =>
			{
				OpenLoading();
			};

			Singleton<PlayService>.Instance.OnCompleteToUpdate = () =>
			{
				CompleteLoading();
			};

			FXPlayer.Instance.Source = FXCategory.UIButtonClick;

			cloudLoadButtonScaleIn.OnComplete = () =>
			{
				// The loading message and spinner appear before the dialog opens, whereas on the
				// save path the saving message waits for OnStartToCommit.
				OpenLoading();
				Singleton<PlayService>.Instance.OpenCloudLoad();
			};
			cloudLoadButtonScaleIn.Play();
		}

		private void CloseAllMessages()
		{
			this.progressImage.gameObject.SetActive(false);
			for (int i = 0; i < messages.Length; i++)
			{
				messages[i].SetActive(false);
			}
		}

		public void OpenSaving()
		{
			CloseAllMessages();

			// Only in-progress states show the spinner; the completed and failed states leave it
			// hidden because CloseAllMessages has just turned it off.
			progressImage.gameObject.SetActive(true);
			messages[(int)MessageType.NowSaving].SetActive(true);			
			// Even the in-progress message clears itself after 1.5 s unless a newer message
			// replaces it first.
			StartCoroutine(TurnOffMessage());
		}

		public void CompleteSaving()
		{
			CloseAllMessages();

			messages[(int)MessageType.SaveCompleted].SetActive(true);
			StartCoroutine(TurnOffMessage());
		}

		public void FailSaving()
		{
			CloseAllMessages();

			messages[(int)MessageType.SaveFailed].SetActive(true);
			StartCoroutine(TurnOffMessage());
		}

		public void OpenLoading()
		{
			CloseAllMessages();

			progressImage.gameObject.SetActive(true);
			messages[(int)MessageType.NowLoading].SetActive(true);
			StartCoroutine(TurnOffMessage());
		}

		public void CompleteLoading()
		{
			CloseAllMessages();

			messages[(int)MessageType.LoadCompleted].SetActive(true);	
			StartCoroutine(TurnOffMessage());
		}

		public void FailLoading()
		{
			CloseAllMessages();

			messages[(int)MessageType.LoadFailed].SetActive(true);
			StartCoroutine(TurnOffMessage());
		}

		private void FixedUpdate()
		{
			if (progressImage.gameObject.activeSelf)
			{
				// In FixedUpdate, Time.deltaTime gives the fixed step, so with a 0.02 s step the
				// image turns 4 degrees per call.
				progressImage.Rotate(progressSpeed * Time.deltaTime);
			}
		}

		private IEnumerator TurnOffMessage()
		{
			// Each call takes a new token. If OpenSaving sets shownMessage to 1 and CompleteSaving
			// sets it to 2 one second later, the first coroutine wakes at 1.5 s, sees 1 ≠ 2, and
			// leaves the completed message up. The second then closes everything at 2.5 s.
			int message = ++shownMessage;
			yield return new WaitForSeconds(1.5f);
			if (message == shownMessage)
				CloseAllMessages();
		}

		private void Start()
		{
			GameObject.FindObjectOfType<AdmobBannerControl>().ShowBanner();

			// Creating new data is reported to the player with the same save-completed message.
			Singleton<PlayService>.Instance.OnCompleteToCreateNewData = () =>
			{
				CompleteSaving();
			};

			// Both loops run for the life of this object, refreshing every 3 s and 4 s, so the
			// texts stay unchanged until the first wait ends.
			StartCoroutine("PrintSaveBundleData");
			StartCoroutine("PrintGameData");
		}

		private IEnumerator PrintSaveBundleData()
        {
			while (true)
            {
				yield return new WaitForSeconds(3f);

				if (GooglePlayService<GoogleSaveDataBundle, FileSystem>.Instance.CurrentDataBundle != null)
					debugText.text = GooglePlayService<GoogleSaveDataBundle, FileSystem>.Instance.CurrentDataBundle.Print();
				else
					debugText.text = "null";
            }
		                
        }

		private IEnumerator PrintGameData()
        {
			while(true)
            {
				yield return new WaitForSeconds(4f);

				dataText.text = LocalFileSystem<FileSystem, GameData>.Instance.Print();
            }
                    
        }

	}
}
