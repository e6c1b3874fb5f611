/*
 * Shows the tutorial fail panel. Start tints the coin and reward amounts by the bonus flags,
 * forces Rank and Reward to zero, and plays the scale-in. When the scale-in completes,
 * AnimateFailPanel shows the amounts and, after 0.5 s, tweens the coin counter from its shown
 * value to the saved total.
 */
using System.Collections;
using DG.Tweening;
using SoldeTro;
using UnityEngine;
using UnityEngine.UI;

namespace RunawayDuffy
{
	public class TutorialFailPanelControl : MonoBehaviour
	{
		public int PlayScore { get; set; }
		public int Reward { get; set; }
		public int Rank { get; set; } // Not used

		private const float COINCOUNTDURATION = 0.5f;

		[SerializeField] private Text playCoinText;
		[SerializeField] private Text rewardText;
		[SerializeField] private GameObject doublePlayCoin;
		[SerializeField] private GameObject doubleRewardCoin;
		[SerializeField] private Text numberOfCoins;

		// UIAnimation
		private UIAnimScaleIn failPanelUIAnimScaleIn;
		private UIAnimScaleOut failPanelUIAnimScaleOut;

		private void Awake()
		{
			failPanelUIAnimScaleIn = GetComponent<UIAnimScaleIn>();
			failPanelUIAnimScaleOut = GetComponent<UIAnimScaleOut>();
		}

		private void Start()
		{
			if (LocalFileSystem<FileSystem, GameData>.FileData.BonusCoin)
			{
				doublePlayCoin.SetActive(true);
				playCoinText.color = new Color(244f / 255f, 86f / 255f, 72f / 255f);
			}
			else
			{
				doublePlayCoin.SetActive(false);
				playCoinText.color = new Color(40f / 255f, 59f / 255f, 72f / 255f);
			}

			if (LocalFileSystem<FileSystem, GameData>.FileData.BonusReward)
			{
				doubleRewardCoin.SetActive(true);
				rewardText.color = new Color(244f / 255f, 86f / 255f, 72f / 255f);
			}
			else
			{
				doubleRewardCoin.SetActive(false);
				rewardText.color = new Color(40f / 255f, 59f / 255f, 72f / 255f);
			}

			// Any Rank or Reward set before Start is overwritten here, so the reward line reads "X
			// 0" unless it is set again before the scale-in finishes.
			Rank = 0;
			Reward = 0;

			// Only the play-coin text is hidden. The reward text keeps whatever state the scene
			// gives it until AnimateFailPanel writes to it.
			playCoinText.gameObject.SetActive(false);

			failPanelUIAnimScaleIn.OnComplete = () =>
			{
				StartCoroutine("AnimateFailPanel");
			};

			failPanelUIAnimScaleIn.Play();
		}

		private IEnumerator AnimateFailPanel()
		{
			playCoinText.text = "X " + PlayScore.ToString();
			rewardText.text = "X " + Reward.ToString();
			playCoinText.gameObject.SetActive(true);
			rewardText.gameObject.SetActive(true);

			yield return new WaitForSeconds(0.5f);

			AddCoins();
		}

		private void AddCoins()
		{
			// The counter text is parsed as the starting value and must be a plain integer. The
			// sound plays only when the saved total exceeds it, and the tween then counts to the
			// saved total over 0.5 s.
			int coins = int.Parse(numberOfCoins.text);

			int gap = LocalFileSystem<FileSystem, GameData>.FileData.Coin - coins;

			if (gap > 0)
				FXPlayer.Instance.Play(FXCategory.DropGold01);

			DOTween.To(() => coins, (x) => coins = x, LocalFileSystem<FileSystem, GameData>.FileData.Coin, COINCOUNTDURATION)
				.OnUpdate(() =>
				{
					numberOfCoins.text = coins.ToString();
				});
		}
	}
}
