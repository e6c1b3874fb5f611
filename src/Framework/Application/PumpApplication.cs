using UnityEngine;

namespace SoldeTro
{
    /// <summary>
    /// 게임 디바이스에 실행시 화면비등 계산한다.
    /// </summary>
    public abstract class PumpApplication : Singleton<PumpApplication>
    {
        /// <summary>
        /// 스크린 비율
        /// @remark
        /// 게임 대상 기기에 실행시 기기의 화면 비율
        /// </summary>
        public enum ScreenRatio
        {
            NONE = -1,
            RATIO16X9,
            RATIO16X10,
            RATIO3X2,
            RATIO4x3
        }
        private ScreenRatio screenRatio;        // 스크린 화면 비율
        /// <summary>
        /// 어플리케이션의 화면 비율을 반환
        /// </summary>
        public ScreenRatio Ratio
        {
            get
            {
                return screenRatio;
            }
            set
            {
                screenRatio = value;
            }
        }
        /// <summary>
        /// 어플리케이션 초기 설정
        /// </summary>
        private void Awake()
        {
            // 스마트폰 화면 꺼짐 방지
            Screen.sleepTimeout = SleepTimeout.NeverSleep;
            // 안드로이드 back key 비활성화
            Input.backButtonLeavesApp = false;
            // 화면 비율 설정
            CalculateRatio();
            // 씬 전환시 파괴 방지
            DontDestroyOnLoad(this);
        }
        /// <summary>
        /// 화면비 계산
        /// </summary>
        private void CalculateRatio()
        {
            // Cast before dividing so the aspect ratio keeps its fraction. Portrait screens give a
            // value below 1 and end up as NONE.
            float ratio = (float)Screen.width / Screen.height;

            // Checked from widest to narrowest, so the first threshold met wins. 1920x1080 gives
            // 1.777 (16:9), 1280x800 gives 1.6 (16:10), 960x640 gives 1.5 (3:2), 1024x768 gives
            // 1.333 (4:3).
            if (ratio >= 1.77f)
            {
                screenRatio = ScreenRatio.RATIO16X9;
            }
            else if (ratio >= 1.59f)
            {
                screenRatio = ScreenRatio.RATIO16X10;
            }
            else if (ratio >= 1.50f)
            {
                screenRatio = ScreenRatio.RATIO3X2;
            }
            else if (ratio >= 1.33f)
            {
                screenRatio = ScreenRatio.RATIO4x3;
            }
            else
            {
                // Anything narrower than 1.33, including every portrait resolution, has no ratio
                // category.
                screenRatio = ScreenRatio.NONE;
            }
        }
    }
}
