/*
 * A Block that fades all of its child sprite renderers in and out endlessly with DOTween,
 * switching direction every Param seconds. Start records each renderer's color and a transparent
 * copy, picks a random starting phase, and launches Blink. OnStop ends the coroutine and tweens
 * every renderer back to its recorded color. Land swaps the first renderer's sprite for certain
 * costumes.
 */
using UnityEngine;
using System.Collections;
using SoldeTro;
using DG.Tweening;

namespace RunawayDuffy
{
	public class BlinkBlock : Block
	{
		private SpriteRenderer[] spriteRenders;
		private Color[] sourceColor;
		private Color[] alphaZeroColor;
		/// <summary>
		/// True means the next Blink step fades out; it flips after each step.
		/// </summary>
		private bool disappear = true;

		public override void Land()
		{
			if (Singleton<CostumeAssetLoader>.Instance.Costume == CostumeCategory.Gold)
			{
				// Sprites indices 1, 2 and 3 pair with Gold, Mechanic and TV/Retro, and the first
				// renderer's color is set to opaque white.
				spriteRenders[0].sprite = Sprites[1];
				gameObject.transform.Find("Foreground").gameObject.SetActive(false);
				spriteRenders[0].color = Color.white;
			}
			else if (Singleton<CostumeAssetLoader>.Instance.Costume == CostumeCategory.Mechanic)
			{
				spriteRenders[0].sprite = Sprites[2];
				gameObject.transform.Find("Foreground").gameObject.SetActive(false);
				spriteRenders[0].color = Color.white;
			}
			else if (Singleton<CostumeAssetLoader>.Instance.Costume == CostumeCategory.TV || Singleton<CostumeAssetLoader>.Instance.Costume == CostumeCategory.Retro)
			{
				spriteRenders[0].sprite = Sprites[3];
				gameObject.transform.Find("Foreground").gameObject.SetActive(false);
				spriteRenders[0].color = Color.white;
			}
		}

		protected override void Awake()
		{
			spriteRenders = GetComponentsInChildren<SpriteRenderer>();
			base.Awake();
			OnStop = delegate
			{
				StopAllCoroutines();
				// Param doubles as the fade time, so the restore tween takes 0.15 seconds.
				Param = 0.15f;
				for (int j = 0; j < spriteRenders.Length; j++)
				{
					// Stops any running fade on this renderer first, so two color tweens never
					// drive it at once.
					spriteRenders[j].DOKill();
					spriteRenders[j].DOColor(sourceColor[j], Param).SetEase(Ease.InOutCirc);
				}
			};
		}

		protected override void SetupBlockData()
		{
			base.SetupBlockData();
		}

		private void Start()
		{
			Type = BlockCategory.Blink;
			// Start runs after Awake, so spriteRenders is already filled when these arrays are
			// sized to match it.
			sourceColor = new Color[spriteRenders.Length];
			alphaZeroColor = new Color[spriteRenders.Length];
			// A Param at or below 0.5 is replaced with a value from 0.5 to 1.5; for example, a
			// roll of 0.37 gives 0.87 seconds per fade and per interval.
			if (Param <= 0.5f)
			{
				Param = 0.5f + Random.value;
			}
			for (int i = 0; i < spriteRenders.Length; i++)
			{
				sourceColor[i] = spriteRenders[i].color;
				alphaZeroColor[i] = new Color(sourceColor[i].r, sourceColor[i].g, sourceColor[i].b, 0f);
			}
			// Half the blocks start invisible and fade in first; the rest start visible and fade
			// out first.
			if (Random.Range(0, 2) == 0)
			{
				disappear = false;
				for (int k = 0; k < spriteRenders.Length; k++)
				{
					spriteRenders[k].color = alphaZeroColor[k];
				}
			}
			else
			{
				disappear = true;
				for (int l = 0; l < spriteRenders.Length; l++)
				{
					spriteRenders[l].color = sourceColor[l];
				}
			}
			StartCoroutine(Blink());
		}

		private IEnumerator Blink()
		{
			while (true)
			{
				if (disappear)
				{
					Disappear();
					disappear = false;
				}
				else
				{
					Appear();
					disappear = true;
				}
				// The wait equals the fade duration, so each fade finishes just as the next one
				// begins.
				yield return new WaitForSeconds(Param);
			}
		}

		private void Disappear()
		{
			for (int i = 0; i < spriteRenders.Length; i++)
			{
				spriteRenders[i].DOKill();
				spriteRenders[i].DOColor(alphaZeroColor[i], Param).SetEase(Ease.InOutCirc);
			}
		}

		private void Appear()
		{
			for (int i = 0; i < spriteRenders.Length; i++)
			{
				spriteRenders[i].DOKill();
				spriteRenders[i].DOColor(sourceColor[i], Param).SetEase(Ease.InOutCirc);
			}
		}
	}
}
