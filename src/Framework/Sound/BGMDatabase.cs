using UnityEngine;

namespace SoldeTro
{
    /// <summary>
    /// 배경음 데이터베이스 (카테고리 인덱스별 AudioClip)
    /// </summary>
    public class BGMDatabase : Singleton<BGMDatabase>
    {
        #region Variables
        private AudioClip[] clips = null;       // 배경음 클립
        #endregion

        #region Public Methods
        /// <summary>
        /// 배경음 클립이 채워졌는지 여부
        /// </summary>
        public bool IsFilledData()
        {
            return clips != null && clips.Length > 0;
        }

        /// <summary>
        /// 배경음 클립 등록 (인덱스 = 카테고리)
        /// </summary>
        public void LoadAudioClip(AudioClip[] audioClips)
        {
            clips = audioClips;
        }

        /// <summary>
        /// 카테고리의 배경음 클립 (없으면 null)
        /// </summary>
        public AudioClip GetClip(int key)
        {
            if (clips == null || key < 0 || key >= clips.Length)
            {
                return null;
            }
            return clips[key];
        }
        #endregion

        #region Unity Methods
        /// <summary>
        /// 같은 오브젝트의 BGMPlayer 에 데이터베이스 연결
        /// </summary>
        protected virtual void Awake()
        {
            BGMPlayer player = GetComponent<BGMPlayer>();
            if (player != null)
            {
                player.SetDatabase(this);
            }
        }
        #endregion
    }
}
