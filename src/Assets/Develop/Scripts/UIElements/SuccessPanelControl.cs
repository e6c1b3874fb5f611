/*
 * Shows the stage-clear result panel. Start colors the coin and reward amounts according to the
 * saved bonus flags, hides the texts that are revealed later, and plays the panel's scale-in. When
 * the scale-in completes it runs AnimateSuccessPanel as a timed sequence: it shows the amounts,
 * pops the rank icons one at a time, shows the new-record badge, counts the coin total up to the
 * saved value, and flies one star per rank into the star counter. It then opens the gacha or
 * present tutorial when the saved progress calls for it, asks ResultControl for a three- or
 * four-button message, and runs the achievement checks.
 */
using System.Collections;
using DG.Tweening;
using SoldeTro;
using UnityEngine;
using UnityEngine.UI;

namespace RunawayDuffy
{
	public class SuccessPanelControl : MonoBehaviour
	{
		/// <summary>
		/// These are read only when AnimateSuccessPanel runs after the scale-in, so the caller must
		/// set them before then. Rank indexes rankIcon and rankTransform, so it cannot exceed
		/// either array's length.
		/// </summary>
		public int PlayScore { get; set; }
		public int Reward { get; set; }
		public int OldStar { get; set; }
		public int Rank { get; set; }
		public bool NewRecord { get; set; }

		/// <summary>
		/// Length in seconds of the coin count-up tween, and the gap in seconds between star
		/// launches.
		/// </summary>
		private const float COINCOUNTDURATION = 0.5f;
		private const float STARCOUNTDURATION = 0.1f;

		private bool buttonPanel;

		// Success Panel
		[SerializeField] private GameObject[] rankIcon;
		[SerializeField] private Text rewardText;
		[SerializeField] private Text playCoinText;
		[SerializeField] private GameObject doublePlayCoin;
		[SerializeField] private GameObject doubleRewardCoin;
		[SerializeField] private Text numberOfCoins;
		[SerializeField] private Text numberOfStars;
		[SerializeField] private Image newRecord;

		// Star
		[SerializeField] private GameObject flyingStar;
		[SerializeField] private Transform[] rankTransform;
		[SerializeField] private Transform starTargetTransform;

		// UIAnimation
		private UIAnimScaleIn successPanelUIAnimScaleIn;
		private UIAnimScaleOut successPanelUIAnimScaleOut;

		private void Awake()
		{
			successPanelUIAnimScaleIn = GetComponent<UIAnimScaleIn>();
			successPanelUIAnimScaleOut = GetComponent<UIAnimScaleOut>();
		}

		private void Start()
		{
			// With the bonus flag set, the badge is shown and the amount is tinted red (244, 86,
			// 72). Otherwise the badge is hidden and the text uses the dark color (40, 59, 72).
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

			// The texts and the badge stay hidden until AnimateSuccessPanel fills in their values
			// and reveals them.
			playCoinText.gameObject.SetActive(false);
			rewardText.gameObject.SetActive(false);
			newRecord.gameObject.SetActive(false);

			successPanelUIAnimScaleIn.OnComplete = () =>
			{
				StartCoroutine("AnimateSuccessPanel");
			};

			successPanelUIAnimScaleIn.Play();
		}

		private IEnumerator AnimateSuccessPanel()
		{
			playCoinText.text = "X " + PlayScore.ToString();
			rewardText.text = "X " + Reward.ToString();
			playCoinText.gameObject.SetActive(true);
			rewardText.gameObject.SetActive(true);

			// The icons appear 0.35 s apart, so Rank 3 spends 1.05 s here before the new-record
			// step.
			for (int i = 0; i < Rank; i++)
			{
				rankIcon[i].gameObject.SetActive(true);
				rankIcon[i].GetComponent<UIAnimScaleIn>().Play();
				FXPlayer.Instance.Source = FXCategory.StarCarve;
				yield return new WaitForSeconds(0.35f);
			}

			if (NewRecord)
			{
				newRecord.gameObject.SetActive(true);
				newRecord.GetComponent<UIAnimScaleIn>().Play();
			}

			// The remaining waits are 0.5 s before the coins, 1 s before the stars, and 2 s before
			// the follow-up scenes. With Rank 3 the message pops about 4.55 s after the scale-in
			// ends.
			yield return new WaitForSeconds(0.5f);

			AddCoins();

			yield return new WaitForSeconds(1f);

			// CountStar runs alongside this coroutine. The 2 s wait covers its launches (Rank ×
			// 0.1 s) plus the 0.333 s flight of the last star.
			StartCoroutine(CountStar());

			yield return new WaitForSeconds(2f);

			// The gacha or present screen is opened only while the saved progressed stage sits at
			// that opening stage and its tutorial flag is still false. The result message is
			// requested right after either way.
			if (LocalFileSystem<FileSystem, GameData>.FileData.ProgressedStage == (int)GameData.OpeningStage.Gacha && !LocalFileSystem<FileSystem, GameData>.FileData.TutorialGacha)
			{
				GachaCanvasControl.CallGachaMachine(SceneCategory.Result);
			}

			if (LocalFileSystem<FileSystem, GameData>.FileData.ProgressedStage == (int)GameData.OpeningStage.Present && !LocalFileSystem<FileSystem, GameData>.FileData.TutorialPresent)
			{
				PresentControl.CallPresent(SceneCategory.Result);
			}

			// 피니시하는 판에 더이상 스테이지를 진행시키지않음
			if (LocalFileSystem<FileSystem, GameData>.FileData.CurrentStage == ForestStageLoader.LENGTH)
				SceneControl<ResultControl>.Instance.PopMessage(MessagePanelControl.ButtonPanelType.ThreeButton);
			else
				SceneControl<ResultControl>.Instance.PopMessage(MessagePanelControl.ButtonPanelType.FourButton);

			/// 업적 체크 시작
			/// 단일 업적
			AchievementControl.CheckAchievement(AchievementControl.AchievementName.Stone);
			AchievementControl.CheckAchievement(AchievementControl.AchievementName.Girl);
			AchievementControl.CheckAchievement(AchievementControl.AchievementName.Soldier);
			AchievementControl.CheckAchievement(AchievementControl.AchievementName.WhiteBird);
			AchievementControl.CheckAchievement(AchievementControl.AchievementName.Cactus);
			AchievementControl.CheckAchievement(AchievementControl.AchievementName.Thunderbolt);
			AchievementControl.CheckAchievement(AchievementControl.AchievementName.God);
			AchievementControl.CheckAchievement(AchievementControl.AchievementName.Devil);
			AchievementControl.CheckAchievement(AchievementControl.AchievementName.KoreanGroom);
			AchievementControl.CheckAchievement(AchievementControl.AchievementName.Millionaire);

			/// 복합 업적
			AchievementControl.CheckAchievement(AchievementControl.AchievementName.Aries);
			AchievementControl.CheckAchievement(AchievementControl.AchievementName.Taurus);
			AchievementControl.CheckAchievement(AchievementControl.AchievementName.Gemini);
			AchievementControl.CheckAchievement(AchievementControl.AchievementName.Cancer);
			AchievementControl.CheckAchievement(AchievementControl.AchievementName.Leo);
			AchievementControl.CheckAchievement(AchievementControl.AchievementName.Libra);
			AchievementControl.CheckAchievement(AchievementControl.AchievementName.Scorpio);
			AchievementControl.CheckAchievement(AchievementControl.AchievementName.Virgo);
			AchievementControl.CheckAchievement(AchievementControl.AchievementName.Sagittarius);
			AchievementControl.CheckAchievement(AchievementControl.AchievementName.Capricornus);
			AchievementControl.CheckAchievement(AchievementControl.AchievementName.Aquarius);
			AchievementControl.CheckAchievement(AchievementControl.AchievementName.Pisces);
			/// 업적 체크 종료
		}


		private void AddCoins()
		{
			// The counter's current text is the starting value, so it must hold a plain integer or
			// int.Parse throws.
			int coins = int.Parse(numberOfCoins.text);

			// The drop sound plays only when the saved total is higher than the shown one. From
			// 120 shown to 150 saved, the gap is 30, the sound plays, and the text counts 120 →
			// 150 over 0.5 s. A lower saved total counts down silently.
			int gap = LocalFileSystem<FileSystem, GameData>.FileData.Coin - coins;

			if (gap > 0)
				FXPlayer.Instance.Play(FXCategory.DropGold01);

			// The tween drives the captured local coins, and OnUpdate copies it into the text on
			// every step.
			DOTween.To(() => coins, (x) => coins = x, LocalFileSystem<FileSystem, GameData>.FileData.Coin, COINCOUNTDURATION)
				.OnUpdate(() =>
				{
					numberOfCoins.text = coins.ToString();
				});
		}

		private IEnumerator CountStar()
		{
			for (int i = 0; i < Rank; i++)
			{
				// Each star spawns at its rank icon and is moved under the panel's parent. Its
				// local scale is then reset to 1, since reparenting keeps the world scale.
				GameObject cloneStar = Instantiate(flyingStar, rankTransform[i].position, Quaternion.identity);
				cloneStar.transform.SetParent(this.transform.parent);
				cloneStar.transform.localScale = Vector3.one;

				// The counter goes up only as each star lands, so OldStar 10 with Rank 3 shows 11,
				// 12 and then 13.
				cloneStar.transform.DOLocalMove(starTargetTransform.localPosition, 0.333f)
					   .SetEase(Ease.InQuad).OnComplete(() =>
					   {
						   OldStar += 1;
						   numberOfStars.text = OldStar.ToString();
					   });

				FXPlayer.Instance.Source = FXCategory.StarCarve;	

				yield return new WaitForSeconds(STARCOUNTDURATION);
			}
		}

	}
}
