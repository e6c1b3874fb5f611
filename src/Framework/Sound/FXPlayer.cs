using UnityEngine;

namespace SoldeTro
{
    /// <summary>
    /// 효과음 재생
    /// @remark
    /// 볼륨(0 또는 1)은 PlayerPrefs 에 저장되어 씬 전환, 재실행 후에도 유지됩니다.
    /// </summary>
    public class FXPlayer : Singleton<FXPlayer>
    {
        #region Variables
        private const string VolumeKey = "SoldeTro.FXPlayer.Volume";   // 볼륨 저장 키 (백분율)
        private const float DefaultLength = 0.1f;                       // 클립이 없을때 재생 시간
        private FXDatabase database = null;                             // 효과음 데이터베이스
        #endregion

        #region Properties
        /// <summary>
        /// 효과음 볼륨 (0 : 끔, 1 : 켬)
        /// </summary>
        public float Volume
        {
            get { return PlayerPrefs.GetInt(VolumeKey, 100) / 100f; }
            set { PlayerPrefs.SetInt(VolumeKey, Mathf.RoundToInt(value * 100f)); }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// 효과음 데이터베이스 연결
        /// </summary>
        public void SetDatabase(FXDatabase fxDatabase)
        {
            database = fxDatabase;
        }

        /// <summary>
        /// 카테고리의 효과음 재생
        /// </summary>
        /// <returns>효과음 길이(초) : 재생이 끝날 때까지 기다릴 시간</returns>
        public float Play(int index)
        {
            if (database == null)
            {
                database = FXDatabase.Instance;
            }
            return Play(database != null ? database.GetPrefab(index) : null);
        }

        /// <summary>
        /// 효과음 프리팹(AudioSource) 재생
        /// </summary>
        /// <returns>효과음 길이(초) : 재생이 끝날 때까지 기다릴 시간</returns>
        public float Play(GameObject fxPrefab)
        {
            AudioSource prefabSource = fxPrefab != null ? fxPrefab.GetComponent<AudioSource>() : null;
            if (prefabSource == null || prefabSource.clip == null)
            {
                return DefaultLength;
            }

            float length = prefabSource.clip.length;
            if (Volume > 0f)
            {
                // 씬 전환 중에도 끝까지 재생되도록 플레이어 아래에 생성
                GameObject fx = Instantiate(fxPrefab);
                fx.transform.SetParent(transform);
                AudioSource source = fx.GetComponent<AudioSource>();
                source.volume = Volume;
                source.Play();
                Destroy(fx, length);
            }
            return length;
        }
        #endregion
    }
}
