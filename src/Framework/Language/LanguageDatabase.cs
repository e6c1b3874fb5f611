using System.Collections.Generic;
using UnityEngine;

namespace SoldeTro
{
    /// <summary>
    /// 다국어 문자열 데이터베이스
    /// @remark
    /// 현재 언어는 LocalFileSystem.Language 값이며, 데이터가 없는 언어는 영어로 표시합니다.
    /// </summary>
    public class LanguageDatabase : MonoBehaviour
    {
        #region Variables
        internal const string LanguageKey = "SoldeTro.LocalFileSystem.Language";   // 언어 저장 키 (구버전 APP_DATA_LANGUAGE 와 다름)
        private static Dictionary<SystemLanguage, Dictionary<string, string>> languageTables = new Dictionary<SystemLanguage, Dictionary<string, string>>();
        #endregion

        #region Properties
        // 저장된 언어 값 (없으면 기기 언어)
        internal static int CurrentLanguageValue
        {
            get { return PlayerPrefs.GetInt(LanguageKey, (int)Application.systemLanguage); }
        }

        /// <summary>
        /// 현재 표시 언어 (데이터가 없는 언어는 영어)
        /// </summary>
        public static SystemLanguage CurrentLanguage
        {
            get
            {
                SystemLanguage language = (SystemLanguage)CurrentLanguageValue;
                return languageTables.ContainsKey(language) ? language : SystemLanguage.English;
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// 언어별 문자열 테이블 등록
        /// </summary>
        public static void AddLanguageData(SystemLanguage language, Dictionary<string, string> table)
        {
            languageTables[language] = table;
        }

        /// <summary>
        /// 현재 언어의 문자열 (없으면 영어, 그래도 없으면 키)
        /// </summary>
        public static string GetString(string key)
        {
            if (languageTables.Count == 0)
            {
                LanguageDatabase database = FindObjectOfType<LanguageDatabase>();
                if (database != null)
                {
                    database.LoadAll();
                }
            }

            Dictionary<string, string> table;
            string text;
            if (languageTables.TryGetValue(CurrentLanguage, out table) && table.TryGetValue(key, out text))
            {
                return text;
            }
            if (languageTables.TryGetValue(SystemLanguage.English, out table) && table.TryGetValue(key, out text))
            {
                return text;
            }
            return key;
        }
        #endregion

        #region Unity Methods
        /// <summary>
        /// 모든 언어 데이터 불러오기
        /// </summary>
        protected virtual void Awake()
        {
            LoadAll();
        }
        #endregion

        #region Load Methods
        // 모든 언어 불러오기
        private void LoadAll()
        {
            LoadEnglish();
            LoadKorean();
            LoadChineseSimplified();
            LoadChineseTraditional();
            LoadJapanese();
            LoadGerman();
            LoadFrench();
            LoadItalian();
            LoadSpanish();
            LoadPortuguese();
            LoadRussian();
            LoadArabic();
            LoadIndonesian();
            LoadTurkish();
            LoadVietnamese();
        }

        /// <summary> 영어 데이터 (AddLanguageData 로 등록) </summary>
        protected virtual void LoadEnglish() { }
        /// <summary> 한국어 데이터 </summary>
        protected virtual void LoadKorean() { }
        /// <summary> 중국어(간체) 데이터 </summary>
        protected virtual void LoadChineseSimplified() { }
        /// <summary> 중국어(번체) 데이터 </summary>
        protected virtual void LoadChineseTraditional() { }
        /// <summary> 일본어 데이터 </summary>
        protected virtual void LoadJapanese() { }
        /// <summary> 독일어 데이터 </summary>
        protected virtual void LoadGerman() { }
        /// <summary> 프랑스어 데이터 </summary>
        protected virtual void LoadFrench() { }
        /// <summary> 이탈리아어 데이터 </summary>
        protected virtual void LoadItalian() { }
        /// <summary> 스페인어 데이터 </summary>
        protected virtual void LoadSpanish() { }
        /// <summary> 포르투갈어 데이터 </summary>
        protected virtual void LoadPortuguese() { }
        /// <summary> 러시아어 데이터 </summary>
        protected virtual void LoadRussian() { }
        /// <summary> 아랍어 데이터 </summary>
        protected virtual void LoadArabic() { }
        /// <summary> 인도네시아어 데이터 </summary>
        protected virtual void LoadIndonesian() { }
        /// <summary> 터키어 데이터 </summary>
        protected virtual void LoadTurkish() { }
        /// <summary> 베트남어 데이터 </summary>
        protected virtual void LoadVietnamese() { }
        #endregion
    }
}
