/*
 * Shows a finger guide until its button's guide is marked done in PlayerPrefs. Each guide adds
 * itself to a static list in Awake and leaves it in OnDestroy, so TurnOff can store a condition as
 * done and hide every registered guide for it at once. Start hides a guide whose stored flag is
 * already nonzero. Initialize only writes 0 to every key, so guides already hidden stay inactive
 * until they are loaded again.
 */
using System.Collections.Generic;
using UnityEngine;

namespace RunawayDuffy
{
    /// <summary>
    /// 손가락 가이드. 조건의 PlayerPrefs 키 "Guide" + 조건 이 0 인 동안만 보입니다.
    /// </summary>
    public class FingerGuideControl : MonoBehaviour
    {
        #region Types
        /// <summary>
        /// 가이드가 가리키는 버튼.
        /// </summary>
        public enum ConditionType
        {
            /// <summary>
            /// Keys are built from these names, not their numbers, so renaming a member leaves its
            /// old saved flag unused, while reordering does not.
            /// </summary>
            UseCostumeButton,
            LobbyCostumeButton,
            LobbyModeButton,
            GachaButton,
            HalloweenButton,
            RewardAdsButton,
            PresentButton
        }
        #endregion

        #region Fields
        private static readonly List<FingerGuideControl> guides = new List<FingerGuideControl>();

        [SerializeField]
        private ConditionType condition;
        #endregion

        #region Static Methods
        /// <summary>
        /// 모든 가이드를 처음 상태(보임)로 되돌립니다.
        /// </summary>
        public static void Initialize()
        {
            foreach (ConditionType type in System.Enum.GetValues(typeof(ConditionType)))
            {
                PlayerPrefs.SetInt(Key(type), 0);
            }
        }

        /// <summary>
        /// 가이드를 끝냈다고 기록하고 그 가이드를 숨깁니다.
        /// </summary>
        public static void TurnOff(ConditionType type)
        {
            PlayerPrefs.SetInt(Key(type), 1);
            foreach (FingerGuideControl guide in guides)
            {
                if (guide != null && guide.condition == type)
                {
                    guide.gameObject.SetActive(false);
                }
            }
        }

        private static string Key(ConditionType type)
        {
            // For example, GachaButton gives the key "GuideGachaButton".
            return "Guide" + type;
        }
        #endregion

        #region Unity
        private void Awake()
        {
            guides.Add(this);
        }

        private void Start()
        {
            if (PlayerPrefs.GetInt(Key(condition), 0) != 0)
            {
                gameObject.SetActive(false);
            }
        }

        private void OnDestroy()
        {
            guides.Remove(this);
        }
        #endregion
    }
}
