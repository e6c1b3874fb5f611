/*
 * A Block whose serialized color sets its block category in Awake, and which loops the Spine
 * "Move" animation from Start. Land swaps the default child for a costume-specific one. Stopping
 * plays "Change" and then a looping "Idle"; exiting sets the Duffy controller's death to Missing
 * and fixes the block.
 */
using UnityEngine;
using Spine.Unity;
using SoldeTro;

namespace RunawayDuffy
{
	public class BirdBlock : Block
	{
		public enum BirdColor
		{
			Black,
			Green,
			Pink,
			Red,
			White
		}

		[SerializeField]
		private BirdColor color;
		private SkeletonAnimation skeletonAnimation;

		/// <summary>
		/// Gold, Mechanic, and either TV or Retro each hide the "BirdBlock" child and show their
		/// own child; any other costume leaves the default visible.
		/// </summary>
		public override void Land()
		{
			if (Singleton<CostumeAssetLoader>.Instance.Costume == CostumeCategory.Gold)
			{
				gameObject.transform.Find("BirdBlock").gameObject.SetActive(false);
				gameObject.transform.Find("BirdGold").gameObject.SetActive(true);
			}
			else if (Singleton<CostumeAssetLoader>.Instance.Costume == CostumeCategory.Mechanic)
			{
				gameObject.transform.Find("BirdBlock").gameObject.SetActive(false);
				gameObject.transform.Find("BirdSilver").gameObject.SetActive(true);
			}
			else if (Singleton<CostumeAssetLoader>.Instance.Costume == CostumeCategory.TV || Singleton<CostumeAssetLoader>.Instance.Costume == CostumeCategory.Retro)
			{
				gameObject.transform.Find("BirdBlock").gameObject.SetActive(false);
				gameObject.transform.Find("BirdRetro").gameObject.SetActive(true);
			}
		}

		protected override void Awake()
		{
			// Cached from a child because OnStop and SetFirstAnimation both drive its animation
			// state later.
			skeletonAnimation = GetComponentInChildren<SkeletonAnimation>();
			base.Awake();
			SetBirdType();
			Behavior = BehaviorCategory.Up;
			OnStop = delegate
			{
				skeletonAnimation.state.SetAnimation(0, "Change", false);
				// With a delay of 0, Idle is queued to start when Change ends and then loops.
				skeletonAnimation.state.AddAnimation(0, "Idle", true, 0f);
			};
			OnExit = delegate
			{
				MonoSingleton<DuffyController>.Instance.Death = DuffyController.DeathCategory.Missing;
				base.State = BlockState.Fixed;
			};
		}

		private void Start()
		{
			SetFirstAnimation();
		}

		private void SetBirdType()
		{
			switch (color)
			{
			case BirdColor.Black:
				Type = BlockCategory.BirdBlack;
				break;
			case BirdColor.Green:
				Type = BlockCategory.BirdGreen;
				break;
			case BirdColor.Pink:
				Type = BlockCategory.BirdGold;
				break;
			case BirdColor.Red:
				Type = BlockCategory.BirdRed;
				break;
			case BirdColor.White:
				Type = BlockCategory.BirdWhite;
				break;
			}
		}

		private void SetFirstAnimation()
		{
			skeletonAnimation.state.SetAnimation(0, "Move", true);
		}
	}
}
