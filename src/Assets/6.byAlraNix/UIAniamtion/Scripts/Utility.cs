using System.Collections;

using UnityEngine;

namespace SoldeTro
{
    public class Utility : MonoBehaviour
    {
        public static IEnumerator DelayAction(float delay, System.Action act)
        {
            yield return new WaitForSeconds(delay);
            if (act != null)
                act();
        }
    }
}
