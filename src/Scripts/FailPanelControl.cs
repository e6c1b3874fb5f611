/*
 * Runs the fail result panel's animation sequence. Start highlights the bonus coin and reward rows
 * when those bonuses are enabled, then plays the scale-in animation. When the scale-in finishes,
 * the panel shows the play and reward counts. It then counts the displayed coin total up to the
 * saved total and checks two achievements. Finally it asks ResultControl to pop the three-button
 * message panel.
 */
using System.Collections;
using DG.Tweening;
using SoldeTro;
using UnityEngine;
using UnityEngine.UI;

namespace RunawayDuffy
{
	public class FailPanelControl : MonoBehaviour
	{
		/// <summary>
		/// Seconds to wait before counting, and also the length of the coin count-up tween.
		/// </summary>
		private const float COINCOUNTDURATION = 0.5f;
		[SerializeField]
		private Text playCoinText;
		[SerializeField]
		private Text rewardText;
		[SerializeField]
		private GameObject doublePlayCoin;
		[SerializeField]
		private GameObject doubleRewardCoin;
		[SerializeField]
		private Text numberOfCoins;

		private UIAnimScaleIn failPanelUIAnimScaleIn;
		private UIAnimScaleOut failPanelUIAnimScaleOut;

		public int PlayScore { get; set; }
		public int Reward { get; set; }
		public int Rank { get; set; }

		private void Awake()
		{
			failPanelUIAnimScaleIn = GetComponent<UIAnimScaleIn>();
			failPanelUIAnimScaleOut = GetComponent<UIAnimScaleOut>();
		}

		private void Start()
		{
			// 설정한 보너스 아이템이 있을 때는 해당 컬러로 텍스트 컬러 변경, 비활성화 시 기존 컬러로 텍스트 컬러 변경
			if (LocalFileSystem<FileSystem, GameData>.FileData.BonusCoin)
			{
				doublePlayCoin.SetActive(true);
				// The highlight colour is used when the bonus is on; the dark colour in the else
				// branch is the default.
				playCoinText.color = new Color(244.0f / 255.0f, 86.0f / 255.0f, 72.0f / 255.0f);
			}
			else
			{
				doublePlayCoin.SetActive(false);
				playCoinText.color = new Color(40.0f / 255.0f, 59.0f / 255.0f, 72.0f / 255.0f);
			}

			if (LocalFileSystem<FileSystem, GameData>.FileData.BonusReward)
			{
				doubleRewardCoin.SetActive(true);
				rewardText.color = new Color(244.0f / 255.0f, 86.0f / 255.0f, 72.0f / 255.0f);
			}
			else
			{
				doubleRewardCoin.SetActive(false);
				rewardText.color = new Color(40.0f / 255.0f, 59.0f / 255.0f, 72.0f / 255.0f);
			}

			// Reward is reset here, so a value set before Start is shown as "X 0" unless it is set
			// again before the scale-in completes.
			Rank = 0;
			Reward = 0;

			// The coroutine is started by its name, so renaming AnimateFailPanel without changing
			// this string stops the sequence silently.
			failPanelUIAnimScaleIn.OnComplete = () => { StartCoroutine("AnimateFailPanel"); };
			failPanelUIAnimScaleIn.Play();
		}

		private IEnumerator AnimateFailPanel()
		{
			playCoinText.text = "X " + PlayScore;
			rewardText.text = "X " + Reward;

			playCoinText.gameObject.SetActive(true);
			rewardText.gameObject.SetActive(true);

			yield return new WaitForSeconds(COINCOUNTDURATION);

			AddCoins();
			yield return new WaitForSeconds(1.0f);

			#region Check Achievements
			AchievementControl.CheckAchievement(AchievementControl.AchievementName.Angel);
			AchievementControl.CheckAchievement(AchievementControl.AchievementName.Millionaire);
			#endregion

			// The message pops about 1.5 s after the scale-in ends: 0.5 s before the coin count,
			// then 1 s after it.
			SceneControl<ResultControl>.Instance.PopMessage(MessagePanelControl.ButtonPanelType.ThreeButton);
		}

		private void AddCoins()
		{
			// The coin label must hold a plain integer, otherwise int.Parse throws. The count
			// starts from whatever the label currently shows.
			int coins = int.Parse(numberOfCoins.text);
			int credit = LocalFileSystem<FileSystem, GameData>.FileData.Coin;

			// The drop sound plays only when the saved total exceeds the shown value. For example,
			// 150 saved against 120 shown plays the sound, and the tween then counts the label
			// from 120 to 150 over 0.5 s.
			if ((credit - coins) > 0)
			{
				FXPlayer.Instance.Play(FXCategory.DropGold01);
			}

			DOTween
				.To(() => coins, x => coins = x, LocalFileSystem<FileSystem, GameData>.FileData.Coin, COINCOUNTDURATION)
				.OnUpdate(() => { numberOfCoins.text = coins.ToString(); });
		}
	}
}
