/*
 * Checks one named achievement against saved game data and, if its condition holds, reports it to
 * the play service and calls IncubationControl.CallCostume with the matching costume in the
 * current scene. Every named case first tests one costume index in the saved unlock list. If that
 * index is already set, the method returns false and does nothing else. The conditions read the
 * saved stage, progress, death, coin and star counters, other costume flags, and
 * ResultControl.ProgressRecord. Several also use a Unity random draw. The twelve zodiac cases also
 * write a constellation flag to the save before reporting.
 */
using UnityEngine;
using SoldeTro;

namespace RunawayDuffy
{
	/// <summary>
	/// Holds no state of its own; every input comes from LocalFileSystem's FileData or from static
	/// members of other classes.
	/// </summary>
	public class AchievementControl
	{
		/// <summary>
		/// None is pinned to -1, so Rainbow starts at 0 and MAX comes out as 32, the number of real
		/// achievements. None and MAX both reach the default case of CheckAchievement and yield
		/// false.
		/// </summary>
		public enum AchievementName
		{
			None = -1,
			Rainbow,
			Clever,
			Stone,
			Girl,
			Soldier,
			WhiteBird,
			Cactus,
			Thunderbolt,
			God,
			Bruised,
			Angel,
			Devil,
			KoreanBride,
			KoreanGroom,
			Millionaire,
			Skull,
			GrimReaper,
			Pumpkin,
			Aries,
			Taurus,
			Gemini,
			Cancer,
			Leo,
			Virgo,
			Libra,
			Scorpio,
			Sagittarius,
			Capricornus,
			Aquarius,
			Pisces,
			Santa,
			Rudolph,
			MAX
		}

		/// <summary>
		/// Returns false when the case's guard costume is already unlocked, or when the name is
		/// None, MAX or any unlisted value. Otherwise it returns true whether or not the condition
		/// held in this call. True therefore means the achievement was still open and was checked,
		/// not that it was granted. Within this method, the only guard against a repeat grant is
		/// the index tested at the top of each case.
		/// </summary>
		public static bool CheckAchievement(AchievementName name)
		{
			switch (name)
			{
			case AchievementName.Rainbow:
				// Guard index 13; the grant needs all eight indices 5 through 12 set, and && stops
				// at the first unset one.
				if (LocalFileSystem<FileSystem, GameData>.FileData.Costumes.GetUnlock(13))
				{
					return false;
				}
				if (LocalFileSystem<FileSystem, GameData>.FileData.Costumes.GetUnlock(5) && LocalFileSystem<FileSystem, GameData>.FileData.Costumes.GetUnlock(6) && LocalFileSystem<FileSystem, GameData>.FileData.Costumes.GetUnlock(7) && LocalFileSystem<FileSystem, GameData>.FileData.Costumes.GetUnlock(8) && LocalFileSystem<FileSystem, GameData>.FileData.Costumes.GetUnlock(9) && LocalFileSystem<FileSystem, GameData>.FileData.Costumes.GetUnlock(10) && LocalFileSystem<FileSystem, GameData>.FileData.Costumes.GetUnlock(11) && LocalFileSystem<FileSystem, GameData>.FileData.Costumes.GetUnlock(12))
				{
					Singleton<PlayService>.Instance.UnlockAchievement("ACHIEVEMENT_ID_RAINBOW");
					IncubationControl.CallCostume(CostumeCategory.Rainbow, SceneManager.Scene);
				}
				break;
			case AchievementName.Clever:
				if (LocalFileSystem<FileSystem, GameData>.FileData.Costumes.GetUnlock(1))
				{
					return false;
				}
				// Stage cases test equality, so they fire only while CurrentStage is exactly the
				// value, not on any later stage. The same pattern holds for Stone (7), Girl (12),
				// Soldier (18), WhiteBird (25), Cactus (30) and Thunderbolt (40).
				if (LocalFileSystem<FileSystem, GameData>.FileData.CurrentStage == 3)
				{
					Singleton<PlayService>.Instance.UnlockAchievement("ACHIEVEMENT_ID_CLEVER");
					IncubationControl.CallCostume(CostumeCategory.Clever, SceneManager.Scene);
				}
				break;
			case AchievementName.Stone:
				if (LocalFileSystem<FileSystem, GameData>.FileData.Costumes.GetUnlock(59))
				{
					return false;
				}
				if (LocalFileSystem<FileSystem, GameData>.FileData.CurrentStage == 7)
				{
					Singleton<PlayService>.Instance.UnlockAchievement("ACHIEVEMENT_ID_STONE");
					IncubationControl.CallCostume(CostumeCategory.Stone, SceneManager.Scene);
				}
				break;
			case AchievementName.Girl:
				if (LocalFileSystem<FileSystem, GameData>.FileData.Costumes.GetUnlock(60))
				{
					return false;
				}
				if (LocalFileSystem<FileSystem, GameData>.FileData.CurrentStage == 12)
				{
					Singleton<PlayService>.Instance.UnlockAchievement("ACHIEVEMENT_ID_GIRL");
					IncubationControl.CallCostume(CostumeCategory.Girl, SceneManager.Scene);
				}
				break;
			case AchievementName.Soldier:
				if (LocalFileSystem<FileSystem, GameData>.FileData.Costumes.GetUnlock(61))
				{
					return false;
				}
				if (LocalFileSystem<FileSystem, GameData>.FileData.CurrentStage == 18)
				{
					Singleton<PlayService>.Instance.UnlockAchievement("ACHIEVEMENT_ID_SOLDIER");
					IncubationControl.CallCostume(CostumeCategory.Soldier, SceneManager.Scene);
				}
				break;
			case AchievementName.WhiteBird:
				if (LocalFileSystem<FileSystem, GameData>.FileData.Costumes.GetUnlock(62))
				{
					return false;
				}
				if (LocalFileSystem<FileSystem, GameData>.FileData.CurrentStage == 25)
				{
					Singleton<PlayService>.Instance.UnlockAchievement("ACHIEVEMENT_ID_WHITE_BIRD");
					IncubationControl.CallCostume(CostumeCategory.WhiteBird, SceneManager.Scene);
				}
				break;
			case AchievementName.Cactus:
				if (LocalFileSystem<FileSystem, GameData>.FileData.Costumes.GetUnlock(63))
				{
					return false;
				}
				if (LocalFileSystem<FileSystem, GameData>.FileData.CurrentStage == 30)
				{
					Singleton<PlayService>.Instance.UnlockAchievement("ACHIEVEMENT_ID_CACTUS");
					IncubationControl.CallCostume(CostumeCategory.Cactus, SceneManager.Scene);
				}
				break;
			case AchievementName.Thunderbolt:
				if (LocalFileSystem<FileSystem, GameData>.FileData.Costumes.GetUnlock(64))
				{
					return false;
				}
				if (LocalFileSystem<FileSystem, GameData>.FileData.CurrentStage == 40)
				{
					Singleton<PlayService>.Instance.UnlockAchievement("ACHIEVEMENT_ID_THUNDERBOLT");
					IncubationControl.CallCostume(CostumeCategory.Thunderbolt, SceneManager.Scene);
				}
				break;
			case AchievementName.God:
				if (LocalFileSystem<FileSystem, GameData>.FileData.Costumes.GetUnlock(65))
				{
					return false;
				}
				// Compares ProgressedStage with ForestStageLoader.LENGTH by equality, so a value
				// above LENGTH would not qualify.
				if (LocalFileSystem<FileSystem, GameData>.FileData.ProgressedStage == ForestStageLoader.LENGTH)
				{
					Singleton<PlayService>.Instance.UnlockAchievement("ACHIEVEMENT_ID_GOD");
					IncubationControl.CallCostume(CostumeCategory.God, SceneManager.Scene);
				}
				break;
			case AchievementName.Bruised:
				if (LocalFileSystem<FileSystem, GameData>.FileData.Costumes.GetUnlock(70))
				{
					return false;
				}
				// No condition beyond the guard: calling CheckAchievement with Bruised is itself
				// the trigger, so the caller alone decides when it is earned.
				Singleton<PlayService>.Instance.UnlockAchievement("ACHIEVEMENT_ID_BRUISED");
				IncubationControl.CallCostume(CostumeCategory.Bruised, SceneManager.Scene);
				break;
			case AchievementName.Angel:
				if (LocalFileSystem<FileSystem, GameData>.FileData.Costumes.GetUnlock(66))
				{
					return false;
				}
				// Inclusive threshold: the 100th death already qualifies.
				if (LocalFileSystem<FileSystem, GameData>.FileData.DeathCount >= 100)
				{
					Singleton<PlayService>.Instance.UnlockAchievement("ACHIEVEMENT_ID_ANGEL");
					IncubationControl.CallCostume(CostumeCategory.Angel, SceneManager.Scene);
				}
				break;
			case AchievementName.Devil:
				if (LocalFileSystem<FileSystem, GameData>.FileData.Costumes.GetUnlock(67))
				{
					return false;
				}
				// Uses the ranks' star total from GetTotalStars, a different counter from the
				// FileData.Star value read by the zodiac cases below.
				if (LocalFileSystem<FileSystem, GameData>.FileData.Ranks.GetTotalStars() >= 156)
				{
					Singleton<PlayService>.Instance.UnlockAchievement("ACHIEVEMENT_ID_DEVIL");
					IncubationControl.CallCostume(CostumeCategory.Devil, SceneManager.Scene);
				}
				break;
			case AchievementName.KoreanBride:
				if (LocalFileSystem<FileSystem, GameData>.FileData.Costumes.GetUnlock(68))
				{
					return false;
				}
				// Evaluated left to right: a ProgressRecord of at least 10, then index 69 unlocked
				// (the index the KoreanGroom case guards on), then Random.value < 0.1f. The 10%
				// roll is drawn only when the first two hold.
				if (ResultControl.ProgressRecord >= 10 && LocalFileSystem<FileSystem, GameData>.FileData.Costumes.GetUnlock(69) && Random.value < 0.1f)
				{
					Singleton<PlayService>.Instance.UnlockAchievement("ACHIEVEMENT_ID_KOREAN_BRIDE");
					// Grants KoreanDressWoman, while the KoreanGroom case grants KoreanDressMan;
					// the costume names differ from the achievement names.
					IncubationControl.CallCostume(CostumeCategory.KoreanDressWoman, SceneManager.Scene);
				}
				break;
			case AchievementName.KoreanGroom:
				if (LocalFileSystem<FileSystem, GameData>.FileData.Costumes.GetUnlock(69))
				{
					return false;
				}
				// Integer Random.Range excludes its upper bound, so it yields 0 to 9, and == 0 is
				// a 1-in-10 chance. That matches the odds of Random.value < 0.1f and is rolled
				// only on stage 49.
				if (LocalFileSystem<FileSystem, GameData>.FileData.CurrentStage == 49 && Random.Range(0, 10) == 0)
				{
					Singleton<PlayService>.Instance.UnlockAchievement("ACHIEVEMENT_ID_KOREAN_GROOM");
					IncubationControl.CallCostume(CostumeCategory.KoreanDressMan, SceneManager.Scene);
				}
				break;
			case AchievementName.Millionaire:
				if (LocalFileSystem<FileSystem, GameData>.FileData.Costumes.GetUnlock(71))
				{
					return false;
				}
				// Inclusive threshold: exactly 10000 coins qualifies.
				if (LocalFileSystem<FileSystem, GameData>.FileData.Coin >= 10000)
				{
					Singleton<PlayService>.Instance.UnlockAchievement("ACHIEVEMENT_ID_MILLIONAIRE");
					IncubationControl.CallCostume(CostumeCategory.Millionaire, SceneManager.Scene);
				}
				break;
			case AchievementName.Skull:
				if (LocalFileSystem<FileSystem, GameData>.FileData.Costumes.GetUnlock(91))
				{
					return false;
				}
				// Needs indices 72, 73 and 74 plus a 10% roll. Index 91 is this case's guard and
				// also a prerequisite of GrimReaper below, so GrimReaper cannot pass until this
				// flag is set.
				if (ResultControl.ProgressRecord >= 10 && LocalFileSystem<FileSystem, GameData>.FileData.Costumes.GetUnlock(72) && LocalFileSystem<FileSystem, GameData>.FileData.Costumes.GetUnlock(73) && LocalFileSystem<FileSystem, GameData>.FileData.Costumes.GetUnlock(74) && Random.value < 0.1f)
				{
					Singleton<PlayService>.Instance.UnlockAchievement("ACHIEVEMENT_ID_SKULL");
					IncubationControl.CallCostume(CostumeCategory.Skull, SceneManager.Scene);
				}
				break;
			case AchievementName.GrimReaper:
				if (LocalFileSystem<FileSystem, GameData>.FileData.Costumes.GetUnlock(92))
				{
					return false;
				}
				// The rarest roll here, 5%, drawn only after index 91 and indices 75, 78 and 85
				// are all set.
				if (ResultControl.ProgressRecord >= 10 && LocalFileSystem<FileSystem, GameData>.FileData.Costumes.GetUnlock(91) && LocalFileSystem<FileSystem, GameData>.FileData.Costumes.GetUnlock(75) && LocalFileSystem<FileSystem, GameData>.FileData.Costumes.GetUnlock(78) && LocalFileSystem<FileSystem, GameData>.FileData.Costumes.GetUnlock(85) && Random.value < 0.05f)
				{
					Singleton<PlayService>.Instance.UnlockAchievement("ACHIEVEMENT_ID_GRIM_REAPER");
					IncubationControl.CallCostume(CostumeCategory.GrimReaper, SceneManager.Scene);
				}
				break;
			case AchievementName.Pumpkin:
				if (LocalFileSystem<FileSystem, GameData>.FileData.Costumes.GetUnlock(93))
				{
					return false;
				}
				// Only the ProgressRecord check and a 10% roll; there is no costume prerequisite.
				if (ResultControl.ProgressRecord >= 10 && Random.value < 0.1f)
				{
					Singleton<PlayService>.Instance.UnlockAchievement("ACHIEVEMENT_ID_PUMPKIN");
					IncubationControl.CallCostume(CostumeCategory.Pumpkin, SceneManager.Scene);
				}
				break;
			case AchievementName.Aries:
				if (LocalFileSystem<FileSystem, GameData>.FileData.Costumes.GetUnlock(94))
				{
					return false;
				}
				// The twelve zodiac Star thresholds grow by squares: each is the previous one plus
				// (10n)^2 for the nth sign. For example, 100 = 10^2, 500 = 100 + 20^2, 1400 = 500
				// + 30^2, ending at 65000 for Pisces with n = 12.
				if (LocalFileSystem<FileSystem, GameData>.FileData.Star >= 100)
				{
					// The constellation index runs from 0 for Aries to 11 for Pisces. It is
					// written before the achievement is reported, so the flag is set even if the
					// later calls do nothing.
					LocalFileSystem<FileSystem, GameData>.FileData.Constellations.SetUnlock(true, 0);
					Singleton<PlayService>.Instance.UnlockAchievement("ACHIEVEMENT_ID_ARIES");
					IncubationControl.CallCostume(CostumeCategory.Aries, SceneManager.Scene);
				}
				break;
			case AchievementName.Taurus:
				if (LocalFileSystem<FileSystem, GameData>.FileData.Costumes.GetUnlock(95))
				{
					return false;
				}
				if (LocalFileSystem<FileSystem, GameData>.FileData.Star >= 500)
				{
					LocalFileSystem<FileSystem, GameData>.FileData.Constellations.SetUnlock(true, 1);
					Singleton<PlayService>.Instance.UnlockAchievement("ACHIEVEMENT_ID_TAURUS");
					IncubationControl.CallCostume(CostumeCategory.Taurus, SceneManager.Scene);
				}
				break;
			case AchievementName.Gemini:
				if (LocalFileSystem<FileSystem, GameData>.FileData.Costumes.GetUnlock(96))
				{
					return false;
				}
				if (LocalFileSystem<FileSystem, GameData>.FileData.Star >= 1400)
				{
					LocalFileSystem<FileSystem, GameData>.FileData.Constellations.SetUnlock(true, 2);
					Singleton<PlayService>.Instance.UnlockAchievement("ACHIEVEMENT_ID_GEMINI");
					IncubationControl.CallCostume(CostumeCategory.Gemini, SceneManager.Scene);
				}
				break;
			case AchievementName.Cancer:
				if (LocalFileSystem<FileSystem, GameData>.FileData.Costumes.GetUnlock(97))
				{
					return false;
				}
				if (LocalFileSystem<FileSystem, GameData>.FileData.Star >= 3000)
				{
					LocalFileSystem<FileSystem, GameData>.FileData.Constellations.SetUnlock(true, 3);
					Singleton<PlayService>.Instance.UnlockAchievement("ACHIEVEMENT_ID_CANCER");
					IncubationControl.CallCostume(CostumeCategory.Cancer, SceneManager.Scene);
				}
				break;
			case AchievementName.Leo:
				if (LocalFileSystem<FileSystem, GameData>.FileData.Costumes.GetUnlock(98))
				{
					return false;
				}
				if (LocalFileSystem<FileSystem, GameData>.FileData.Star >= 5500)
				{
					LocalFileSystem<FileSystem, GameData>.FileData.Constellations.SetUnlock(true, 4);
					Singleton<PlayService>.Instance.UnlockAchievement("ACHIEVEMENT_ID_LEO");
					IncubationControl.CallCostume(CostumeCategory.Leo, SceneManager.Scene);
				}
				break;
			case AchievementName.Virgo:
				if (LocalFileSystem<FileSystem, GameData>.FileData.Costumes.GetUnlock(99))
				{
					return false;
				}
				if (LocalFileSystem<FileSystem, GameData>.FileData.Star >= 9100)
				{
					LocalFileSystem<FileSystem, GameData>.FileData.Constellations.SetUnlock(true, 5);
					Singleton<PlayService>.Instance.UnlockAchievement("ACHIEVEMENT_ID_VIRGO");
					IncubationControl.CallCostume(CostumeCategory.Virgo, SceneManager.Scene);
				}
				break;
			case AchievementName.Libra:
				if (LocalFileSystem<FileSystem, GameData>.FileData.Costumes.GetUnlock(100))
				{
					return false;
				}
				if (LocalFileSystem<FileSystem, GameData>.FileData.Star >= 14000)
				{
					LocalFileSystem<FileSystem, GameData>.FileData.Constellations.SetUnlock(true, 6);
					Singleton<PlayService>.Instance.UnlockAchievement("ACHIEVEMENT_ID_LIBRA");
					IncubationControl.CallCostume(CostumeCategory.Libra, SceneManager.Scene);
				}
				break;
			case AchievementName.Scorpio:
				if (LocalFileSystem<FileSystem, GameData>.FileData.Costumes.GetUnlock(101))
				{
					return false;
				}
				if (LocalFileSystem<FileSystem, GameData>.FileData.Star >= 20400)
				{
					LocalFileSystem<FileSystem, GameData>.FileData.Constellations.SetUnlock(true, 7);
					Singleton<PlayService>.Instance.UnlockAchievement("ACHIEVEMENT_ID_SCORPIO");
					IncubationControl.CallCostume(CostumeCategory.Scorpio, SceneManager.Scene);
				}
				break;
			case AchievementName.Sagittarius:
				if (LocalFileSystem<FileSystem, GameData>.FileData.Costumes.GetUnlock(102))
				{
					return false;
				}
				if (LocalFileSystem<FileSystem, GameData>.FileData.Star >= 28500)
				{
					LocalFileSystem<FileSystem, GameData>.FileData.Constellations.SetUnlock(true, 8);
					Singleton<PlayService>.Instance.UnlockAchievement("ACHIEVEMENT_ID_SAGITTARIUS");
					IncubationControl.CallCostume(CostumeCategory.Sagittarius, SceneManager.Scene);
				}
				break;
			case AchievementName.Capricornus:
				if (LocalFileSystem<FileSystem, GameData>.FileData.Costumes.GetUnlock(103))
				{
					return false;
				}
				if (LocalFileSystem<FileSystem, GameData>.FileData.Star >= 38500)
				{
					LocalFileSystem<FileSystem, GameData>.FileData.Constellations.SetUnlock(true, 9);
					Singleton<PlayService>.Instance.UnlockAchievement("ACHIEVEMENT_ID_CAPRICORNUS");
					IncubationControl.CallCostume(CostumeCategory.Capricornus, SceneManager.Scene);
				}
				break;
			case AchievementName.Aquarius:
				if (LocalFileSystem<FileSystem, GameData>.FileData.Costumes.GetUnlock(104))
				{
					return false;
				}
				if (LocalFileSystem<FileSystem, GameData>.FileData.Star >= 50600)
				{
					LocalFileSystem<FileSystem, GameData>.FileData.Constellations.SetUnlock(true, 10);
					Singleton<PlayService>.Instance.UnlockAchievement("ACHIEVEMENT_ID_AQUARIUS");
					IncubationControl.CallCostume(CostumeCategory.Aquarius, SceneManager.Scene);
				}
				break;
			case AchievementName.Pisces:
				if (LocalFileSystem<FileSystem, GameData>.FileData.Costumes.GetUnlock(105))
				{
					return false;
				}
				if (LocalFileSystem<FileSystem, GameData>.FileData.Star >= 65000)
				{
					LocalFileSystem<FileSystem, GameData>.FileData.Constellations.SetUnlock(true, 11);
					Singleton<PlayService>.Instance.UnlockAchievement("ACHIEVEMENT_ID_PISCES");
					IncubationControl.CallCostume(CostumeCategory.Pisces, SceneManager.Scene);
				}
				break;
			case AchievementName.Santa:
				if (LocalFileSystem<FileSystem, GameData>.FileData.Costumes.GetUnlock(115))
				{
					return false;
				}
				// All nine indices 106 through 114 must be set. They are listed out of order, but
				// && needs every one, so the order does not matter.
				if (LocalFileSystem<FileSystem, GameData>.FileData.Costumes.GetUnlock(114) && LocalFileSystem<FileSystem, GameData>.FileData.Costumes.GetUnlock(110) && LocalFileSystem<FileSystem, GameData>.FileData.Costumes.GetUnlock(109) && LocalFileSystem<FileSystem, GameData>.FileData.Costumes.GetUnlock(111) && LocalFileSystem<FileSystem, GameData>.FileData.Costumes.GetUnlock(108) && LocalFileSystem<FileSystem, GameData>.FileData.Costumes.GetUnlock(113) && LocalFileSystem<FileSystem, GameData>.FileData.Costumes.GetUnlock(107) && LocalFileSystem<FileSystem, GameData>.FileData.Costumes.GetUnlock(112) && LocalFileSystem<FileSystem, GameData>.FileData.Costumes.GetUnlock(106))
				{
					Singleton<PlayService>.Instance.UnlockAchievement("ACHIEVEMENT_ID_SANTA");
					IncubationControl.CallCostume(CostumeCategory.Santa, SceneManager.Scene);
				}
				break;
			case AchievementName.Rudolph:
				if (LocalFileSystem<FileSystem, GameData>.FileData.Costumes.GetUnlock(125))
				{
					return false;
				}
				// Index 115 is the Santa guard, so Rudolph's 10% roll is taken only once that flag
				// is set.
				if (ResultControl.ProgressRecord >= 10 && LocalFileSystem<FileSystem, GameData>.FileData.Costumes.GetUnlock(115) && Random.value < 0.1f)
				{
					Singleton<PlayService>.Instance.UnlockAchievement("ACHIEVEMENT_ID_RUDOLPH");
					IncubationControl.CallCostume(CostumeCategory.Rudolph, SceneManager.Scene);
				}
				break;
			default:
				// None, MAX and any integer cast outside the named values land here.
				return false;
			}
			// Reached after every named case's break, whether the grant happened or not.
			return true;
		}
	}
}
