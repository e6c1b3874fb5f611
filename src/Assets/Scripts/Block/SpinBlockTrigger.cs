/*
 * Forwards a Player-tagged collider entering or leaving this object's trigger to the start and end
 * callbacks that SpinBlock sets; a callback that is not set is skipped.
 */
using UnityEngine;
using System;

namespace RunawayDuffy
{
    public class SpinBlockTrigger : MonoBehaviour
    {
        /// <summary>
        /// The setters replace any earlier callback, so only the last one assigned is invoked.
        /// </summary>
        private Action stingStart, stingEnd;

        public Action StingStart
        {
            set
            {
                stingStart = value;
            }
        }

        public Action StingEnd
        {
            set
            {
                stingEnd = value;
            }
        }

        private void OnTriggerEnter2D(Collider2D other)
        {
            if (other.CompareTag("Player"))
            {
                if (stingStart != null)
                {
                    stingStart.Invoke();
                }
            }
        }

        private void OnTriggerExit2D(Collider2D other)
        {
            if (other.CompareTag("Player"))
            {
                if (stingEnd != null)
                {
                    stingEnd.Invoke();
                }
            }
        }
    }
}
