using UnityEngine;
using UnityEngine.UI;

namespace SoldeTro
{
    /// <summary>
    /// 다국어 텍스트 : 키에 해당하는 현재 언어의 문자열을 Text 에 표시
    /// </summary>
    [RequireComponent(typeof(Text))]
    public class LanguageString : MonoBehaviour
    {
        #region Variables
        [SerializeField]
        private string stringKey;       // 문자열 키
        #endregion

        #region Properties
        /// <summary>
        /// 문자열 키 (설정 즉시 텍스트 갱신)
        /// </summary>
        public string StringKey
        {
            get { return stringKey; }
            set
            {
                stringKey = value;
                UpdateText();
            }
        }
        #endregion

        #region Unity Methods
        private void OnEnable()
        {
            UpdateText();
        }

        private void Start()
        {
            UpdateText();
        }
        #endregion

        #region Private Methods
        // 현재 언어로 텍스트 갱신
        private void UpdateText()
        {
            Text text = GetComponent<Text>();
            if (text != null && !string.IsNullOrEmpty(stringKey))
            {
                text.text = LanguageDatabase.GetString(stringKey);
            }
        }
        #endregion
    }
}
