using UnityEngine;
using SoldeTro;

namespace RunawayDuffy
{
    public class MapController : MonoSingleton<MapController>
    {
        private enum Type
        {
            Morning,
            Afternoon,
            Night
        }
        /// <summary>
        /// The bottom line of camera
        /// </summary>
        public float DeadLine { get; set; }
        /// <summary>
        /// The bottom line of floor that pheasants run around
        /// </summary>
        public float FloorLine { get; set; }
        /// <summary>
        /// Current background type
        /// </summary>
        [SerializeField]
        Type type;

        /// <summary>
        /// The background related
        /// </summary>

        [SerializeField]
        Sprite[] backgroundSprite;
        [SerializeField]
        Sprite[] floorSprite;
        [SerializeField]
        SpriteRenderer backgroundSpriteRender;
        [SerializeField]
        SpriteRenderer[] floorSpriteRender;

        Transform floorTransform;
        /// <summary>
        /// The distance difference between bottom of camera and bottom of floor
        /// </summary>
        float manualBottom = -14.4f;

        #region Unity Method
        private void Awake()
        {
            // Needs a direct child named "Floor"; otherwise Find returns null and this line
            // throws.
            floorTransform = transform.Find("Floor").transform;
            // With an orthographic size of 5, FloorLine becomes -14.4 + 5 = -9.4.
            FloorLine = manualBottom + Camera.main.orthographicSize;
            var floorSprite = floorTransform.GetComponentInChildren<SpriteRenderer>().sprite;
            // Sprite height is converted to world units. For example, 256 px at 100 pixels per
            // unit gives -14.4 + 2.56 = -11.84. This uses the sprite placed in the scene, because
            // Start swaps sprites only later.
            DeadLine = manualBottom + floorSprite.rect.size.y / floorSprite.pixelsPerUnit;
            floorTransform.position = Vector3.up * manualBottom;
        }

        private void Start()
        {
            // The enum order is used as the index into backgroundSprite and floorSprite, so both
            // need at least three entries.
            SetBackground((int)type);
        }
        #endregion

        private void SetBackground(int type)
        {
            backgroundSpriteRender.sprite = backgroundSprite[type];
            SetFloor(type);
        }

        private void SetFloor(int type)
        {
            for (int i = 0; i < floorSpriteRender.Length; ++i)
            {
                floorSpriteRender[i].sprite = floorSprite[type];
            }
        }
    }
}
