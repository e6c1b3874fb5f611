/*
 * Moves this object down from local y 1.5 toward 0 at 5 units per second, then jumps it back up.
 * It is hidden at Awake, shown by Play and hidden by Stop.
 */
using UnityEngine;

namespace RunawayDuffy {
    public class ConfusionPlayer : MonoBehaviour {
        bool playing = false;

        void Awake() {
            gameObject.SetActive(false);
        }

        void OnEnable() {
            playing = true;
            transform.localPosition = new Vector3(0, 1.5f, 0);
        }

        public void Play() {
            gameObject.SetActive(true);
        }

        public void Stop() {
            playing = false;
            gameObject.SetActive(false);
        }

        void FixedUpdate() {
            if (playing) {
                transform.localPosition += Vector3.down * Time.deltaTime * 5;
                // Starting at 1.5, each loop lasts about 1.5 / 5 = 0.3 s.
                if (transform.localPosition.y < 0) {
                    transform.localPosition = new Vector3(0, 1.5f, 0);
                }
            }
        }
    }
}
