/*
 * Gives the hive one sideways kick when it first lands. On the first collision with a collider
 * tagged Floor, it applies a leftward impulse through its Rigidbody2D, and the hit flag blocks any
 * later kick.
 */
using UnityEngine;

namespace RunawayDuffy
{
    /// <summary>
    /// 蜂
    /// </summary>
    public class HiveControl : MonoBehaviour
    {
        /// <summary>
        /// 地面に当たったかどうか
        /// </summary>
        private bool hit = false;

        /// <summary>
        /// 衝突イベント
        /// </summary>
        private void OnCollisionEnter2D(Collision2D other)
        {
            if (other.collider.CompareTag("Floor") && !this.hit)
            {
                // The impulse (-10, 0) is applied at world point (0, -75); when that point is off
                // the body's centre of mass, the kick also adds spin.
                this.GetComponent<Rigidbody2D>().AddForceAtPosition(new Vector2(-10f, 0f), new Vector2(0f, -75f), ForceMode2D.Impulse);
                this.hit = true;
            }
        }
    }
}
