/*
 * Swallows the player when it enters the trigger during play: the snake snatches at triple speed,
 * the player is sent to a point 1 left of and 5.5 below the snake, and 1.5 seconds later life
 * drops to zero, the costume is hidden and the digest animation plays at normal speed.
 */
using UnityEngine;
using System.Collections;

namespace RunawayDuffy {
  public class SnakeObstacle : Obstacle {

    Spine.Unity.SkeletonAnimation skeletonAnimation;

    /// <summary>
    /// The skeleton is cached in Start, so the trigger handler relies on Start having run first.
    /// </summary>
    protected void Start() {
      skeletonAnimation = GetComponent<Spine.Unity.SkeletonAnimation>();
    }

    protected override void OnTriggerEnter2D(Collider2D other) {
      if (SoldeTro.MonoSingleton<DuffyController>.Instance.IsPlaying()) {
        if (other.CompareTag("Player")) {
          skeletonAnimation.state.TimeScale = 3;
          skeletonAnimation.state.SetAnimation(0, "Snatch", false);
          SoldeTro.MonoSingleton<DuffyController>.Instance.GoToSnakeMouse(transform.position + new Vector3(-1f, -5.5f, 0f));
          SoldeTro.MonoSingleton<DuffyController>.Instance.Death = DuffyController.DeathCategory.Swallowed;
          StartCoroutine(this.Digest(1.5f));
        }
      }
    }
    IEnumerator Digest(float delay) {
      yield return new WaitForSeconds(delay);
      SoldeTro.MonoSingleton<DuffyController>.Instance.CurrentLife = 0;
      SoldeTro.MonoSingleton<DuffyController>.Instance.GetComponentInChildren<CostumeAssetLoader>().gameObject.SetActive(false);
      skeletonAnimation.state.TimeScale = 1;
      skeletonAnimation.state.SetAnimation(0, "Digest", false);
    }
  }
}
