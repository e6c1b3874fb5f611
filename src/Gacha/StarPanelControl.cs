using SoldeTro;
using UnityEngine;
using UnityEngine.UI;

namespace RunawayDuffy
{
    /// <summary>
    /// 별 패널. 자식 Text 에 보유 별 수를 보여줍니다 (IncubationControl 이 이 Text 로 별을 셉니다).
    /// </summary>
    public class StarPanelControl : MonoBehaviour
    {
        #region Unity
        /// <summary>
        /// Reads the saved total once; the Text changes later only when something else writes to
        /// it.
        /// </summary>
        private void Start()
        {
            GetComponentInChildren<Text>().text = LocalFileSystem<FileSystem, GameData>.FileData.Star.ToString();
        }
        #endregion
    }
}
