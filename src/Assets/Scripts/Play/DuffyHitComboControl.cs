/*
 * Plays one randomly picked hit sound at the shared effects volume when the object starts, and
 * destroys the whole object when its pop-up animation calls OnExitPopUpAnimation.
 */
using UnityEngine;

namespace RunawayDuffy
{
    [RequireComponent(typeof(AudioSource))]
	public class DuffyHitComboControl : MonoBehaviour
    {
		[SerializeField]
		AudioClip[] hitSounds;

        AudioSource audioSource;

		public void OnExitPopUpAnimation()
		{
			Destroy(gameObject);
		}

        void Awake()
        {
            audioSource = GetComponent<AudioSource>();
        }

        void Start()
        {
            audioSource.volume = FXPlayer.Instance.Volume;
            // Integer Random.Range excludes its upper bound, so the index runs from 0 to Length -
            // 1; with an empty array the index is 0 and the lookup throws.
            audioSource.clip = hitSounds[Random.Range(0, hitSounds.Length)];
            audioSource.Play();
        }
	}
}
