/*
 * Traps the player in a spider web in stage mode, driving DuffyStageController: the web grows and
 * moves over the player, then the spider climbs to it and life is set to zero. Child objects found
 * in Awake are reset in Start, so the web starts hidden at the spider's spot at a tenth of full
 * size. A separate coroutine spawns a sparkle effect at a marker point at random intervals for as
 * long as the object lives.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

namespace RunawayDuffy {
  public class PineStageObstacle : Obstacle {
    [SerializeField]
    GameObject sharpEffect;
    [SerializeField]
    float caugthHeight;
    Transform sharpEffectPoint;
    GameObject spider;
    GameObject web;

    protected override void OnTriggerEnter2D(Collider2D other) {
      if (SoldeTro.MonoSingleton<DuffyStageController>.Instance.IsPlaying()) {
        if (other.CompareTag("Player")) {
          spider.GetComponent<Spine.Unity.SkeletonAnimation>().state.TimeScale = 0;
          spider.GetComponent<Spine.Unity.SkeletonAnimation>().state.SetAnimation(0, "Eat", true);
          SoldeTro.MonoSingleton<DuffyStageController>.Instance.Death = DuffyStageController.DeathCategory.Caught;
          // Random.insideUnitSphere is not flattened here, so the point can shift up to one unit
          // on every axis, z included.
          Vector3 caugthPos = transform.position + Vector3.up * caugthHeight + UnityEngine.Random.insideUnitSphere;
          SoldeTro.MonoSingleton<DuffyStageController>.Instance.GetCaughtByWeb(caugthPos);
          web.SetActive(true);
          web.transform.DOMove(caugthPos + Vector3.up * 1.2f, 0.5f);
          // The web scales from the 0.1 set in Start up to 1 over 0.5 s, and the spider's climb
          // and the life drop wait for that to finish.
          web.transform.DOScale(Vector3.one, 0.5f).SetEase(Ease.InQuint).OnComplete(() => {
            SoldeTro.MonoSingleton<DuffyStageController>.Instance.Struggle();
            spider.GetComponent<Spine.Unity.SkeletonAnimation>().state.TimeScale = 2;            
            spider.transform.DOMove(caugthPos + Vector3.up * 1.2f, 1.25f).OnComplete(() => {
              SoldeTro.MonoSingleton<DuffyStageController>.Instance.CurrentLife = 0;
              web.GetComponent<Spine.Unity.SkeletonAnimation>().state.TimeScale = 5;
            });
          });
        }
      }
    }

    void Awake() {
      sharpEffectPoint = transform.Find("SharpEffectPoint");
      spider = transform.FindChild("Spider").gameObject;
      web = transform.FindChild("Web").gameObject;
    }

    void Start() {
      web.transform.localScale = Vector3.one * 0.1f;
      web.transform.localPosition = spider.transform.localPosition;
      web.SetActive(false);
      StartCoroutine("Sparkle");
    }

    IEnumerator Sparkle() {
      yield return new WaitForSeconds(UnityEngine.Random.Range(1f, 5f));
      while (true) {
        GameObject cloneObj = GameObject.Instantiate(sharpEffect);
        cloneObj.transform.position = sharpEffectPoint.position;
        yield return new WaitForSeconds(UnityEngine.Random.Range(2f, 5f));
      }
    }
  }
}
