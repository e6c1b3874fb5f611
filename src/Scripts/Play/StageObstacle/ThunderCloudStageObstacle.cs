/*
 * Strikes lightning from a cloud on a fixed cycle: after a random first delay it plays thunder
 * every delay seconds, and if the player is inside the trigger at that moment it drops a stretched
 * bolt onto the player, followed by a shock effect and a thunder wound. Otherwise it drops an idle
 * bolt 20 units below the cloud. Trigger enter and exit only toggle innerRange, which the loop
 * reads at each strike.
 */
using UnityEngine;
using System;
using System.Collections;


namespace RunawayDuffy {
  public class ThunderCloudStageObstacle : Obstacle {
    [SerializeField]
    GameObject thunderBolt;
    [SerializeField]
    GameObject thunderBoltIdle;
    [SerializeField]
    GameObject shockEffct;
    [SerializeField]
    float delay = 3;
    float firstDelay;
    bool innerRange;
    ParticleSystemRenderer thundereBoltSystem;
    Transform thunderSoundTransform;

    protected void Start() {
      // The int Range(0, 5) gives 0 to 4, so the first strike comes after 0, 0.25, 0.5, 0.75 or 1
      // second.
      firstDelay = UnityEngine.Random.Range(0, 5) / 4.0f;
      StartCoroutine("StrikeThunder");
      thunderSoundTransform = transform.FindChild("ThunderAudioSource");
      thunderSoundTransform.position = new Vector3(transform.position.x, 0, transform.position.z);
      thunderSoundTransform.GetComponent<AudioSource>().volume = FXPlayer.Instance.Volume;
    }

    protected override void OnTriggerEnter2D(Collider2D other) {
      if (other.CompareTag("Player")) {
        innerRange = true;
      }
    }

    protected override void OnTriggerExit2D(Collider2D other) {
      if (other.CompareTag("Player")) {
        innerRange = false;
      }
    }
    IEnumerator StrikeThunder() {

      yield return new WaitForSeconds(firstDelay);
			while (true) {
				thunderSoundTransform.GetComponent<AudioSource>().Play();
        if (innerRange) {
          GameObject cloneObj = GameObject.Instantiate(thunderBolt);
          cloneObj.transform.SetParent(transform);
          cloneObj.transform.position = SoldeTro.MonoSingleton<DuffyStageController>.Transform.position;
          thundereBoltSystem = cloneObj.GetComponent<ParticleSystemRenderer>();
          thundereBoltSystem.renderMode = ParticleSystemRenderMode.Stretch;
          // The stretch length is the vertical gap from cloud to player, e.g. a cloud at y 8 and a
          // player at y 1 give 7.
          thundereBoltSystem.lengthScale = Mathf.Abs(transform.position.y - cloneObj.transform.position.y);
          // The shock effect and the wound follow the bolt 0.1 s later.
          yield return new WaitForSeconds(0.1f);
          GameObject shockEffObj = GameObject.Instantiate(shockEffct);
          shockEffObj.transform.SetParent(transform);
          shockEffObj.transform.position = SoldeTro.MonoSingleton<DuffyStageController>.Transform.position;
          SoldeTro.MonoSingleton<DuffyStageController>.Instance.Wound = DuffyStageController.DamageCategory.Thunder;
        } else {
          GameObject cloneObj = GameObject.Instantiate(thunderBoltIdle);
          cloneObj.transform.SetParent(transform);
          cloneObj.transform.position = new Vector3(transform.position.x, transform.position.y - 20f, 0f);
        }
        yield return new WaitForSeconds(delay);
      }
    }
  }
}
