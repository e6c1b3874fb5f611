/*
 * Makes the "×" image pulse without end. A coroutine started in Start tweens its scale to 1.5 and
 * back to 1, with each wait equal to the 0.2 s tween, giving one 0.4 s beat per loop.
 */
using System.Collections;
using UnityEngine;
using DG.Tweening;

namespace RunawayDuffy
{
    /// <summary>
    /// 犬蜂
    /// </summary>
    public class DogBeeControl : MonoBehaviour
    {
        /// <summary>
        /// 「×」画像
        /// </summary>
        [SerializeField]
        private RectTransform wrongRectTransform;

        /// <summary>
        /// 開始
        /// </summary>
        private void Start()
        {
            // The coroutine is started by name. The loop never exits on its own; Unity ends it
            // when this GameObject is deactivated or destroyed.
            this.StartCoroutine("GetAngry");
        }

        /// <summary>
        /// 怒る
        /// </summary>
        private IEnumerator GetAngry()
        {
            while (true)
            {
                wrongRectTransform.DOScale(1.5f, 0.2f);
                yield return new WaitForSeconds(0.2f);
                wrongRectTransform.DOScale(1f, 0.2f);
                yield return new WaitForSeconds(0.2f);
            }
        }
    }
}
