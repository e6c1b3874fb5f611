/*
 * Coroutine that waits the given seconds, then runs the action if it is not null.
 */
using System.Collections;

using UnityEngine;

namespace SoldeTro
{
    public static class Utility
    {
        public static IEnumerator DelayAction(this float delay, System.Action act)
        {
            yield return new WaitForSeconds(delay);
            if (act != null)
                act();
        }
    }
}
