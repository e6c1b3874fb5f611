using System;
using UnityEngine;
using UnityEngine.UI;

namespace SoldeTro
{
    /// <summary>
    /// 조건부 버튼 동작
    /// @remark
    /// 하위 클래스는 Awake 에서 CheckConstraint 와 콜백 등록 후 base.Awake() 를 호출합니다.
    /// </summary>
    [RequireComponent(typeof(Button))]
    public abstract class ButtonAction : MonoBehaviour
    {
        #region Variables
        private Action click = null;        // 클릭시 콜백
        private Action active = null;       // 조건 만족시 콜백
        private Action disable = null;      // 조건 불만족시 콜백
        #endregion

        #region Properties
        /// <summary>
        /// 버튼 동작 조건 만족 여부
        /// </summary>
        protected bool Constraint { get; set; }
        #endregion

        #region Public Methods
        /// <summary>
        /// 버튼 동작 조건 검사 (Constraint 설정)
        /// </summary>
        public abstract void CheckConstraint();
        #endregion

        #region Protected Methods
        /// <summary>
        /// 클릭 이벤트 등록
        /// </summary>
        protected void OnClickEvent(Action action)
        {
            click = action;
        }

        /// <summary>
        /// 조건 만족시 호출될 이벤트 등록
        /// </summary>
        protected void OnSetActive(Action action)
        {
            active = action;
        }

        /// <summary>
        /// 조건 불만족시 호출될 이벤트 등록
        /// </summary>
        protected void OnSetDisable(Action action)
        {
            disable = action;
        }

        /// <summary>
        /// 버튼 클릭 연결, 조건에 따라 활성/비활성 이벤트 호출
        /// </summary>
        protected virtual void Awake()
        {
            GetComponent<Button>().onClick.AddListener(() =>
            {
                if (click != null)
                {
                    click();
                }
            });

            Action action = Constraint ? active : disable;
            if (action != null)
            {
                action();
            }
        }
        #endregion
    }
}
