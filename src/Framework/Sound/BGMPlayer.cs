using UnityEngine;

namespace SoldeTro
{
    /// <summary>
    /// 배경음 재생 (한 번에 한 곡)
    /// @remark
    /// 볼륨(0 또는 1)은 PlayerPrefs 에 저장되어 씬 전환, 재실행 후에도 유지됩니다.
    /// </summary>
    public class BGMPlayer : Singleton<BGMPlayer>
    {
        #region Variables
        private const string VolumeKey = "SoldeTro.BGMPlayer.Volume";  // 볼륨 저장 키 (백분율)
        private BGMDatabase database = null;                            // 배경음 데이터베이스
        private AudioSource audioSource = null;                         // 배경음 오디오 소스
        private int currentKey = -1;                                    // 현재(마지막) 배경음 카테고리
        #endregion

        #region Properties
        /// <summary>
        /// 배경음 볼륨 (0 : 끔, 1 : 켬)
        /// </summary>
        public float Volume
        {
            get { return PlayerPrefs.GetInt(VolumeKey, 100) / 100f; }
            set
            {
                PlayerPrefs.SetInt(VolumeKey, Mathf.RoundToInt(value * 100f));
                Source.volume = value;
            }
        }

        // 배경음 오디오 소스
        private AudioSource Source
        {
            get
            {
                if (audioSource == null)
                {
                    audioSource = GetComponent<AudioSource>();
                    if (audioSource == null)
                    {
                        audioSource = gameObject.AddComponent<AudioSource>();
                    }
                }
                return audioSource;
            }
        }

        // 배경음 데이터베이스 (연결 전이면 찾아서 사용)
        private BGMDatabase Database
        {
            get
            {
                if (database == null)
                {
                    database = BGMDatabase.Instance;
                }
                return database;
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// 배경음 데이터베이스 연결
        /// </summary>
        public void SetDatabase(BGMDatabase bgmDatabase)
        {
            database = bgmDatabase;
        }

        /// <summary>
        /// 카테고리의 배경음 재생 (같은 곡이 재생 중이면 이어서 재생)
        /// @remark
        /// 볼륨이 0 이면 곡만 기억하고 Play() 로 재개합니다.
        /// </summary>
        public void Play(int key, bool loop)
        {
            AudioClip clip = Database != null ? Database.GetClip(key) : null;
            bool playing = Source.isPlaying && key == currentKey && Source.clip == clip;
            currentKey = key;
            Source.loop = loop;
            if (playing)
            {
                return;
            }
            Source.Stop();
            Source.clip = clip;
            Play();
        }

        /// <summary>
        /// 0 ~ key 카테고리 중 임의의 배경음 재생
        /// </summary>
        public void PlayRandom(int key, bool loop)
        {
            Play(Random.Range(0, key + 1), loop);
        }

        /// <summary>
        /// 마지막 배경음 재생 (볼륨이 켜져 있을때)
        /// </summary>
        public void Play()
        {
            Source.volume = Volume;
            if (Source.clip != null && Volume > 0f && !Source.isPlaying)
            {
                Source.Play();
            }
        }

        /// <summary>
        /// 배경음 정지
        /// </summary>
        public void Stop()
        {
            Source.Stop();
        }
        #endregion
    }
}
