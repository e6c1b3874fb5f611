/*
 * Flies one shooting star from a jittered start point to a jittered end point one second after it
 * starts, then destroys the object one second after the move ends.
 */
using UnityEngine;
using DG.Tweening;

namespace RunawayDuffy {
  public class ShootingStarControl : MonoBehaviour {

    Vector3 startPosition;
    Vector3 endPosition;

    void Awake() {
      startPosition = new Vector3(-6.0f, 5.0f, 0.0f);
      endPosition = new Vector3(14.4f, 3.0f, 0.0f);
      Vector3 randomFactor = UnityEngine.Random.insideUnitSphere;
      // Zeroing z keeps the random jitter within the 2D plane.
      randomFactor.z = 0.0f;
      transform.position = startPosition + randomFactor;      
    }

    void Start() {
      Invoke("ShootingStar", 1);
    }

    void ShootingStar() {
      Vector3 randomFactor = UnityEngine.Random.insideUnitSphere;
      randomFactor.z = 0.0f;      
      transform.DOLocalMove(endPosition + randomFactor, 1f).OnComplete(()=>
      {
        Destroy(gameObject, 1f);
      });
    }
  }
}
