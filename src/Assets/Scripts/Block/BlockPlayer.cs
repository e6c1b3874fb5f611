/*
 * Builds one stage's row of blocks from stored stage data, then plays them one at a time. Calling
 * OnCallBlock moves the index forward and starts the next block. OnStopBlock halts the current
 * block and compares its top height with the previous block's. That comparison decides whether the
 * stage controller gets a perfect match or a plain move. Once the index passes the last block, the
 * stage is marked as succeeded and cleared.
 */
using SoldeTro;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace RunawayDuffy
{
    public class BlockPlayer : MonoSingleton<BlockPlayer>
    {
        /// <summary>
        /// Top heights closer than this count as a match. For example, tops of 2.0 and 2.25 differ
        /// by 0.25, which scores a perfect.
        /// </summary>
        private const float MATCHINGPRECISION = 0.3f;

        [SerializeField]
        private GameObject[] blocks;

        [SerializeField]
        private int currentBlockIndex;

        [SerializeField]
        private List<Block> blockList = new List<Block>();

        public float StageWidth { get; set; }

        public int CurrentBlockIndex { get => currentBlockIndex; set => currentBlockIndex = value; }

        public Block PreviousBlock
        {
            get
            {
                // At index 0 this returns the first block, which is also CurrentBlock. Comparing
                // it with itself gives a diff of 0.
                if((CurrentBlockIndex - 1) < 0)
                {
                    return blockList[0];
                }

                return blockList[(CurrentBlockIndex - 1)];
            }
            
        }


        public Block CurrentBlock
        {
            get
            {
                return blockList[(CurrentBlockIndex)];
            }
        }

        public Block FirstBlock
        {
            get
            {
                return blockList[0];
            }
        }


        public Block LastBlock
        {
            get
            {
                return blockList[blockList.Count -1];
            }
        }

        public void OnStopBlock()
        {
            CurrentBlock.StopBlock();

            CheckMatchingPreviousBlock();
        }
       
        public void OnCallBlock()
        {

            // The index is only advanced while the stage is playing.
            if (!DuffyStageController.Instance.IsPlaying())
            {
                return;
            }

            // The index is incremented before the block is started, so starting from 0 plays index
            // 1 first, and a Start block at index 0 is never started here.
            CurrentBlockIndex++;

            

            if (CurrentBlockIndex < blockList.Count)
            {
                PlayBlock(CurrentBlockIndex);
                
            } else
            {
                // Running past the last block ends the stage: it is marked as succeeded, cleared,
                // and the reward is granted.
                EndGenerateBlock();

                // 모든 블록이 멈추었다 : 끝임
                DuffyStageController.Instance.ClearStage();

                // 보상획득
                PlayRewardControl.Instance.GetReward();
            }
        }


        public void EndGenerateBlock()
        {
            DuffyStageController.Instance.State = DuffyStageController.DuffyState.Succeed;
        }


        public void DeleteFakeBlock()
        {

            // The index is not advanced here. Removing the entry shifts the next block into the
            // same index, which is then played. This path clears the stage without granting a
            // reward.
            Block currentBlock = blockList[CurrentBlockIndex];
            blockList.Remove(currentBlock);
            GameObject.Destroy(currentBlock.gameObject);

            if (CurrentBlockIndex < blockList.Count)
            {
                PlayBlock(CurrentBlockIndex);

            }
            else
            {
                EndGenerateBlock();

                // 모든 블록이 멈추었다 : 끝임
                DuffyStageController.Instance.ClearStage();
            }
        }

        private void Start()
        {
            StageData currentStageData = StageDatabase.GetStageData(FileSystem.FileData.CurrentStage);
            FillStageBlockData(currentStageData);

            GoalController.Instance.SelectGoal(currentStageData.Story[0]);
        }

        private void Update()
        {
            for (int i = 0; i < blockList.Count; i++)
            {
                // Inactive objects and Fixed blocks are skipped. Only visible blocks in the Active
                // state get per-frame behaviour.
                if(blockList[i].gameObject.activeSelf == true && blockList[i].State == Block.BlockState.Active)
                {
                    blockList[i].UpdateBehavior();

                }
            }
        }


        private IEnumerator StartPlayBlock(float delay)
        {
            // The index is reset before the wait, so the OnCallBlock after the delay plays index
            // 1.
            CurrentBlockIndex = 0;
            yield return new WaitForSeconds(delay);

            OnCallBlock();
        }


        private void PlayBlock(int currentBlokcId)
        {
            blockList[currentBlokcId].StartBlock(DuffyStageController.Instance.transform.position.y);
        }

        private void CheckMatchingPreviousBlock()
        {
            float diff = (PreviousBlock.TopHeight - CurrentBlock.TopHeight);
            if (Mathf.Abs(diff) < MATCHINGPRECISION)
            {
                // On a match, the current block is aligned to the previous one and a perfect is
                // reported. Otherwise the perfect combo is cancelled, and the move receives both
                // blocks.
                CurrentBlock.MatchOtherBlock(PreviousBlock);
                DuffyStageController.Instance.CallPerfect();
                DuffyStageController.Instance.Move(CurrentBlock);
            }
            else
            {
                DuffyStageController.Instance.CanclePerfectCombo();
                DuffyStageController.Instance.Move(CurrentBlock, PreviousBlock);
            }
        }



        private void FillStageBlockData(StageData stageData)
        {
            int blockCount = stageData.BlockType.Length;

            float stageWidth = 0;
            for (int i = 0; i < blockCount; i++)
            {
                // A -1 entry ends the block list early, so later entries in the arrays are
                // ignored.
                if(stageData.BlockType[i] == -1)
                {
                    break;
                }

                GameObject blockObj = Instantiate(blocks[stageData.BlockType[i]]);
                blockObj.transform.SetParent(this.transform);


                if (i == 0)
                {
                    blockObj.transform.position = new Vector3(0, 0, 0);
                    // StageWidth tracks the right edge of the row so far. For example, with a
                    // first block 2 wide and a second 4 wide, the second is centred at 1 + 2 = 3
                    // and the edge becomes 5.
                    stageWidth += blockObj.GetComponent<Block>().HalfWidth;
                }
                    

                if (i > 0)
                {
                    blockObj.transform.position = new Vector3(stageWidth + blockObj.GetComponent<Block>().HalfWidth, 0, 0);
                    // Fake blocks add no width, so the next block is placed at the same position
                    // as the fake.
                    if (stageData.BlockType[i] != (int)BlockCategory.Fake)
                    {
                        stageWidth += blockObj.GetComponent<Block>().Width;
                    }
                }
                    

                // Behaviour, Speed and Param are read at index i, so each array must cover every
                // entry up to the terminator.
                blockObj.GetComponent<Block>().Behavior = (Block.BehaviorCategory)stageData.Behaviour[i];
                blockObj.GetComponent<Block>().Speed = stageData.Speed[i];
                blockObj.GetComponent<Block>().Param = stageData.Param[i];




                // Start and Static blocks take their top height from Param. They stay visible in
                // the Fixed state, so Update never drives them.
                if (stageData.BlockType[i] == (int)BlockCategory.Start) // Start Stage Block
                {
                    blockObj.GetComponent<StartStageBlock>().SetTopPositonY(stageData.Param[i]);
                    blockObj.GetComponent<StartStageBlock>().State = Block.BlockState.Fixed;
                    blockList.Add(blockObj.GetComponent<Block>());
                    continue;
                }

                if (stageData.BlockType[i] == (int)BlockCategory.Static) // 고정
                {
                    blockObj.GetComponent<StaticStageBlock>().SetTopPositonY(stageData.Param[i]);
                    blockObj.GetComponent<StaticStageBlock>().State = Block.BlockState.Fixed;
                    blockList.Add(blockObj.GetComponent<Block>());
                    continue;
                }

                // Playable blocks are hidden until they are played.
                blockObj.GetComponent<Block>().State = Block.BlockState.Active;

                blockObj.SetActive(false);

                blockList.Add(blockObj.GetComponent<Block>());
            }

            StageWidth = stageWidth;
        }


        private void DestoryFakeBlock()
        {
            // A particle effect is looked up by name and destroyed. The current block is hidden
            // but stays in blockList.
            GameObject.Destroy(GameObject.Find("CFXM3_FallingLeaves(Clone)"));

            CurrentBlock.gameObject.SetActive(false);
        }

        private void RestoreBlock()
        {
            // After two seconds, raycasting on the panel's parent canvas is turned back on and the
            // next block is called.
            StartCoroutine(Utility.DelayAction(2, delegate { 
                PlayStagePanelControl.Instance.GetComponentInParent<GraphicRaycaster>().enabled = true;
            }));
            Invoke("OnCallBlock", 2);
        }
    }
}
