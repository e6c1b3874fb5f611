/*
 * In the Play scene, plays the current stage's track from saved data; in any other scene, plays
 * the track set in the inspector, passing true either way.
 */
using UnityEngine;
using SoldeTro;

namespace RunawayDuffy
{
    public class PlayBGMPlayer : MonoBehaviour
    {
        [SerializeField]
        BGMCategory bgm;

        void Start()
        {
            if (SceneManager.Scene == SceneCategory.Play)
            {
                BGMPlayer.Instance.Play(StageDatabase.GetStageBGM(LocalFileSystem<FileSystem, GameData>.FileData.CurrentStage), true);
            }
            else
            {
                BGMPlayer.Instance.Play(bgm, true);
            }
        }
    }
}
