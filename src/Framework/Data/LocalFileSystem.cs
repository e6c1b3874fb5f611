using UnityEngine;

namespace SoldeTro
{
    /// <summary>
    /// 로컬 저장 데이터 관리 (게임 데이터, 언어, 실행 횟수)
    /// @remark
    /// TData 는 스스로 PlayerPrefs 에 저장합니다. 씬 전환시 파괴되지 않습니다.
    /// </summary>
    public abstract class LocalFileSystem<TSelf, TData> : MonoBehaviour
        where TSelf : LocalFileSystem<TSelf, TData>
        where TData : class, new()
    {
        #region Variables
        private const string PlayCountKey = "SoldeTro.LocalFileSystem.PlayCount";   // 실행 횟수 키 (구버전 APP_DATA_PLAY_COUNT 와 다름)
        private static TData fileData = new TData();                                // 게임 데이터
        private static TSelf instance = null;                                       // 인스턴스
        #endregion

        #region Properties
        /// <summary>
        /// 게임 데이터
        /// </summary>
        public static TData FileData
        {
            get { return fileData; }
        }

        /// <summary>
        /// 파일 시스템 인스턴스
        /// </summary>
        public static TSelf Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = FindObjectOfType<TSelf>();
                }
                return instance;
            }
        }

        /// <summary>
        /// 선택된 언어 (UnityEngine.SystemLanguage 값)
        /// </summary>
        public int Language
        {
            get { return LanguageDatabase.CurrentLanguageValue; }
            set { PlayerPrefs.SetInt(LanguageDatabase.LanguageKey, value); }
        }

        /// <summary>
        /// 게임 실행 횟수
        /// </summary>
        public int PlayCount
        {
            get { return PlayerPrefs.GetInt(PlayCountKey, 0); }
            set { PlayerPrefs.SetInt(PlayCountKey, value); }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// 게임 데이터 초기화 (최초 실행시 호출)
        /// </summary>
        public abstract void Initialize();

        /// <summary>
        /// 저장 데이터를 문자열로 반환
        /// </summary>
        public virtual string Print()
        {
            return "PlayCount : " + PlayCount + "\nLanguage : " + (SystemLanguage)Language + "\n";
        }
        #endregion

        #region Unity Methods
        /// <summary>
        /// 중복 제거, 씬 전환시 파괴 방지, 최초 실행시 초기화
        /// </summary>
        protected virtual void Awake()
        {
            if (instance != null && instance != this)
            {
                Destroy(this);
                return;
            }
            instance = (TSelf)this;
            DontDestroyOnLoad(transform.root.gameObject);

            // 최초 실행
            if (PlayCount == 0)
            {
                Initialize();
            }
            PlayCount++;
        }

        private void OnApplicationPause(bool pause)
        {
            if (pause)
            {
                PlayerPrefs.Save();
            }
        }

        private void OnApplicationQuit()
        {
            PlayerPrefs.Save();
        }

        private void OnDestroy()
        {
            if (instance == this)
            {
                instance = null;
            }
        }
        #endregion
    }
}
