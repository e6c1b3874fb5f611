using DG.Tweening;
using UnityEngine;

namespace RunawayDuffy
{
    /// <summary>
    /// 씬 전환 커튼. Close 로 커튼을 내리고, 호출한 쪽은 RollSpeed 초 뒤에 씬을 바꿉니다.
    /// </summary>
    public class CurtainControl : MonoBehaviour
    {
        #region Fields
        [SerializeField]
        private RectTransform curtain;          // 화면 위에서 대기하는 커튼 (anchoredPosition.y 0 = 화면을 덮음)

        [SerializeField]
        private float rollSpeed = 0.5f;
        #endregion

        #region Properties
        /// <summary>
        /// 커튼이 다 내려오는 시간(초).
        /// </summary>
        public float RollSpeed
        {
            get { return rollSpeed; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// 커튼을 내립니다.
        /// </summary>
        public void Close()
        {
            // With no curtain assigned nothing moves, but callers still wait RollSpeed before
            // switching.
            if (curtain == null)
            {
                return;
            }
            curtain.gameObject.SetActive(true);
            // Running tweens are killed first, so a second Close restarts the drop instead of
            // stacking tweens.
            curtain.DOKill();
            curtain.DOAnchorPosY(0f, rollSpeed).SetEase(Ease.OutQuad);
        }
        #endregion
    }
}
