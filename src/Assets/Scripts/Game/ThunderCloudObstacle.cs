/*
 * Runs a cloud hazard that strikes again and again. It starts after a random delay, then repeats
 * every delay seconds: it plays the thunder sound, then either strikes the player or drops an idle
 * bolt. The trigger callbacks set innerRange, which records whether the player is inside the
 * cloud's area. A strike stretches a bolt from the cloud down to the player. After 0.1 s it spawns
 * a shock effect and sets DuffyController's Wound to Thunder.
 */
using UnityEngine;
using System.Collections;
using SoldeTro;

namespace RunawayDuffy {
    public class ThunderCloudObstacle : Obstacle {
        [SerializeField]
        float delay = 3;
        float firstDelay;

        [SerializeField]
        GameObject thunderBolt;
        [SerializeField]
        GameObject thunderBoltIdle;
        [SerializeField]
        GameObject shockEffct;

        bool innerRange = false;

        ParticleSystemRenderer thundereBoltSystem;

        Transform thunderSoundTransform;

        void Start() {
            // Integer Random.Range(0, 5) gives 0 to 4, so the first strike waits 0, 0.25, 0.5,
            // 0.75 or 1 s. This spreads out clouds created together.
            firstDelay = Random.Range(0, 5) / 4.0f;
            // The coroutine waits before its first use of thunderSoundTransform, which lets the
            // lines below assign it first.
            StartCoroutine("StrikeThunder");

            thunderSoundTransform = transform.FindChild("ThunderAudioSource");
            thunderSoundTransform.position = new Vector3(transform.position.x, 0, transform.position.z);
            // Volume is read once here, so later FXPlayer volume changes do not reach this cloud.
            thunderSoundTransform.GetComponent<AudioSource>().volume = FXPlayer.Instance.Volume;
        }

        protected override void OnTriggerEnter2D(Collider2D other) {
            if (other.CompareTag("Player"))
                innerRange = true;
        }

        protected override void OnTriggerExit2D(Collider2D other) {
            if (other.CompareTag("Player"))
                innerRange = false;
        }

        IEnumerator StrikeThunder() {
            yield return new WaitForSeconds(firstDelay);

            while (true) {
                thunderSoundTransform.GetComponent<AudioSource>().Play();

                // Read once per strike. The damage below still lands if the player leaves during
                // the 0.1 s wait.
                if (innerRange) {
                    GameObject cloneObj = Instantiate(thunderBolt);
                    cloneObj.transform.SetParent(transform);
                    cloneObj.transform.position = DuffyController.Transform.position;
                    thundereBoltSystem = cloneObj.GetComponent<ParticleSystemRenderer>();
                    thundereBoltSystem.renderMode = ParticleSystemRenderMode.Stretch;
                    // Bolt length equals the vertical gap between cloud and player. For example, a
                    // cloud at y 10 and a player at y 2 give 8.
                    thundereBoltSystem.lengthScale = Mathf.Abs(transform.position.y - cloneObj.transform.position.y);

                    yield return new WaitForSeconds(0.1f);

                    GameObject shockEffObj = Instantiate(shockEffct);
                    shockEffObj.transform.SetParent(transform);
                    shockEffObj.transform.position = DuffyController.Transform.position;

                    DuffyController.Instance.Wound = DuffyController.DamageCategory.Thunder;
                }
                else {
                    GameObject cloneObj = Instantiate(thunderBoltIdle);
                    cloneObj.transform.SetParent(transform);
                    cloneObj.transform.position = new Vector3(transform.position.x, transform.position.y - 20, 0);
                }

                yield return new WaitForSeconds(delay);
            }
        }
    }
}
