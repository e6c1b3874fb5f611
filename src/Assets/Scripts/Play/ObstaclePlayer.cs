/*
 * Builds the stage's obstacles once in Start from the current stage data, in a top row and a
 * bottom row. Each row array has one slot per block width, starting at the first block's top x. A
 * slot value of -1 leaves that slot empty; any other value is both the prefab index and the
 * ObstacleCategory assigned to the instance. BlockPlayer's FirstBlock must already exist when
 * Start runs.
 */
using System.Collections.Generic;
using SoldeTro;
using UnityEngine;

namespace RunawayDuffy
{
    public class ObstaclePlayer : Singleton<ObstaclePlayer>
    {
        [SerializeField]
        private GameObject[] obstaclePrefabs;

        [SerializeField]
        private List<GameObject> topObstacleList = new List<GameObject>();

        [SerializeField]
        private List<GameObject> bottomObstacleList = new List<GameObject>();

        private StageData stageData;

        private bool topActive;
        private float topObstaclePositionX;
        private float bottomObstaclePositionX;

        private float cameraWidth;
        private float doubleCameraWidth;

        private void Awake()
        {
            this.bottomObstaclePositionX = 4096 * 0.001f;
            this.cameraWidth = Camera.main.orthographicSize * Screen.width / Screen.height;
            this.doubleCameraWidth = cameraWidth * 2.0f;
        }

        private void Start()
        {
            stageData = StageDatabase.GetStageData(FileSystem.FileData.CurrentStage);

            GenerateTopObstacle();
            GenerateBottomObstacle();
        }

        /// <summary>
        /// TopObstaclePos must have at least as many entries as TopObstacle, since both are indexed
        /// by i.
        /// </summary>
        private void GenerateTopObstacle()
        {
            for (int i = 0; i < stageData.TopObstacle.Length; i++)
            {
                if (stageData.TopObstacle[i] == -1)
                {
                    continue;
                }

                // The slot value is used unchecked as an index into obstaclePrefabs and as the
                // category.
                GameObject go = Instantiate(obstaclePrefabs[stageData.TopObstacle[i]]);
                go.GetComponent<Obstacle>().Type = (ObstacleCategory)stageData.TopObstacle[i];
                go.transform.SetParent(this.transform);
                // x = first block top x + i × block width; with top x 0 and width 10, slot 3 lands
                // at x 30. y is taken as stored.
                go.transform.position = new Vector3(BlockPlayer.Instance.FirstBlock.Top.x + i * BlockPlayer.Instance.FirstBlock.Width, stageData.TopObstaclePos[i], 0.0f);
            }
        }

        private void GenerateBottomObstacle()
        {
            for (int i = 0; i < stageData.BottomObstacle.Length; i++)
            {
                if (stageData.BottomObstacle[i] == -1)
                {
                    continue;
                }

                GameObject go = Instantiate(obstaclePrefabs[stageData.BottomObstacle[i]]);
                go.GetComponent<Obstacle>().Type = (ObstacleCategory)stageData.BottomObstacle[i];
                go.transform.SetParent(this.transform);
                // Bottom-row heights are stored relative to a fixed -14.4 offset added here,
                // unlike the top row, whose values are used as they are.
                go.transform.position = new Vector3(BlockPlayer.Instance.FirstBlock.Top.x + i * BlockPlayer.Instance.FirstBlock.Width, stageData.BottomObstaclePos[i] + -14.4f, 0.0f);
            }
        }
    }
}
