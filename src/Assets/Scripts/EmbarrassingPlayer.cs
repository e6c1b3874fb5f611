/*
 * Moves the embarrassment effect downward in one of two modes. Play runs a single DOTween move of
 * anchored y to 50 over 0.75 s and deactivates the object at the end. PlayLoop and StopLoop
 * instead toggle the loop flag that FixedUpdate checks. While it is set, the element slides down
 * at SPEED units per second and snaps back to (0, 150) whenever anchored y reaches 50 or below.
 */
using UnityEngine;
using DG.Tweening;

namespace RunawayDuffy
{
    /// <summary>
    /// 恥ずかしがる演出を上から下へ動かすやつ
    /// </summary>
    public class EmbarrassingPlayer : MonoBehaviour
    {
        /// <summary>
        /// 速さ
        /// </summary>
        private const float SPEED = 250f;

        /// <summary>
        /// ループ再生
        /// </summary>
        private bool loop = false;

        /// <summary>
        /// 再生
        /// </summary>
        public void Play()
        {
            // OnStart places the element at (0, 150) when the tween begins. OnComplete hides the
            // whole GameObject, so a later Play needs it activated first, as
            // ActorSquirrel.Embarrass does.
            this.GetComponent<RectTransform>().DOAnchorPosY(50f, 0.75f)
                .OnStart(() => this.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, 150f))
                .OnComplete(() => this.gameObject.SetActive(false));
        }

        /// <summary>
        /// ループ再生
        /// </summary>
        public void PlayLoop()
        {
            // PlayLoop does not activate the GameObject, and FixedUpdate only runs while it is
            // active.
            this.loop = true;
            this.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, 150f);
        }

        /// <summary>
        /// ループ停止
        /// </summary>
        public void StopLoop()
        {
            this.loop = false;
            this.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, 150f);
            this.gameObject.SetActive(false);
        }

        /// <summary>
        /// 固定更新処理
        /// </summary>
        private void FixedUpdate()
        {
            if (this.loop)
            {
                // 下に移動させる
                var rectTransform = this.GetComponent<RectTransform>();
                // Inside FixedUpdate, Time.deltaTime is the fixed step, so the fall is 250 units
                // per second regardless of frame rate; going from y 150 to 50 takes 0.4 s.
                rectTransform.localPosition += Vector3.down * Time.deltaTime * SPEED;

                // 一定の座標になったら初期位置に戻す
                if (this.GetComponent<RectTransform>().anchoredPosition.y <= 50f)
                {
                    // Resetting x to 0 as well as y to 150 keeps every pass on the same vertical
                    // line.
                    this.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, 150f);
                }
            }
        }
    }
}
