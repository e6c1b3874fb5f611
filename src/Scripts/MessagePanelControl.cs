/*
 * Shows one message body and one button row, both chosen through static properties. Awake hides
 * every panel. Start then enables the message at index MessageType and the button row at index
 * ButtonPanel, and plays the scale-in. Callers must set both statics before the panel starts.
 */
using UnityEngine;
using SoldeTro;

namespace RunawayDuffy
{
	public class MessagePanelControl : MonoBehaviour
	{
		public enum ButtonPanelType
		{
			None = -1,
			ThreeButton,
			FourButton,
			MountainButton,
			CliffButton,
			BirdForestButton,
			Max
		};

		[SerializeField]
		private GameObject[] buttonPanels;
		[SerializeField]
		private GameObject[] messagePanels;
		[SerializeField]
		private GameObject rewardAdTimeMessage;
		[SerializeField]
		private GameObject rewardAdButton;

		public enum MessageCategory
		{
			NONE = -1,
			Gacha,
			GachaHalloween,
			Present,
			RewardAds,
			Review,
			FaceBook,
			TVDuffy,
			MechanicDuffy,
			GoldDuffy,
			Mountain,
			Cliff,
			BirdForest,
			MAX
		};

		/// <summary>
		/// Shared across instances and kept between panels, so a stale value is reused unless the
		/// caller resets it.
		/// </summary>
		private static ButtonPanelType buttonPanelType = ButtonPanelType.None;
		private static MessageCategory messageType = MessageCategory.NONE;

		public static ButtonPanelType ButtonPanel
		{
			get { return buttonPanelType; }
			set { buttonPanelType = value; }
		}
		public static MessageCategory MessageType
		{
			get { return messageType; }
			set { messageType = value; }
		}

		private UIAnimScaleIn messagePanelUIAnimScaleIn;
		private UIAnimScaleOut messagePanelUIAnimScaleOut;

		private void Awake()
		{
			messagePanelUIAnimScaleIn = GetComponent<UIAnimScaleIn>();
			messagePanelUIAnimScaleOut = GetComponent<UIAnimScaleOut>();

			for (int i = 0; i < buttonPanels.Length; ++i)
				buttonPanels[i].SetActive(false);

			for (int i = 0; i < messagePanels.Length; ++i)
				messagePanels[i].SetActive(false);
		}

		private void Start()
		{
			// MessageType indexes the array directly, so NONE (-1) or a value past the array
			// throws.
			messagePanels[(int)messageType].SetActive(true);
			TurnOnOffButton(buttonPanelType);

			messagePanelUIAnimScaleIn.Play();
		}

		private void TurnOnOffButton(ButtonPanelType buttonPanelType)
		{
			// Loops to Max (5), so buttonPanels needs at least five entries in enum order.
			// ButtonPanelType.None turns every row off.
			for (int i = 0; i < (int) ButtonPanelType.Max; ++i)
			{
				if (i == (int) buttonPanelType)
					buttonPanels[i].SetActive(true);
				else
					buttonPanels[i].SetActive(false);
			}
		}
	}
}
