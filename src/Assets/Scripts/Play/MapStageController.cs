/*
 * Sets up the stage's ground from the current stage's data. Awake computes FloorLine and DeadLine
 * and moves the floor to the stage bottom; other controllers read DeadLine, for example the
 * enemy's Initialize. Start then picks the background and floor sprites using the stage's Type as
 * an index.
 */
using UnityEngine;

namespace RunawayDuffy
{
    public class MapStageController : SoldeTro.MonoSingleton<MapStageController>
    {
        public float DeadLine { get; set; }
        public float FloorLine { get; set; }
        private float manualBottom = -14.4f;

        private enum Type
        {
            Morning, Afternoon, Night
        }
        private Type type;

        [SerializeField]
        private Sprite[] backgroundSprite;

        [SerializeField]
        private Sprite[] floorSprite;

        [SerializeField]
        private SpriteRenderer backgroundSpriteRender;

        [SerializeField]
        private SpriteRenderer[] floorSpriteRender;

        private StageData stageData;
        private Transform floorTransform;

        void Awake()
        {
            // Requires a child named "Floor".
            floorTransform = transform.Find("Floor").transform;
            
            stageData = StageDatabase.GetStageData(FileSystem.FileData.CurrentStage);
            // Stage bottom plus the camera's orthographic half-height.
            FloorLine = stageData.StageBottom + Camera.main.orthographicSize;

            Sprite sprite = floorTransform.GetComponentInChildren<SpriteRenderer>().sprite;
            // Stage bottom plus the height of the first floor sprite in world units; a 256 px tall
            // sprite at 100 pixels per unit gives bottom + 2.56.
            DeadLine = stageData.StageBottom + sprite.rect.size.y / sprite.pixelsPerUnit;

            floorTransform.position = new Vector3(0.0f, stageData.StageBottom, 0.0f);
        }

        private void Start()
        {
            SetBackground(stageData.Type);
        }

        /// <summary>
        /// type must be a valid index into both backgroundSprite and floorSprite.
        /// </summary>
        private void SetBackground(int type)
        {
            backgroundSpriteRender.sprite = this.backgroundSprite[type];
            SetFloor(type);
        }

        private void SetFloor(int type)
        {
            // Every floor renderer gets the same sprite.
            for (int i = 0; i < floorSpriteRender.Length; i++)
            {
                floorSpriteRender[i].sprite = floorSprite[type];
            }
        }
    }
}
