/*
 * Keeps the configuration of each stage as StageData values in one static list that is numbered
 * from stage 1, and lets other code read a stage, the stage count or a stage's BGM. Because the
 * list and its accessors are static, every StageDatabase instance and every caller share the same
 * data. The first Awake creates a ForestStageLoader and calls LoadeStageDataList, and a static
 * flag keeps that from running again. PrintLog writes part of a StageData to the Unity console.
 */
using System.Collections.Generic;
using UnityEngine;
using SoldeTro;

namespace RunawayDuffy
{
    /// <summary>
    /// Copying a StageData value copies only the array references, so two copies share the same HP,
    /// Reward, BlockType and other arrays.
    /// </summary>
    public struct StageData
    {
        public int Type;                //0 : 숲(기본), 1 : 바다, 2 : 이벤트지형1, 3 : 플러피, 4 : 이벤트지형2, 5 : 이벤트지형3
        public int BGM;
        public int[] HP;
        public int[] Reward;
        public int[] Story;
        public int   TimeLimit; // 제한 시간
        /// <summary>
        /// 휴대폰의 전체 화면이 아닌 실제 배경의 너비의 포지션을 저장해 줍니다.
        /// </summary>
        public float StageTop;
        public float StageBottom;
        public int[] BlockType;
        public float[] Speed;
        public int[] Behaviour;
        public float[] Param;
        public int[] TopObstacle;
        public float[] TopObstaclePos;
        public int[] BottomObstacle;
        public float[] BottomObstaclePos;

        /// <summary>
        /// Builds one string and logs it with a single Debug.Log call; the obstacle arrays are left
        /// out. Each element is followed by ", ", so HP {3, 5} prints "3, 5, " and then a newline.
        /// An empty array prints only its label, with no newline or bracket, so the next label
        /// follows on the same line.
        /// </summary>
        public void PrintLog()
        {
            string log = string.Empty;
            log += "PlayData.Type : " + Type + "\n";
            log += "PlayData.BGM : " + BGM + "\n";
            log += "PlayData.TimeLimit : " + TimeLimit + "\n";
            log += "PlayData.StageTop : " + StageTop + "\n";
            log += "PlayData.StageBottom : " + StageBottom + "\n";

            log += "PlayData.HP : ";
            for (int i = 0; i < HP.Length; ++i)
            {
                log += HP[i] + ", ";
                if (i == HP.Length - 1) log += "\n";
            }
            log += "PlayData.Reward : ";
            for (int i = 0; i < Reward.Length; ++i)
            {
                log += Reward[i] + ", ";
                if (i == Reward.Length - 1) log += "\n";
            }
            log += "PlayData.Story : ";
            for (int i = 0; i < Story.Length; ++i)
            {
                log += Story[i] + ", ";
                if (i == Story.Length - 1) log += "\n";
            }

            log += "BlockType = [";
            for (int i = 0; i < BlockType.Length; ++i)
            {
                log += BlockType[i] + ", ";
                if (i == BlockType.Length - 1) log += "]\n";
            }
            log += "Behaviour = [";
            for (int i = 0; i < Behaviour.Length; ++i)
            {
                log += Behaviour[i] + ", ";
                if (i == Behaviour.Length - 1) log += "]\n";
            }
            log += "Speed = [";
            for (int i = 0; i < Speed.Length; ++i)
            {
                log += Speed[i] + ", ";
                if (i == Speed.Length - 1) log += "]\n";
            }
            log += "Param = [";
            for (int i = 0; i < Param.Length; ++i)
            {
                log += Param[i] + ", ";
                if (i == Param.Length - 1) log += "]\n";
            }

            Debug.Log(log);
        }
    }

    public class StageDatabase : Singleton<StageDatabase>
    {

        static bool awaked;

        static List<StageData> stageDataList = new List<StageData>();
        public static List<StageData> StageDataList
        {
            get { return stageDataList; }
            set { stageDataList = value; }
        }



        /// <summary>
        /// Stage numbers start at 1, so stage 1 reads index 0; stage 0 or a stage above
        /// GetMaxStage() makes the list indexer throw ArgumentOutOfRangeException.
        /// </summary>
        public static StageData GetStageData(int stage)
        {
            return stageDataList[stage - 1];
        }

        public static int GetMaxStage()
        {
            return stageDataList.Count;
        }

        public static BGMCategory GetStageBGM(int stage)
        {
            // The stored int is cast to BGMCategory without checking that it names a defined
            // member.
            return (BGMCategory)stageDataList[stage - 1].BGM;
        }

        void Awake()
        {
            // The flag is static, so it outlives this instance, and a later Awake on another
            // instance skips the loader.
            if(!awaked)
            {
                ForestStageLoader forestStageLoader = new ForestStageLoader();
                forestStageLoader.LoadeStageDataList();

                awaked = true;
            }
        }


    }
}
