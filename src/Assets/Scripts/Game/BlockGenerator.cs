/*
 * Builds the chain of blocks for one challenge, placing each new block just to the right of the
 * last one. A queue of BlockData is refilled in batches. A five-step level schedule
 * (blockLevelTypeList, indexed by typeCount) picks each batch, and each batch also sets the speed,
 * fake chance and gold chance that OnCallBlock uses. OnCallBlock spawns a fake block, a gold block
 * or the next queued block. OnStopBlock freezes the current block, compares its height with the
 * previous one and tells DuffyController how to move. Update destroys blocks that have scrolled
 * past the left of the view and drives the active ones.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using SoldeTro;

namespace RunawayDuffy {
    public class BlockGenerator : MonoSingleton<BlockGenerator> {
        public enum ChallengeType {
            Mountain,
            Cliff,
            BirdForest
        }

        public enum BlockLevelType {
            Level0,
            Level1,
            Level2,
            Level3,
            Reward
        }

        /// <summary>
        /// Its values are stored as ints in BlockData.Behaviour, but GenerateBlock casts that int
        /// to Block.BehaviorCategory, so the numbers picked in CreateMountainBlockData are read
        /// against that enum.
        /// </summary>
        enum BehaviourType {
            OneDirection,
            ZigZag,
            Random,
            Up
        }

        /// <summary>
        /// World-unit tolerance on the top-height difference: 0.2 counts as a perfect match, 0.3
        /// does not.
        /// </summary>
        const float MATCHINGPRECISION = 0.3f;
        /// <summary>
        /// Added to a batch's base speed once per refill, so base 12 at blockLevel 5 gives 12 + 5 *
        /// 0.4 = 14.
        /// </summary>
        const float SPEEDUPAMOUNT = 0.4f;

        [SerializeField]
        ChallengeType challengeType;

        /// <summary>
        /// Prefabs indexed by (int)BlockCategory and by BlockData.BlockType, so their order must
        /// follow the BlockCategory values.
        /// </summary>
        [SerializeField]
        GameObject[] blocks;

        /// <summary>
        /// Spawned blocks in placement order, oldest first. The last entry is the newest block, and
        /// new blocks are placed against it.
        /// </summary>
        [SerializeField]
        List<Block> blockList = new List<Block>();
        Queue<BlockData> blockDataQueue = new Queue<BlockData>();

        /// <summary>
        /// Copy of the queue length taken on each NextBlockData read; no other code in this class
        /// reads it.
        /// </summary>
        [SerializeField]
        int queueCount;

        /// <summary>
        /// Counts refills made through FillNewBlocks. The batch from InitializeBlocks and the first
        /// refill both use level 0, because the increment follows the fill.
        /// </summary>
        int blockLevel;
        /// <summary>
        /// Position in blockLevelTypeList for the next batch, from 0 to 4.
        /// </summary>
        int typeCount;
        /// <summary>
        /// Fake blocks spawned in a row. OnCallBlock stops at two and resets it on any other spawn.
        /// </summary>
        int fakeGenerationCount;
        float currentBlockSpeed;
        /// <summary>
        /// These chances belong to the most recently filled batch. A refill happens while up to
        /// four older blocks are still queued, so the new chances already apply to those blocks.
        /// </summary>
        float currentFakeChance;
        float currentGoldChance;

        BlockLevelType currentBlockLevelType;
        BlockCategory currentBlockType;
        List<BlockCategory> blockTypeList;
        List<BlockLevelType> blockLevelTypeList;

        public ChallengeType CurrentChallengeType {
            get { return challengeType; }
        }

        public int BlockLevel {
            get { return blockLevel; }
        }

        /// <summary>
        /// With only one block in the list, this returns the same block as CurrentBlock.
        /// </summary>
        public Block PreviousBlock {
            get {
                if (blockList.Count - 2 < 0)
                    return blockList[0];
                else
                    return blockList[blockList.Count - 2];
            }
        }

        public Block CurrentBlock {
            get { return blockList[blockList.Count - 1]; }
        }

        public Block FirstBlock {
            get { return blockList[0]; }
        }

        public Block LastBlock {
            get { return blockList[blockList.Count - 1]; }
        }

        /// <summary>
        /// Refills while four or fewer entries remain, so the queue normally stays ahead. It
        /// returns null only if a fill added nothing and the queue was already empty.
        /// </summary>
        public BlockData? NextBlockData {
            get {
                if (blockDataQueue.Count <= 4)
                    FillNewBlocks();

                queueCount = blockDataQueue.Count;

                if (blockDataQueue.Count > 0)
                    return blockDataQueue.Dequeue();
            
                return null;
            }
        }

        // Externally Call Functions
        public void OnStopBlock() {
            // The block must be stopped first so that its final TopHeight is compared.
            CurrentBlock.StopBlock();
            CheckMatchingPreviousBlock();
        }

        public void OnCallBlock() {
            if (!DuffyController.Instance.IsPlaying())
                return;

            // Random.value is in 0..1. For example, with a fake chance of 0.1, about one call in
            // ten spawns a fake, but never three in a row.
            if (Random.value < currentFakeChance && fakeGenerationCount < 2) {
                fakeGenerationCount++;
                GenerateFakeBlock(currentBlockSpeed);
            }
            else {
                fakeGenerationCount = 0;

                // Fake and gold spawns do not take an entry from the queue, so queued data waits
                // for the next normal spawn.
                if (Random.value <= currentGoldChance)
                    GenerateGoldBlock(currentBlockSpeed);
                else {
                    var blockInfo = NextBlockData;

                    if (blockInfo != null) 
                        GenerateBlock(blockInfo.Value);
                }
            }
        }

        public void EndGenerateBlock() {
            DuffyController.Instance.State = DuffyController.DuffyState.Succeed;
        }

        /// <summary>
        /// Removes the newest block, which is expected to be the fake one, and spawns a replacement
        /// straight away. fakeGenerationCount is not reset here, so the replacement can still be a
        /// fake while the count is below two.
        /// </summary>
        public void DeleteFakeBlock() {
            var block = blockList[blockList.Count - 1];

            blockList.Remove(block);
            Destroy(block.gameObject);

            OnCallBlock();
        }

        /// <summary>
        /// Unity runs OnEnable before Start, so the start block is already the first list entry
        /// when InitializeBlocks and later placement rely on blockList.
        /// </summary>
        void OnEnable() {
            GenerateStartBlock();
        }

        void Start() {
            typeCount = 0;
            fakeGenerationCount = 0;
            blockLevel = 0;

            blockTypeList = new List<BlockCategory>();
            blockLevelTypeList = new List<BlockLevelType>();

            // Must follow creation of the two lists, because the fill methods index
            // blockLevelTypeList.
            InitializeBlocks();
        }

        void Update() {
            for (int i = 0; i < blockList.Count; i++) {
                // orthographicSize times the aspect ratio is half the visible world width. For
                // example, size 5 at 16:9 gives about 8.89, so a block is removed once its right
                // edge is more than that far left of the camera center.
                if (Camera.main.transform.position.x - blockList[i].TopRight.x > Camera.main.orthographicSize * Screen.width / Screen.height) {
                    GameObject blockObj = blockList[i].gameObject;
                    blockList.RemoveAt(i);
                    Destroy(blockObj);
                }
                else if (blockList[i].State == Block.BlockState.Active)
                    blockList[i].UpdateBehavior();
            }
        }

        void GenerateStartBlock() {
            GameObject block = Instantiate(blocks[(int)BlockCategory.Start]);
            block.transform.SetParent(transform);
            block.GetComponent<StartBlock>().SetInitialPosition();

            blockList.Add(block.GetComponent<Block>());
        }

        IEnumerator StartGenerateBlock(float delay) {
            yield return new WaitForSeconds(delay);

            OnCallBlock();
        }

        void GenerateBlock(BlockData blockInfo) {
            GameObject block = Instantiate(blocks[blockInfo.BlockType]);
            block.transform.SetParent(transform);
            block.GetComponent<Block>().Behavior = (Block.BehaviorCategory)blockInfo.Behaviour;
            block.GetComponent<Block>().Speed = blockInfo.Speed;
            block.GetComponent<Block>().Param = blockInfo.Param;

            // Puts the new block's center HalfWidth to the right of the previous block's right
            // edge, and starts it at Duffy's current height.
            float x = blockList[blockList.Count - 1].TopRight.x + block.GetComponent<Block>().HalfWidth;
            block.GetComponent<Block>().StartBlock(DuffyController.Transform.position.y, x);

            blockList.Add(block.GetComponent<Block>());
        }

        void GenerateFakeBlock(float speed) {
            GameObject block = Instantiate(blocks[(int)BlockCategory.Fake]);
            block.transform.SetParent(transform);
            block.GetComponent<Block>().Behavior = Block.BehaviorCategory.Up;
            block.GetComponent<Block>().Speed = speed;

            float x = blockList[blockList.Count - 1].TopRight.x + block.GetComponent<Block>().HalfWidth;
            block.GetComponent<Block>().StartBlock(DuffyController.Transform.position.y, x);

            blockList.Add(block.GetComponent<Block>());
        }

        void GenerateGoldBlock(float speed) {
            GameObject block = Instantiate(blocks[(int)BlockCategory.BirdGold]);
            block.transform.SetParent(transform);
            block.GetComponent<Block>().Behavior = Block.BehaviorCategory.Up;
            block.GetComponent<Block>().Speed = speed;

            float x = blockList[blockList.Count - 1].TopRight.x + block.GetComponent<Block>().HalfWidth;
            block.GetComponent<Block>().StartBlock(DuffyController.Transform.position.y, x);

            blockList.Add(block.GetComponent<Block>());
        }

        void CheckMatchingPreviousBlock() {
            // A perfect match snaps the current block to the previous one and sends no previous
            // block to Move. Otherwise, the combo is cancelled and both blocks are passed on.
            float distance = PreviousBlock.TopHeight - CurrentBlock.TopHeight;

            if (Mathf.Abs(distance) < MATCHINGPRECISION) {
                CurrentBlock.MatchOtherBlock(PreviousBlock);
                DuffyController.Instance.CallPerfect();
                DuffyController.Instance.Move(CurrentBlock, null);
            }
            else {
                DuffyController.Instance.CanclePerfectCombo();
                DuffyController.Instance.Move(CurrentBlock, PreviousBlock);
            }
        }

        void DestoryFakeBlock() {
            Destroy(GameObject.Find("CFXM3_FallingLeaves(Clone)"));
            GameObject blockObj = blockList[blockList.Count - 1].gameObject;
            blockList.RemoveAt(blockList.Count - 1);
            Destroy(blockObj);
        }

        void RestoreBlock() {
            StartCoroutine(Utility.DelayAction(2f, delegate {
                PlayChallengePanelControl.Instance.GetComponentInParent<GraphicRaycaster>().enabled = true;
            }));
            Invoke("OnCallBlock", 2.0f);
        }            

        /// <summary>
        /// Chooses one batch family by challengeType, then raises blockLevel so that later batches
        /// get faster.
        /// </summary>
        void FillNewBlocks() {
            switch (challengeType) {
                case ChallengeType.Mountain: FillMountainBlocks(); break;
                case ChallengeType.Cliff: FillCliffBlocks(); break;
                case ChallengeType.BirdForest: FillBirdBlocks(); break;
            }

            blockLevel++;
        }

        /// <summary>
        /// The first five-batch cycle always runs in the fixed order Level0, Level1, Level2,
        /// Level3, Reward; only later cycles are randomised.
        /// </summary>
        void InitializeBlocks() {
            blockLevelTypeList.Add(BlockLevelType.Level0);
            blockLevelTypeList.Add(BlockLevelType.Level1);
            blockLevelTypeList.Add(BlockLevelType.Level2);
            blockLevelTypeList.Add(BlockLevelType.Level3);
            blockLevelTypeList.Add(BlockLevelType.Reward);

            switch (challengeType) {
                case ChallengeType.Mountain: FillMountainBlocks(); break;
                case ChallengeType.Cliff: FillCliffBlocks(); break;
                case ChallengeType.BirdForest: FillBirdBlocks(); break;
            }
        }

        /// <summary>
        /// Rebuilds the five-slot schedule so difficulty rises across a cycle. Slot 0 is Level0 or
        /// Level1, slot 1 is Level0 to Level2, slot 2 is Level1 to Level3, and slot 3 is Level2 or
        /// Level3. Slot 4 is always Reward. Random.Range with ints excludes its upper bound.
        /// </summary>
        void RegenerateBlockType() {
            blockLevelTypeList.Clear();

            for (int i = 0; i < 5; i++) {
                if (i == 0) {
                    int randType = Random.Range(0, 2);

                    if (randType == 0)
                        blockLevelTypeList.Add(BlockLevelType.Level0);
                    else if (randType == 1)
                        blockLevelTypeList.Add(BlockLevelType.Level1);
                }
                else if (i == 1) {
                    int randType = Random.Range(0, 3);

                    if (randType == 0)
                        blockLevelTypeList.Add(BlockLevelType.Level0);
                    else if (randType == 1)
                        blockLevelTypeList.Add(BlockLevelType.Level1);
                    else if (randType == 2)
                        blockLevelTypeList.Add(BlockLevelType.Level2);
                }
                else if (i == 2) {
                    int randType = Random.Range(0, 3);

                    if (randType == 0)
                        blockLevelTypeList.Add(BlockLevelType.Level1);
                    else if (randType == 1)
                        blockLevelTypeList.Add(BlockLevelType.Level2);
                    else if (randType == 2)
                        blockLevelTypeList.Add(BlockLevelType.Level3);
                }
                else if (i == 3) {
                    int randType = Random.Range(0, 2);

                    if (randType == 0)
                        blockLevelTypeList.Add(BlockLevelType.Level2);
                    else if (randType == 1)
                        blockLevelTypeList.Add(BlockLevelType.Level3);
                }
                else if (i == 4) {
                    blockLevelTypeList.Add(BlockLevelType.Reward);
                }
            }
        }

        /// <summary>
        /// Level2 maps to random movement and Level3 to the fast zigzag batch. Each call consumes
        /// one schedule slot.
        /// </summary>
        void FillMountainBlocks() {
            switch (blockLevelTypeList[typeCount]) {
                case BlockLevelType.Level0: FillNormalBlocks(); break;
                case BlockLevelType.Level1: FillMoveOneDirectionBlocks(); break;
                case BlockLevelType.Level2: FillMoveRandomBlocks(); break;
                case BlockLevelType.Level3: FillMoveFastBlocks(); break;
                case BlockLevelType.Reward: FillGoldBlocks(); break;
            }

            typeCount++;

            // After the Reward slot, typeCount wraps to 0 and a fresh schedule is drawn for the
            // next cycle.
            if (typeCount >= 5) {
                typeCount = 0;
                RegenerateBlockType();
            }
        }

        void FillNormalBlocks() {
            currentBlockType = BlockCategory.Normal;
            // At blockLevel 3 this gives 12 + 3 * 0.4 = 13.2.
            currentBlockSpeed = 12 + blockLevel * SPEEDUPAMOUNT;
            currentFakeChance = 0.05f;
            currentGoldChance = 0.05f;

            // Gives 5 or 6 blocks.
            int number = Random.Range(0, 2) + 5;
            CreateMountainBlockData((int)currentBlockType, BehaviourType.ZigZag, currentBlockSpeed, number);
        }

        void FillMoveOneDirectionBlocks() {
            currentBlockType = BlockCategory.Normal;
            currentBlockSpeed = 14 + blockLevel * SPEEDUPAMOUNT;
            currentFakeChance = 0.05f;
            currentGoldChance = 0.05f;

            int number = Random.Range(0, 2) + 5;
            CreateMountainBlockData((int)currentBlockType, BehaviourType.OneDirection, currentBlockSpeed, number);
        }

        void FillMoveFastBlocks() {
            currentBlockType = BlockCategory.Normal;
            currentBlockSpeed = 16 + blockLevel * SPEEDUPAMOUNT;
            currentFakeChance = 0.0f;
            currentGoldChance = 0.05f;

            int number = Random.Range(0, 2) + 5;
            CreateMountainBlockData((int)currentBlockType, BehaviourType.ZigZag, currentBlockSpeed, number);
        }     

        void FillMoveRandomBlocks() {
            currentBlockType = BlockCategory.Normal;
            currentBlockSpeed = 14 + blockLevel * SPEEDUPAMOUNT;
            currentFakeChance = 0.1f;
            currentGoldChance = 0.1f;

            int number = Random.Range(0, 2) + 5;
            CreateMountainBlockData((int)currentBlockType, BehaviourType.Random, currentBlockSpeed, number);
        }

        void FillGoldBlocks() {
            currentBlockLevelType = BlockLevelType.Reward;
            currentBlockType = BlockCategory.BirdGold;
            currentBlockSpeed = 12 + blockLevel * SPEEDUPAMOUNT;
            currentFakeChance = 0.0f;
            currentGoldChance = 0.0f;

            // Gives 3, 4 or 5 gold blocks. With fake and gold chances at zero, OnCallBlock spawns
            // no fake blocks for this batch.
            int num = Random.Range(3, 6);
            CreateMountainBlockData((int)currentBlockType, BehaviourType.Up, currentBlockSpeed, num);
        }

        /// <summary>
        /// ZigZag picks 2 or 3 once per batch, OneDirection picks 0 or 1, and Up uses 0. All of
        /// these are then shared by every block in the batch. Random starts at the default 2 but
        /// draws again for each block.
        /// </summary>
        void CreateMountainBlockData(int blockType, BehaviourType behaviourType, float speed, int numberOfBlocks) {
            int behaveNum = 2;

            if (behaviourType == BehaviourType.ZigZag)
                behaveNum = Random.Range(2, 4);
            else if (behaviourType == BehaviourType.OneDirection)
                behaveNum = Random.Range(0, 2);
            else if (behaviourType == BehaviourType.Up)
                behaveNum = 0;

            for (int i = 0; i < numberOfBlocks; i++) {
                // Draws 0 to 3 for each block, so one batch can mix all four behaviours.
                if (behaviourType == BehaviourType.Random)
                    behaveNum = Random.Range(0, 4);

                blockDataQueue.Enqueue(new BlockData()
                    { BlockType = blockType, Behaviour = behaveNum, Speed = speed, Param = 0.0f }
                );
            }
        }

        void FillCliffBlocks() { 
            switch (blockLevelTypeList[typeCount]) {
                case BlockLevelType.Level0: FillDecayNormalBlocks(); break;
                case BlockLevelType.Level1: FillDecayFastMoveBlocks(); break;
                case BlockLevelType.Level2: FillDecayFastDecayBlocks(); break;
                case BlockLevelType.Level3: FillDecayManyFakeBlocks(); break;
                case BlockLevelType.Reward: FillDecayGoldBlocks(); break;
            }

            typeCount++;

            if (typeCount >= 5) {
                typeCount = 0;
                RegenerateBlockType();
            }
        }

        void FillDecayNormalBlocks() {
            currentBlockLevelType = BlockLevelType.Level0;
            currentBlockType = BlockCategory.Decay;
            currentBlockSpeed = 12 + blockLevel * SPEEDUPAMOUNT;
            currentFakeChance = 0.05f;
            currentGoldChance = 0.05f;

            int num = Random.Range(0, 3) + 5;
            // Every batch in this family uses UpDown, and the last argument is stored in Param.
            // For example, batches differ only in speed, count (5 to 7) and a Param of 0.2 or 0.5.
            CreateDecayBlockData((int)currentBlockType, (int)Block.BehaviorCategory.UpDown, currentBlockSpeed, num, 0.2f);
        }

        void FillDecayFastMoveBlocks() {
            currentBlockLevelType = BlockLevelType.Level1;
            currentBlockType = BlockCategory.Decay;
            currentBlockSpeed = 17 + blockLevel * SPEEDUPAMOUNT;
            currentFakeChance = 0.01f;
            currentGoldChance = 0.05f;

            int num = Random.Range(0, 3) + 5;
            CreateDecayBlockData((int)currentBlockType, (int)Block.BehaviorCategory.UpDown, currentBlockSpeed, num, 0.5f);
        }

        void FillDecayFastDecayBlocks() {
            currentBlockLevelType = BlockLevelType.Level2;
            currentBlockType = BlockCategory.Decay;
            currentBlockSpeed = 14 + blockLevel * SPEEDUPAMOUNT;
            currentFakeChance = 0.0f;
            currentGoldChance = 0.05f;

            int num = Random.Range(0, 3) + 5;
            CreateDecayBlockData((int)currentBlockType, (int)Block.BehaviorCategory.UpDown, currentBlockSpeed, num, 0.2f);
        }

        void FillDecayManyFakeBlocks() {
            currentBlockLevelType = BlockLevelType.Level3;
            currentBlockType = BlockCategory.Decay;
            currentBlockSpeed = 14 + blockLevel * SPEEDUPAMOUNT;
            currentFakeChance = 0.01f;
            currentGoldChance = 0.1f;

            int num = Random.Range(0, 3) + 5;
            CreateDecayBlockData((int)currentBlockType, (int)Block.BehaviorCategory.UpDown, currentBlockSpeed, num, 0.5f);
        }

        void FillDecayGoldBlocks() {
            currentBlockLevelType = BlockLevelType.Reward;
            currentBlockType = BlockCategory.BirdGold;
            currentBlockSpeed = 12 + blockLevel * SPEEDUPAMOUNT;
            currentFakeChance = 0.05f;
            currentGoldChance = 0.0f;

            int num = Random.Range(3, 6);
            // (int)BehaviourType.OneDirection is 0, and GenerateBlock reads that 0 as a
            // Block.BehaviorCategory value.
            CreateDecayBlockData((int)currentBlockType, (int)BehaviourType.OneDirection, currentBlockSpeed, num, 1.0f);
        }

        /// <summary>
        /// Unlike the mountain family, each block gets the same behaviour and Param, here the decay
        /// delay.
        /// </summary>
        void CreateDecayBlockData(int blodkType, int behaviour, float speed, int number, float decayDelay) {
            for (int i = 0; i < number; i++) {
                blockDataQueue.Enqueue( new BlockData()
                    { BlockType = blodkType, Behaviour = behaviour, Speed = speed, Param = decayDelay }
                );
            }
        }

        /// <summary>
        /// Works like FillMountainBlocks: one slot per call, and the schedule is redrawn after
        /// Reward.
        /// </summary>
        void FillBirdBlocks() {
            switch (blockLevelTypeList[typeCount]) {
                case BlockLevelType.Level0: FillWhiteBirds(); break;
                case BlockLevelType.Level1: FillBlackBirds(); break;
                case BlockLevelType.Level2: FillGreenBirds(); break;
                case BlockLevelType.Level3: FillRedBirds(); break;
                case BlockLevelType.Reward: FillGoldBirds(); break;
            }

            typeCount++;

            if (typeCount >= 5) {
                typeCount = 0;
                RegenerateBlockType();
            }
        }

        void FillWhiteBirds() {
            currentBlockType = BlockCategory.BirdWhite;
            currentBlockSpeed = 12 + blockLevel * SPEEDUPAMOUNT;
            currentFakeChance = 0.05f;
            currentGoldChance = 0.05f;

            // Gives 6 or 7 blocks; the green and red batches give 5 or 6.
            int num = Random.Range(0, 2) + 6;
            CreateBirdBlockData((int)currentBlockType, currentBlockSpeed, num);
        }

        void FillBlackBirds() {
            currentBlockType = BlockCategory.BirdBlack;
            currentBlockSpeed = 14 + blockLevel * SPEEDUPAMOUNT;
            currentFakeChance = 0.05f;
            currentGoldChance = 0.1f;

            int num = Random.Range(0, 2) + 6;
            CreateBirdBlockData((int)currentBlockType, currentBlockSpeed, num);
        }

        void FillGreenBirds() {
            currentBlockType = BlockCategory.BirdGreen;
            currentBlockSpeed = 14 + blockLevel * SPEEDUPAMOUNT;
            currentFakeChance = 0.2f;
            currentGoldChance = 0.1f;

            int num = Random.Range(0, 2) + 5;
            CreateBirdBlockData((int)currentBlockType, currentBlockSpeed, num);
        }

        void FillRedBirds() {
            currentBlockType = BlockCategory.BirdRed;
            currentBlockSpeed = 17 + blockLevel * SPEEDUPAMOUNT;
            currentFakeChance = 0.0f;
            currentGoldChance = 0.05f;

            int num = Random.Range(0, 2) + 5;
            CreateBirdBlockData((int)currentBlockType, currentBlockSpeed, num);
        }

        void FillGoldBirds() {
            currentBlockType = BlockCategory.BirdGold;
            currentBlockSpeed = 15 + blockLevel * SPEEDUPAMOUNT;
            currentFakeChance = 0.0f;
            currentGoldChance = 0.0f;

            int num = Random.Range(3, 6);
            CreateBirdBlockData((int)currentBlockType, currentBlockSpeed, num);
        }

        /// <summary>
        /// Every bird block gets behaviour 0 (BehaviourType.OneDirection) and a Param of 0, so only
        /// type, speed and count change between bird batches.
        /// </summary>
        void CreateBirdBlockData(int birdType, float speed, int number) {
            for (int i = 0; i < number; i++) {
                blockDataQueue.Enqueue( new BlockData()
                    { BlockType = birdType, Behaviour = (int)BehaviourType.OneDirection, Speed = speed, Param = 0.0f }
                );
            }
        }
    }
}
