/*
 * Runs two endless sky coroutines: one twinkles a random star particle system every 3 to 5
 * seconds, the other spawns a shooting star at once and then every 15 to 20 seconds, calling the
 * registered callback each time.
 */
using UnityEngine;
using DG.Tweening;
using SoldeTro;
using System.Collections;

namespace RunawayDuffy {
  public class StarControl : MonoSingleton<StarControl> {
    [SerializeField]
    ParticleSystem[] starTwinkles;
    [SerializeField]
    GameObject shootingStar;

    System.Action startShooting;
    public System.Action OnStartShooting { set { startShooting = value; } }


    void Start() {
      StartCoroutine("TwinkleStar");
      StartCoroutine("PlayShootingStar");
    }

    IEnumerator TwinkleStar() {
      while (true) {        
        yield return new WaitForSeconds(UnityEngine.Random.Range(3f, 5f));
        // The int Range excludes 3, so only indices 0 to 2 are picked.
        starTwinkles[UnityEngine.Random.Range(0,3)].Play();
      }
    }

    IEnumerator PlayShootingStar() {
      while (true) {
        Instantiate(shootingStar);
        if (startShooting != null) { startShooting(); }
        yield return new WaitForSeconds(UnityEngine.Random.Range(15f, 20f));
      }
    }

  }
}
