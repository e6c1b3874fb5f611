/*
 * The play-scene controller turns on tutorial mode in Awake when the saved progressed stage is at
 * most 3. The flag is static, so it outlives the scene, and Awake never sets it back to false.
 */
using UnityEngine;
using SoldeTro;

namespace RunawayDuffy
{
    public class PlayControl : SceneControl<PlayControl>
    {
        public const int PLAYCOIN = 1;

        static bool tutorialMode = false;
        public static bool TutorialMode
        {
            get
            {
                return tutorialMode;
            }
            set
            {
                tutorialMode = value;
            }
        }
        public static int MaxTutorialStage
        {
            get
            {
                return 3;
            }
        }

        #region Unity Method
        protected override void Awake()
        {
            base.Awake();
            // For example, ProgressedStage 3 enables the tutorial, while 4 leaves the flag
            // unchanged.
            if (LocalFileSystem<FileSystem, GameData>.FileData.ProgressedStage <= MaxTutorialStage)
                tutorialMode = true;
        }
        #endregion
    }
}
