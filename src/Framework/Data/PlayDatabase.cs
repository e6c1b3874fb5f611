using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;

namespace SoldeTro
{
    /// <summary>
    /// 구버전 플레이 데이터 (LocalFileSystem 이전)
    /// @remark
    /// TData 를 BinaryFormatter 로 직렬화하여 Base64 문자열로 PlayerPrefs 에 저장합니다.
    /// </summary>
    public abstract class PlayDatabase<TSelf, TData> : MonoBehaviour
        where TSelf : PlayDatabase<TSelf, TData>
        where TData : struct
    {
        #region Variables
        private const string PlayDataKey = "APP_DATA_PLAYDATA";    // 플레이 데이터 저장 키 (Base64)
        private static TSelf instance = null;       // 인스턴스
        private TData playData;                     // 플레이 데이터
        #endregion

        #region Properties
        /// <summary>
        /// 플레이 데이터베이스 인스턴스
        /// </summary>
        public static TSelf Instance
        {
            get
            {
                if (instance == null)
                {
                    // Found lazily in the scene and never created. Stays null when no such
                    // component exists.
                    instance = FindObjectOfType<TSelf>();
                }
                return instance;
            }
        }

        /// <summary>
        /// 플레이 데이터
        /// </summary>
        protected TData PlayData
        {
            get { return playData; }
            set { playData = value; }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// 새 플레이 데이터 생성시 초기화
        /// </summary>
        public abstract void InitializePlayData();

        /// <summary>
        /// 플레이 데이터 로그 출력
        /// </summary>
        public abstract void PrintLog();
        #endregion

        #region Protected Methods
        /// <summary>
        /// 플레이 데이터를 저장합니다.
        /// </summary>
        protected void Serialize()
        {
            BinaryFormatter formatter = new BinaryFormatter();
            using (var stream = new MemoryStream())
            {
                // TData must be marked Serializable, or BinaryFormatter throws here.
                formatter.Serialize(stream, playData);
                // Base64 turns the binary stream into a string that PlayerPrefs can store.
                PlayerPrefs.SetString(PlayDataKey, Convert.ToBase64String(stream.ToArray()));
            }
        }

        /// <summary>
        /// 저장된 플레이 데이터를 불러옵니다. 없으면 새로 만듭니다.
        /// </summary>
        protected void Deserialize()
        {
            string text = PlayerPrefs.GetString(PlayDataKey, string.Empty);
            // A missing or empty key starts fresh data through InitializePlayData.
            if (string.IsNullOrEmpty(text))
            {
                playData = new TData();
                InitializePlayData();
                return;
            }

            try
            {
                using (var stream = new MemoryStream(Convert.FromBase64String(text)))
                {
                    BinaryFormatter formatter = new BinaryFormatter();
                    formatter.Binder = new SaveDataBinder<TData>();     // TData 와 그 필드의 타입만 허용
                    playData = (TData)formatter.Deserialize(stream);
                }
            }
            catch (Exception exc)
            {
                // Any failure, such as bad Base64, a type the binder rejects or a corrupt stream,
                // falls back to fresh data. The stored string stays until the next Serialize.
                Debug.LogWarning(">> PlayDatabase.Deserialize Error : " + exc.Message);
                playData = new TData();
                InitializePlayData();
            }
        }
        #endregion

        private void OnDestroy()
        {
            // Clears the cache only if it points at this object, so the next Instance access
            // searches the scene again.
            if (instance == this)
            {
                instance = null;
            }
        }
    }
}
