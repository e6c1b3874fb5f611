using UnityEngine;
using System.Collections.Generic;
using SoldeTro;

namespace RunawayDuffy
{
    /// <summary>
    /// Keeps bottom and top obstacles in lists ordered by x, with the oldest at index 0. Each one
    /// that falls behind the camera is replaced by a new one further ahead.
    /// </summary>
    public class ObstacleGenerator : Singleton<ObstacleGenerator>
    {
        /// <summary>
        /// The list of obstacles that could be at bottom
        /// </summary>
        [SerializeField]
        GameObject[] obstaclePrefabs;
        /// <summary>
        /// The list of obstacles that could be top
        /// </summary>
        [SerializeField]
        List<GameObject> topObstacleList = new List<GameObject>();
        /// <summary>
        /// The list of obstacles that could be bottom
        /// </summary>
        [SerializeField]
        List<GameObject> bottomObstacleList = new List<GameObject>();
        /// <summary>
        /// The data we need to have
        /// </summary>
        StageData stageData;

        /// <summary>
        /// Flag which decides whether generating top obstacle or not.
        /// </summary>
        bool topActive;
        /// <summary>
        /// The x position that next top obstacle will be instantiated at 
        /// </summary>
        float topObstaclePositionX;
        /// <summary>
        /// The x position that next bottom obstacle will be instantiated at 
        /// </summary>
        float bottomObstaclePositionX;
        /// <summary>
        /// The size of camera view
        /// </summary>
        float cameraWidth;
        /// <summary>
        /// The doubled size of camera view
        /// </summary>
        float doubleCameraWidth;

        /// <summary>
        /// The progress count current stage will get rain at
        /// </summary>
        int rainStartTime;
        /// <summary>
        /// The progress count current stage will get thunder at
        /// </summary>
        int thunderStartTime;

        /// <summary>
        /// Function that instantiate and append obstacle to bottom list
        /// </summary>
        public void FillBottomObstacle()
        {
            // Get random obstacle
            ObstacleCategory cat;
            // Prefabs are indexed by the ObstacleCategory value, so obstaclePrefabs must follow
            // the enum order. Each call moves bottomObstaclePositionX forward by 2 to 4 blocks of
            // 2.048, which is 4.096 to 8.192 units.
            float height;
            // The int overload excludes the max, so this yields 0, 1 or 2, each about one third of
            // the time; default takes 2.
            switch (Random.Range(0, 3))
            {
                case 0:
                    // set category type
                    cat = ObstacleCategory.PineSmall;
                    // get random height between range
                    height = Random.Range(-16.4f, -14.4f);
                    break;
                case 1:
                    // set category type
                    cat = ObstacleCategory.PineMiddle;
                    // get random height between range
                    height = Random.Range(-19.4f, -17.4f);
                    break;
                default:
                    // set category type
                    cat = ObstacleCategory.PineBig;
                    // get random height between range
                    height = Random.Range(-21.4f, -19.4f);
                    break;
            }
            // instantiate object
            var go = Object.Instantiate(obstaclePrefabs[(int)cat]);
            // cache value
            go.GetComponent<Obstacle>().Type = cat;
            // set position
            go.transform.localPosition = new Vector3(bottomObstaclePositionX, height);
            // set as a child
            go.transform.SetParent(transform);
            // add to list
            bottomObstacleList.Add(go);

            // set next spawning position
            // add random distance 2 to 4 block length
            bottomObstaclePositionX += 2.048f * Random.Range(2, 5);
        }

        /// <summary>
        /// function that instantiate and appned obstace to top list
        /// </summary>
        /// <param name="startX"> previously appended obstacles right position </param>
        public void FillTopObstacle(float startX = -1)
        {
            // cache current height of duffy
            float duffyHeight = DuffyController.Transform.position.y;
            // The new object has no parent when localPosition is set, so that value is its world
            // position, and SetParent keeps it. Each call moves topObstaclePositionX forward by 5
            // to 9 blocks, which is 10.24 to 18.432 units.
            ObstacleCategory cat;
            float height;
            // check if startX value is inserted
            if (startX > 0)
            {
                // Only a positive startX moves the spawn point; the default -1, zero or any
                // negative value keeps the running position.
                topObstaclePositionX = startX;
            }
            // Check if this stage require rain or not
            if (DuffyController.Instance.ProgressCount >= thunderStartTime)
            {
                // From thunderStartTime on, the odds are 40% solo, 30% thunder, 20% triple and 10%
                // quintuple. All heights are 7.2 to 10.8 above Duffy's height at the moment of
                // spawning.
                float rand = Random.value;
                // Get random obstacle
                if (rand < 0.4f)
                {
                    cat = ObstacleCategory.RainCloudSolo;
                    height = Random.Range(duffyHeight + 7.2f, duffyHeight + 10.8f);
                }
                else if (rand < 0.7f)
                {
                    cat = ObstacleCategory.ThunderCloud;
                    height = Random.Range(duffyHeight + 7.2f, duffyHeight + 10.8f);
                }
                else if (rand < 0.9f)
                {
                    cat = ObstacleCategory.RainCloudTriple;
                    height = Random.Range(duffyHeight + 7.2f, duffyHeight + 10.8f);
                }
                else
                {
                    cat = ObstacleCategory.RainCloudQuintuple;
                    height = Random.Range(duffyHeight + 7.2f, duffyHeight + 10.8f);
                }
            }
            else
            {
                // Before thunder starts, the odds are 50% solo, 40% triple and 10% quintuple.
                float rand = Random.value;
                // if not, generate without thunder obstacle
                if (rand < 0.5f)
                {
                    cat = ObstacleCategory.RainCloudSolo;
                    height = Random.Range(duffyHeight + 7.2f, duffyHeight + 10.8f);
                }
                else if (rand < 0.9f)
                {
                    cat = ObstacleCategory.RainCloudTriple;
                    height = Random.Range(duffyHeight + 7.2f, duffyHeight + 10.8f);
                }
                else
                {
                    cat = ObstacleCategory.RainCloudQuintuple;
                    height = Random.Range(duffyHeight + 7.2f, duffyHeight + 10.8f);
                }
            }
            // Instantiate object
            var go = Object.Instantiate(obstaclePrefabs[(int)cat]);
            // cache value
            go.GetComponent<Obstacle>().Type = cat;
            // set position
            go.transform.localPosition = new Vector3(topObstaclePositionX, height);
            // set as a child
            go.transform.SetParent(transform);
            // add to list
            topObstacleList.Add(go);

            // Set next spawning position
            // add random distance 5 to 9 block length
            topObstaclePositionX += 2.048f * Random.Range(5, 10);
        }

        #region Unity Method
        private void Awake()
        {
            // initialize distance to first obstacle
            bottomObstaclePositionX = 4.096f;
            // orthographicSize is half the view height, so this is half the view width. For
            // example, size 5 on a 1920x1080 screen gives about 8.89.
            cameraWidth = Camera.main.orthographicSize * Screen.width / Screen.height;
            doubleCameraWidth = cameraWidth * 2;
        }

        private void Start()
        {
            // Five bottom obstacles must exist before the first FixedUpdate, because it reads
            // bottomObstacleList[0] directly.
            for (int i = 0; i < 5; ++i)
            {
                FillBottomObstacle();
            }
            // top obstacles are not active, yet
            topActive = false;
            // setting condition which decides whether current stage will trigger rain or not
            rainStartTime = Random.Range(20, 30);
            // setting condition which decides whether current stage will trigger thunder or not
            thunderStartTime = Random.Range(40, 50);
        }

        private void FixedUpdate()
        {
            // An obstacle counts as gone once its x is more than half a view width behind the
            // camera centre. At most one is recycled per fixed step, and each recycle adds a new
            // one, so the list stays at five.
            if (Camera.main.transform.position.x - bottomObstacleList[0].transform.position.x > cameraWidth)
            {
                // get first obstacle on list
                var bottomObstacle = bottomObstacleList[0];
                bottomObstacleList.RemoveAt(0);
                // Destroy object
                Destroy(bottomObstacle);
                FillBottomObstacle();

                // Start instantiating top list if condition is right or previous obstacles are out of sight
                if (DuffyController.Instance.ProgressCount >= rainStartTime && !topActive)
                {
                    // This is set first so the block runs only once. The first top obstacle starts
                    // at the next bottom spawn x and two more follow, giving three top obstacles.
                    topActive = true;
                    FillTopObstacle(bottomObstaclePositionX);
                    for (int i = 0; i < 2; ++i)
                    {
                        FillTopObstacle();
                    }
                }

                if (topActive)
                {
                    // Top obstacles are checked only on a step that recycles a bottom one, and at
                    // most one is recycled per such step.
                    if (Camera.main.transform.position.x - topObstacleList[0].transform.position.x > cameraWidth)
                    {
                        // get first obstacle on list
                        var topObstacle = topObstacleList[0];
                        topObstacleList.RemoveAt(0);
                        // Destroy object
                        Destroy(topObstacle);
                        FillTopObstacle();
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Places stage-defined obstacles one block width apart, starting from the first block's
        /// top; -1 marks an empty slot. TopObstaclePos must be at least as long as TopObstacle.
        /// </summary>
        private void GenerateTopObstacle()
        {
            for (int i = 0; i < stageData.TopObstacle.Length; ++i)
            {
                if (stageData.TopObstacle[i] == -1)
                    continue;
                var cloneObj = Instantiate(obstaclePrefabs[stageData.TopObstacle[i]]);
                cloneObj.GetComponent<Obstacle>().Type = (ObstacleCategory)stageData.TopObstacle[i];
                cloneObj.transform.SetParent(transform);
                cloneObj.transform.position = new Vector3(BlockGenerator.Instance.FirstBlock.Top.x + i * BlockGenerator.Instance.FirstBlock.Width, stageData.TopObstaclePos[i], 0f);
            }
        }

        private void GenerateBottomObstacle()
        {
            for (int i = 0; i < stageData.BottomObstacle.Length; ++i)
            {
                if (stageData.BottomObstacle[i] == -1)
                    continue;
                var cloneObj = Instantiate(obstaclePrefabs[stageData.BottomObstacle[i]]);
                cloneObj.GetComponent<Obstacle>().Type = (ObstacleCategory)stageData.BottomObstacle[i];
                cloneObj.transform.SetParent(transform);
                // Bottom heights from the stage data are offsets from -14.4, the top of the
                // PineSmall height range.
                cloneObj.transform.position = new Vector3(BlockGenerator.Instance.FirstBlock.Top.x + i * BlockGenerator.Instance.FirstBlock.Width, stageData.BottomObstaclePos[i] + -14.4f, 0f);
            }
        }
    }
}
