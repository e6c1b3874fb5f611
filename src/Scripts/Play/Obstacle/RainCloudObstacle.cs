/*
 * Tracks how many rain clouds the player is under through the controller's shared WetCount,
 * applying a wetting wound once per second while inside and keeping the confusion player running
 * only while the count is above zero.
 */
using UnityEngine;
using System.Collections;


namespace RunawayDuffy {
  public class RainCloudObstacle : Obstacle {

    Transform rainSoundTransform;
    protected override void OnTriggerEnter2D(Collider2D other) {
      if (other.CompareTag("Player")) {
        StartCoroutine("GetWet");
        // Counting instead of setting a flag lets overlapping clouds stack; only the first cloud
        // entered starts the confusion effect here.
        SoldeTro.MonoSingleton<DuffyController>.Instance.WetCount++;        
        if (SoldeTro.MonoSingleton<DuffyController>.Instance.WetCount == 1) {
          SoldeTro.MonoSingleton<DuffyController>.Instance.ConfusionPlayer.Play();
        }
      }
    }

    protected override void OnTriggerExit2D(Collider2D other) {
      if (other.CompareTag("Player")) {
        StopCoroutine("GetWet");
        SoldeTro.MonoSingleton<DuffyController>.Instance.WetCount--;
      }
    }

    void Start() {
      rainSoundTransform = transform.FindChild("RainAudioSource");
      // Puts the rain sound at ground height y = 0 under the cloud, keeping its x and z.
      rainSoundTransform.position = new Vector3(transform.position.x, 0, transform.position.z);
      rainSoundTransform.GetComponent<AudioSource>().volume = FXPlayer.Instance.Volume;
    }

    void FixedUpdate() {      
      if (SoldeTro.MonoSingleton<DuffyController>.Instance.WetCount <= 0) {
        SoldeTro.MonoSingleton<DuffyController>.Instance.ConfusionPlayer.Stop();                
      } else {
        SoldeTro.MonoSingleton<DuffyController>.Instance.ConfusionPlayer.Play();
      }
    }

    IEnumerator GetWet() {
      while (true) {
        SoldeTro.MonoSingleton<DuffyController>.Instance.Wound = DuffyController.DamageCategory.Wetting;
        yield return new WaitForSeconds(1.0f);
      }
    }
  }
}
