/*
 * Runs the record result panel shown after a stage. Start applies the bonus highlight colours and
 * hides the result texts. It then plays the scale-in, whose completion starts AnimateRecordPanel.
 * That coroutine fills in progress, coins, reward and stars, and counts the coin label up to the
 * saved total. It sends Star flying-star clones into the star counter, then pops the message panel
 * that matches ResultControl.PanelType. It finishes by checking the achievement list. Callers set
 * the public properties before the scale-in completes.
 */
using System.Collections;
using DG.Tweening;
using SoldeTro;
using UnityEngine;
using UnityEngine.UI;

namespace RunawayDuffy
{
	public class RecordPanelControl : MonoBehaviour
	{
		/// <summary>
		/// Used twice: the first wait is 0.5 s (twice this value), and the coin tween lasts 0.25 s.
		/// </summary>
		private const float COINCOUNTDURATION = 0.25f;

		[SerializeField]
		private Text progressText;
		[SerializeField]
		private Text playCoinText;
		[SerializeField]
		private Text rewardText;
		[SerializeField]
		private Text starText;
		[SerializeField]
		private Text numberOfCoins;
		[SerializeField]
		private Text numberOfStars;
		[SerializeField]
		private Image newRecord;
		[SerializeField]
		private GameObject doublePlayCoin;
		[SerializeField]
		private GameObject doubleRewardCoin;
		[SerializeField]
		private GameObject flyingStar;
		[SerializeField]
		private Transform starSourceTransform;
		[SerializeField]
		private Transform starTargetTransform;

		private UIAnimScaleIn recordPanelUIAnimScaleIn;
		private UIAnimScaleOut recordPanelUIAnimScaleOut;

		public int Progress { get; set; }
		public int PlayScore { get; set; }
		public int Reward { get; set; }
		/// <summary>
		/// Star count before this stage; each landed flying star increments it, and it drives the
		/// star counter label.
		/// </summary>
		public int OldStar { get; set; }
		/// <summary>
		/// Number of flying stars to spawn, and the value shown in the "X n" star text.
		/// </summary>
		public int Star { get; set; }
		public bool NewRecord { get; set; }

		private void Awake()
		{
			recordPanelUIAnimScaleIn = GetComponent<UIAnimScaleIn>();
			recordPanelUIAnimScaleOut = GetComponent<UIAnimScaleOut>();
		}

		private void Start()
		{
			// 설정한 보너스 아이템이 있을 때는 해당 컬러로 텍스트 컬러 변경, 비활성화 시 기존 컬러로 텍스트 컬러 변경
			if (LocalFileSystem<FileSystem, GameData>.FileData.BonusCoin)
			{
				doublePlayCoin.SetActive(true);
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

			// These texts stay hidden until the scale-in ends, so values are never shown before
			// the properties are filled in.
			progressText.gameObject.SetActive(false);
			playCoinText.gameObject.SetActive(false);
			rewardText.gameObject.SetActive(false);
			newRecord.gameObject.SetActive(false);

			// The coroutine is started by its string name, so it must match the AnimateRecordPanel
			// method name.
			recordPanelUIAnimScaleIn.OnComplete = () => { StartCoroutine("AnimateRecordPanel"); };
			recordPanelUIAnimScaleIn.Play();
		}

		private IEnumerator AnimateRecordPanel()
		{
			progressText.text = Progress.ToString();
			playCoinText.text = "X " + PlayScore;
			rewardText.text = "X " + Reward;
			starText.text = "X " + Star;

			progressText.gameObject.SetActive(true);
			playCoinText.gameObject.SetActive(true);
			rewardText.gameObject.SetActive(true);

			if (NewRecord)
			{
				// The record badge plays its own scale-in on top of the panel's.
				newRecord.gameObject.SetActive(true);
				newRecord.GetComponent<UIAnimScaleIn>().Play();
			}

			yield return new WaitForSeconds(COINCOUNTDURATION * 2.0f);

			AddCoins();
			yield return new WaitForSeconds(1.0f);

			// CountStar runs alongside this coroutine rather than being awaited. Stars spawn 0.1 s
			// apart and each flies for 0.333 s, so with Star at 20 the last one lands about 2.23 s
			// later, after the message below has popped.
			StartCoroutine(CountStar());
			yield return new WaitForSeconds(2.0f);

			// Only the Mountain, Cliff and BirdForest panel types pop a message here; any other
			// type pops none, but the achievement checks below still run.
			if (ResultControl.PanelType == ResultControl.PanelCategory.Mountain)
				SceneControl<ResultControl>.Instance.PopMessage(MessagePanelControl.ButtonPanelType.MountainButton);
			else if (ResultControl.PanelType == ResultControl.PanelCategory.Cliff)
				SceneControl<ResultControl>.Instance.PopMessage(MessagePanelControl.ButtonPanelType.CliffButton);
			else if (ResultControl.PanelType == ResultControl.PanelCategory.BirdForest)
				SceneControl<ResultControl>.Instance.PopMessage(MessagePanelControl.ButtonPanelType.BirdForestButton);

			#region Check Achievements
			AchievementControl.CheckAchievement(AchievementControl.AchievementName.Rudolph);
			AchievementControl.CheckAchievement(AchievementControl.AchievementName.KoreanBride);
			AchievementControl.CheckAchievement(AchievementControl.AchievementName.Skull);
			AchievementControl.CheckAchievement(AchievementControl.AchievementName.GrimReaper);
			AchievementControl.CheckAchievement(AchievementControl.AchievementName.Pumpkin);
			AchievementControl.CheckAchievement(AchievementControl.AchievementName.Millionaire);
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
			#endregion
		}

		private void AddCoins()
		{
			// The current label value is the starting point, and it must be a plain integer or
			// int.Parse throws.
			int coins = int.Parse(numberOfCoins.text);
			int credit = LocalFileSystem<FileSystem, GameData>.FileData.Coin;

			// The sound plays only when coins were gained. For example, 80 shown and 95 saved
			// plays it, and the label then counts 80 to 95.
			if ((credit - coins) > 0)
			{
				FXPlayer.Instance.Play(FXCategory.DropGold01);
			}

			DOTween
				.To(() => coins, x => coins = x, LocalFileSystem<FileSystem, GameData>.FileData.Coin, COINCOUNTDURATION)
				.OnUpdate(() => { numberOfCoins.text = coins.ToString(); });
		}

		private IEnumerator CountStar()
		{
			for(int i = 0; i < Star; ++i)
			{
				// Each star spawns at the source position and is moved under the panel's parent.
				GameObject cloneStar = Instantiate(flyingStar, starSourceTransform.position, Quaternion.identity);
				cloneStar.transform.SetParent(transform.parent);
				// SetParent keeps world scale by default, so the local scale is reset to one after
				// reparenting.
				cloneStar.transform.localScale = Vector3.one;
				cloneStar.transform.DOLocalMove(starTargetTransform.localPosition, 0.333f).SetEase(Ease.InQuad).OnComplete(() =>
					{
						// The counter advances on each arrival. Starting from OldStar 10 with Star
						// 3, the label reads 11, 12 and 13 at about 0.33, 0.43 and 0.53 s.
						++OldStar;
						numberOfStars.text = OldStar.ToString();
					});

				// The StarCarve category is assigned once per spawned star, 0.1 s apart.
				FXPlayer.Instance.Source = FXCategory.StarCarve;

				yield return new WaitForSeconds(0.1f);
			}
		}
	}
}
