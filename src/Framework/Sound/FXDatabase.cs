using UnityEngine;

namespace SoldeTro
{
    /// <summary>
    /// 효과음 데이터베이스 (카테고리 인덱스별 AudioSource 프리팹)
    /// </summary>
    public class FXDatabase : Singleton<FXDatabase>
    {
        #region Variables
        private GameObject[] prefabs = null;        // 효과음 프리팹
        #endregion

        #region Public Methods
        /// <summary>
        /// 효과음 프리팹이 채워졌는지 여부
        /// </summary>
        public bool IsFilledData()
        {
            return prefabs != null && prefabs.Length > 0;
        }

        /// <summary>
        /// 효과음 프리팹 등록 (인덱스 = 카테고리)
        /// </summary>
        public void LoadFXPrefab(GameObject[] fxPrefabs)
        {
            prefabs = fxPrefabs;
        }

        /// <summary>
        /// 카테고리의 효과음 프리팹 (없으면 null)
        /// </summary>
        public GameObject GetPrefab(int index)
        {
            if (prefabs == null || index < 0 || index >= prefabs.Length)
            {
                return null;
            }
            return prefabs[index];
        }
        #endregion

        #region Unity Methods
        /// <summary>
        /// 같은 오브젝트의 FXPlayer 에 데이터베이스 연결
        /// </summary>
        protected virtual void Awake()
        {
            FXPlayer player = GetComponent<FXPlayer>();
            if (player != null)
            {
                player.SetDatabase(this);
            }
        }
        #endregion
    }
}
