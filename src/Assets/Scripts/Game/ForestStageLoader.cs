using System.Collections.Generic;
using System.Globalization;

namespace RunawayDuffy
{
    /// <summary>
    /// 스토리 스테이지 데이터: the 52 story stages, one table line a stage, turned into StageData for StageDatabase.
    /// </summary>
    public class ForestStageLoader
    {
        #region Constants
        /// <summary>
        /// Number of story stages.
        /// </summary>
        public const int LENGTH = 52;

        private const float STAGE_BOTTOM = -6.0f;     // floor y of every stage (FloorLine = floor + ortho size, DeadLine = floor + floor height)
        private const float STAGE_TOP = 8.4f;         // only logged
        private const float BOTTOM_OBSTACLE_Y = -14.4f; // ObstaclePlayer adds this to BottomObstaclePos
        #endregion

        #region Table
        // Columns: map type, BGM, life for 1/2/3 stars, max life, reward box coins, goal prefab, story before play, story after a clear
        //          (-1 none), time limit (-1 none), blocks, obstacles.
        // Blocks: code + "=y" for a fixed block whose top is at y (ST start, SB static), otherwise code + behaviour + speed [+ "@param"];
        //          behaviour ^ Up, v Down, ^v UpDown, v^ DownUp. A perfect run keeps the height of the previous block; SB changes it.
        //          nm Normal, lg Long, sh Short, bl Blink (param: blink delay > 0.5), dc Decay (param: crumble delay), fk Fake (let it pass),
        //          s1/s2/s3 Spin with one/two/three safe sides (param: spin delay), Bk/Bg/Bo/Br/Bw bird black/green/gold/red/white,
        //          en End, wd Wide: the last block carries the goal and the reward box.
        // Obstacles: code@column=pos, column i at x = i start block widths (a fake block shares the column of the block after it).
        //          Bottom (y = pos - 14.4): ps/pm/pb pine small/middle/big, placed at pos = path, path - 3, path - 6.
        //          Top (y = pos): r1/r3/r5 rain cloud solo/triple/quintuple and th thunder cloud at path + 7..11, sn snake at path + 9..9.5.
        private static readonly Row[] rows =
        {
            //   map bgm  1*  2*  3* max  box goal pre post time  blocks | obstacles
            S(0, 1, 20, 40, 60, 80, 10, 0, -1, 0, -1, "ST=0 nm^2.5 nm^2.5 SB=1.5 nm^2.5 nm^2.5 nm^2.5 nm^3 nm^3 nm^3 nm^3 en^3", ""),
            S(0, 1, 20, 40, 60, 80, 12, 0, -1, -1, -1, "ST=0 nm^2.5 nmv2.5 nm^2.5 SB=-2.5 nmv2.5 nm^2.5 nmv3 nm^3 nmv3 nm^3 en^3", ""),
            S(0, 1, 20, 40, 60, 80, 14, 0, -1, -1, -1, "ST=0 nm^3 nmv3 nm^3 nm^3 nmv3 nm^3 nm^3 nmv3 nm^3 nm^3 nm^3 en^3", "ps@5=0 ps@9=0"),
            S(0, 1, 20, 40, 60, 80, 16, 0, 1, -1, -1, "ST=0 nm^3 lg^3 lgv3 nm^3 SB=1 lg^3 nm^3 lgv3 lg^3 nmv3 lg^3 nm^3 en^3", "ps@3=0 ps@8=1"),
            S(0, 1, 20, 40, 60, 80, 18, 0, -1, -1, -1, "ST=0 nm^3 sh^3 nm^3 sh^3 shv3 nm^3 SB=0.5 sh^3.5 nm^3.5 sh^3.5 shv3.5 nm^3.5 en^3.5", "ps@4=0 ps@10=0.5"),
            S(0, 1, 20, 40, 60, 80, 20, 0, -1, -1, -1, "ST=0 nm^3 nm^v3 nm^3 nm^v3 lg^v3 SB=-1 nm^v3.5 sh^3.5 nm^v3.5 nmv3.5 lg^v3.5 nm^3.5 en^v3.5", "ps@3=0 ps@9=-1"),
            S(0, 1, 20, 40, 60, 80, 22, 0, -1, -1, -1, "ST=0 nm^3.5 nmv^3.5 nm^v3.5 nmv^3.5 SB=1.5 lgv^3.5 nm^3.5 shv^3.5 nm^v3.5 nmv^4 nm^4 lgv4 en^4", "ps@3=0 ps@8=1.5 ps@11=1.5"),
            S(0, 1, 20, 40, 60, 80, 24, 0, -1, -1, -1, "ST=0 nm^3.5 bl^3.5@1 nm^3.5 bl^3.5@1 blv3.5@1 SB=1 nm^v3.5 bl^3.5@0.8 nmv^3.5 bl^v4@0.8 nm^4 bl^4@0.8 en^4", "ps@4=0 ps@10=1"),
            S(0, 1, 20, 40, 60, 80, 26, 0, -1, -1, -1, "ST=0 nm^4 bl^4@1 nm^v4 lg^4 SB=2 nm^4 shv4 nmv^4 lg^v4 bl^4@0.8 nm^4 sh^4 nm^v4 en^4", "pm@3=-3 pm@8=-1 ps@12=2"),
            S(0, 1, 20, 40, 60, 80, 40, 0, -1, 2, -1, "ST=0 nm^4 lg^v4 bl^4@0.8 SB=-1.5 nm^4 shv^4 nm^v4 SB=0.5 lg^4 nmv4 bl^v4@0.8 nm^4 sh^4 wd^4", "pm@6=-4.5 ps@10=0.5 pm@12=-2.5"),
            S(0, 1, 25, 45, 70, 90, 30, 0, -1, -1, -1, "ST=0 nm^4 dc^4@1.2 nm^4 nm^v4 dc^4@1.2 nm^4 SB=1 lg^4 dc^4@1 nm^4 shv4 dc^v4@1 nm^4.5 nm^v4.5 en^4.5", "pm@4=-3 ps@11=1"),
            S(0, 1, 25, 45, 70, 90, 32, 0, -1, -1, -1, "ST=0 nm^4 nm^4 fk^4 nm^4 nm^v4 dc^4@1.2 nm^4 fkv4 nm^4 SB=1.5 bl^4@0.8 fk^4.5 nm^4.5 lg^v4.5 nm^4.5 en^4.5", "ps@4=0 pm@9=-1.5"),
            S(0, 1, 25, 45, 70, 90, 34, 0, -1, -1, -1, "ST=0 nm^4 Bk^3 nm^4 Bk^3.5 nm^v4 SB=0.5 Bk^4 nm^4 dc^4@1.2 nm^4 Bk^4 lg^4 fk^4.5 nm^4.5 en^4.5", "pm@3=-3 ps@8=0.5 pm@12=-2.5"),
            S(0, 2, 25, 45, 70, 90, 36, 1, -1, -1, -1, "ST=0 nm^4.5 nm^v4.5 lg^4.5 nm^4.5 SB=1 nm^v4.5 Bk^4 nm^4.5 dc^4.5@1 nm^4.5 sh^4.5 fk^4.5 nm^4.5 nmv^4.5 lg^4.5 en^4.5", "sn@4=9 ps@8=1 sn@10=10 pm@13=-2"),
            S(0, 2, 25, 45, 70, 90, 38, 1, -1, -1, -1, "ST=0 nm^4.5 s3^4.5@0.6 nm^4.5 s3^v4.5@0.6 lg^4.5 SB=-1 nm^4.5 s3^4.5@0.5 Bk^4 nm^v4.5 dc^4.5@1 nm^4.5 s3^4.5@0.5 fkv4.5 nm^4.5 en^4.5", "ps@3=0 sn@7=8 pm@10=-4 ps@12=-1"),
            S(0, 2, 25, 45, 70, 90, 40, 1, -1, -1, -1, "ST=0 nm^4.5 Bg^4 nm^4.5 Bk^4 Bg^4.5 SB=1.5 nm^v4.5 s3^4.5@0.5 Bg^4.5 dc^4.5@1 nm^4.5 fk^5 lg^4.5 Bg^5 nmv^4.5 sh^4.5 en^5", "pm@3=-3 sn@7=10.5 ps@11=1.5 pm@14=-1.5"),
            S(0, 2, 25, 45, 70, 90, 42, 1, 3, -1, -1, "ST=0 nm^4.5 lg^v4.5 nm^4.5 SB=2 nm^4.5 Bg^4.5 dc^4.5@1 nm^5 sh^v4.5 SB=0 nm^5 bl^5@0.8 Bk^4.5 fk^5 nm^5 s3^5@0.5 nm^5 en^5", "pb@2=-6 pb@6=-4 pm@11=-3 sn@13=9 pb@16=-6"),
            S(0, 2, 25, 45, 70, 90, 44, 1, -1, -1, -1, "ST=0 nm^5 nm^v5 lg^5 nm^5 SB=1 Bg^4.5 nm^5 s3^5@0.5 nm^5 dc^5@1 nm^5 fkv5 nm^5 bl^5@0.8 SB=0 nm^5 sh^5 nm^v5 en^5", "r1@3=8 ps@7=1 r1@9=9 pm@12=-2 r1@16=8"),
            S(0, 2, 25, 45, 70, 90, 46, 1, -1, -1, -1, "ST=0 nm^5 Bo^4.5 nm^5 Bg^5 Bo^5 SB=1.5 nm^v5 dc^5@1 nm^5 Bo^5 lg^5 fk^5 nm^5 s3^v5@0.5 Bk^5 Bo^5.5 nm^5 en^5", "ps@3=0 r1@8=9.5 pm@12=-1.5 sn@15=10.5"),
            S(0, 2, 25, 45, 70, 90, 60, 1, -1, -1, -1, "ST=0 nm^5 s2^5@0.6 nm^5 s3^5@0.5 SB=0.5 s2^5@0.6 nm^v5 Bo^5 dc^5@1 nm^5 fk^5.5 s2^5@0.5 lg^5 SB=2 nm^5 bl^v5@0.8 s2^5.5@0.5 nm^5 wd^5", "pm@3=-3 r1@7=8.5 ps@10=0.5 sn@15=11 pb@17=-4"),
            S(0, 2, 25, 45, 70, 90, 50, 1, -1, -1, -1, "ST=0 nm^5 Br^5 nm^v5 Br^5 Bo^5 SB=-1 nm^5 dc^5@0.9 nm^5.5 Br^5.5 s2^5@0.5 fkv5.5 nm^5 lg^v5 SB=1 Bg^5.5 Br^5.5 nm^5.5 sh^5.5 en^5.5", "ps@3=0 pm@9=-4 r1@12=7 sn@16=10 pb@18=-5"),
            S(0, 2, 25, 45, 70, 90, 52, 1, -1, -1, -1, "ST=0 nm^5.5 nm^v5 lg^5.5 Br^5 SB=1 nm^5.5 nm^5.5 s2^5.5@0.5 dc^5.5@0.9 nm^5.5 fk^5.5 nm^5.5 Bo^5.5 SB=0 nmv^5.5 bl^5.5@0.7 nm^5.5 lg^5.5 nm^v5.5 en^5.5", "r3@7=9 pm@11=-2 r3@16=8 ps@18=0"),
            S(0, 2, 25, 45, 70, 90, 54, 1, -1, -1, -1, "ST=0 nm^5.5 Bw^5 nm^5.5 Bw^5.5 Br^5.5 SB=1.5 nm^v5.5 dc^5.5@0.9 nm^6 Bw^5.5 s2^v5.5@0.5 fk^6 nm^5.5 Bo^6 SB=0.5 Bw^6 lg^5.5 Bg^6 nm^6 en^6", "pm@3=-3 r1@9=9.5 sn@13=10.5 pm@16=-2.5 r3@18=8.5"),
            S(0, 2, 25, 45, 70, 90, 56, 1, -1, 4, -1, "ST=0 nm^6 lg^v5.5 Bw^5.5 nm^6 SB=-0.5 nm^6 s2^6@0.5 dc^6@0.9 nm^6 Br^6 fkv6 nm^6 bl^6@0.7 SB=1 nm^v6 Bo^6 sh^6 nm^6 lg^6 en^6", "ps@4=0 th@6=7.5 pm@11=-3.5 th@15=9 r1@18=9"),
            S(0, 2, 25, 45, 70, 90, 58, 1, -1, -1, -1, "ST=0 nm^6 s1^6@0.6 nm^6 s2^6@0.5 s1^v6@0.5 SB=1 nm^6 dc^6@0.9 nm^6 s1^6@0.4 Bw^6 fk^6 nm^6 s3^6@0.4 SB=2 nm^v6 s1^6@0.4 Br^6 nm^6 en^6", "pm@3=-3 th@9=9 ps@12=1 sn@16=11 pb@18=-4"),
            S(0, 2, 30, 55, 80, 105, 70, 1, -1, -1, -1, "ST=0 nm^6 nm^v6 lg^6 nm^6 SB=0.5 nm^6 s3^6@0.5 nm^6 nm^6 dc^6@0.9 nm^6 Bo^6 fk^6 nm^6 SB=1.5 nm^6 lg^v6 nm^6 s1^6@0.4 nm^6 wd^6", "r5@8=9 pm@12=-2.5 r3@17=9.5"),
            S(1, 3, 30, 55, 80, 105, 62, 2, -1, -1, -1, "ST=0 nm^6 Bk^6 lg^v6 sh^6 SB=1 nm^6 bl^6@0.7 dc^6@0.8 nm^6.5 Bg^6 s3^v6@0.4 fk^6.5 nm^6 Bw^6 SB=-0.5 nmv^6 lg^6 Br^6.5 nm^6 sh^v6 en^6.5", "ps@3=0 sn@7=10 pm@12=-2 r1@16=8.5 pb@19=-6.5"),
            S(1, 3, 30, 55, 80, 105, 64, 2, -1, -1, -1, "ST=0 nm^6.5 s2^6@0.5 nm^6.5 Bo^6 dc^6@0.8 nm^6.5 SB=2 lg^6.5 fkv6.5 nm^6.5 bl^v6@0.7 Br^6.5 nm^6.5 s1^6@0.4 SB=1 nm^6.5 sh^6.5 Bw^6.5 nmv^6.5 lg^6.5 en^6.5", "pm@3=-3 r3@9=10 pm@12=-1 th@16=9 ps@19=1"),
            S(1, 3, 30, 55, 80, 105, 66, 2, -1, -1, -1, "ST=0 nm^6.5 nm^v6.5 Bg^6.5 dc^6.5@0.8 nm^6.5 s3^6.5@0.4 SB=0 fk^6.5 lg^6.5 Bk^6.5 nm^6.5 sh^v6.5 SB=1.5 bl^6.5@0.6 nm^6.5 Bo^6.5 s2^v6.5@0.4 fkv6.5 nm^6.5 dc^6.5@0.8 nm^6.5 en^6.5", "ps@2=0 sn@5=9 pb@10=-6 r1@14=9.5 pm@19=-1.5"),
            S(1, 3, 30, 55, 80, 105, 80, 2, -1, -1, -1, "ST=0 nm^6.5 lg^6.5 Br^6.5 SB=1 nm^v6.5 dc^6.5@0.8 nm^6.5 s1^6.5@0.4 Bw^6.5 fk^7 nm^6.5 SB=2.5 bl^v6.5@0.6 nm^6.5 Bo^6.5 sh^6.5 SB=1 nm^6.5 s3^6.5@0.4 lg^v6.5 nm^6.5 wd^6.5", "pm@2=-3 th@7=9 r3@13=11 pm@17=-2 ps@20=1"),
            S(1, 3, 30, 55, 80, 105, 70, 2, 5, -1, -1, "ST=0 nm^7 Bk^6.5 nm^v7 s2^7@0.4 dc^7@0.8 nm^7 SB=-1 lg^7 fkv7 nm^7 Bg^7 bl^7@0.6 SB=0.5 nm^v7 Br^7 s1^7@0.4 nm^7 sh^7 Bw^7 nm^7 en^7", "ps@3=0 r1@6=8 pm@9=-4 sn@14=9.5 r3@17=9"),
            S(1, 3, 30, 55, 80, 105, 72, 2, -1, -1, -1, "ST=0 nm^7 s3^7@0.4 Bo^7 nm^7 SB=1.5 dc^7@0.7 nm^7 lg^v7 fk^7 Bk^7 nm^7 s2^7@0.4 SB=0 nmv^7 bl^7@0.6 Br^7 nm^7 dc^7@0.7 nm^7.5 sh^7 Bg^7 en^7", "pm@4=-3 th@8=10 ps@10=1.5 pb@14=-6 r1@19=8"),
            S(1, 3, 30, 55, 80, 105, 74, 2, -1, -1, -1, "ST=0 nm^7 lg^7 Bw^7 dc^7@0.7 nm^7 SB=2 s1^7@0.4 nm^v7 Bo^7 fkv7 nm^7 sh^7 SB=0.5 Bk^7 bl^v7@0.6 nm^7 s3^7@0.4 Br^7 nm^7 lg^7 Bg^7 en^7", "ps@2=0 r3@8=10 pm@11=-1 sn@15=9.5 r1@19=8.5"),
            S(1, 3, 30, 55, 80, 105, 76, 2, -1, -1, -1, "ST=0 nm^7 Br^7 s2^7@0.4 nm^7 SB=-1.5 dc^7@0.7 nm^7.5 Bo^7 lg^v7 fk^7.5 nm^7 SB=0.5 s1^7@0.35 nm^7 Bw^7 bl^7@0.6 nm^v7 dc^7@0.7 nm^7.5 Bk^7 sh^7 nm^7 en^7", "pm@4=-3 pb@8=-7.5 th@13=9 ps@16=0.5 r3@20=9.5"),
            S(1, 3, 30, 55, 80, 105, 78, 2, -1, -1, -1, "ST=0 nm^7.5 s3^7@0.35 nm^7.5 Bg^7 dc^7@0.7 nm^7.5 SB=1 fkv7.5 lg^7 Br^7.5 s2^v7@0.35 nm^7.5 SB=2.5 bl^7@0.6 nm^7.5 Bo^7.5 fk^7.5 nm^7.5 s1^7@0.35 Bw^7.5 nm^v7.5 sh^7.5 en^7.5", "ps@3=0 r1@6=8 pm@9=-2 sn@14=11.5 r5@18=10.5"),
            S(1, 3, 30, 55, 80, 105, 80, 2, -1, -1, -1, "ST=0 nm^7.5 Bk^7.5 lg^7.5 dc^7.5@0.7 nm^7.5 SB=0 s1^7.5@0.35 Bw^7.5 nm^v7.5 fk^7.5 nm^7.5 Br^7.5 SB=1.5 bl^v7.5@0.6 s2^7.5@0.35 nm^7.5 dc^7.5@0.7 nm^7.5 Bo^7.5 sh^7.5 lg^v7.5 nm^7.5 en^7.5", "pm@3=-3 th@9=8.5 pb@11=-6 r3@15=9.5 sn@20=10.5"),
            S(1, 3, 30, 55, 80, 105, 82, 2, -1, -1, -1, "ST=0 nm^8 s2^7.5@0.35 Bo^7.5 nm^8 SB=-1 dc^8@0.6 nm^8 lg^8 Bg^8 fkv8 nm^8 s3^8@0.3 SB=1 nm^8 Br^8 bl^8@0.6 nm^v8 Bw^8 s1^8@0.3 nm^8 sh^8 nm^8 en^8", "ps@4=0 r1@7=8 pm@10=-4 th@14=9 ps@19=1"),
            S(1, 3, 30, 55, 80, 105, 84, 2, -1, -1, -1, "ST=0 nm^8 Br^8 dc^8@0.6 nm^8 s1^8@0.3 SB=2 lg^8 Bk^8 fk^8 nm^v8 bl^8@0.6 SB=0.5 Bo^8 nm^8 dc^8@0.6 nm^8 s2^v8@0.3 Bw^8 fkv8 nm^8 sh^8 Bg^8 nm^8 en^8", "pm@1=-3 sn@4=9 r3@8=11 pm@13=-2.5 r1@17=9.5 pb@21=-5.5"),
            S(1, 3, 30, 55, 80, 105, 86, 2, -1, -1, -1, "ST=0 nm^8 s3^8@0.3 nm^8 Bw^8 SB=1 dc^8@0.6 nm^8 Bo^8 lg^v8 fk^8 s1^8@0.3 nm^8 SB=-0.5 Br^8 bl^8@0.6 nm^8 Bk^8 s2^8@0.3 dc^8@0.6 nm^8 sh^v8 Bg^8 nm^8 en^8", "ps@3=0 th@7=9 pm@11=-2 r5@15=8.5 sn@19=8.5 pb@22=-6.5"),
            S(3, 4, 30, 55, 80, 105, 100, 3, -1, 6, -1, "ST=0 nm^8 Bk^8 s1^8@0.3 nm^8 SB=1.5 dc^8@0.6 nm^8.5 Bo^8 fkv8.5 lg^8 Br^8 SB=0 bl^v8@0.6 nm^8 s2^8@0.3 Bw^8 dc^8@0.6 nm^8.5 fk^8.5 Bg^8 s3^8@0.3 sh^8 nm^8 wd^8", "pm@4=-3 r3@7=10 ps@10=1.5 th@13=8 pb@17=-6 sn@21=9"),
            S(3, 4, 35, 60, 90, 115, 90, 3, -1, -1, 120, "ST=0 nm^8.5 s2^8@0.3 Br^8.5 nm^8.5 SB=2 dc^8.5@0.6 nm^8.5 Bw^8.5 fk^8.5 lg^8.5 s1^8.5@0.3 SB=0.5 nm^v8.5 Bo^8.5 bl^8.5@0.6 dc^8.5@0.6 nm^8.5 Bk^8.5 s3^v8.5@0.3 fkv8.5 nm^8.5 Bg^8.5 sh^8.5 nm^8.5 en^8.5", "ps@4=0 th@7=10 pm@9=-1 r5@13=8.5 sn@16=9.5 pb@22=-5.5"),
            S(3, 4, 35, 60, 90, 115, 92, 3, -1, -1, 120, "ST=0 nm^8.5 Bo^8.5 dc^8.5@0.6 nm^8.5 s1^8.5@0.3 SB=-1 lg^8.5 Br^8.5 fkv8.5 nm^8.5 bl^v8.5@0.6 SB=1 Bw^8.5 s2^8.5@0.3 nm^8.5 dc^8.5@0.6 nm^8.5 Bg^8.5 fk^8.5 s3^8.5@0.3 nm^v8.5 Bk^8.5 lg^8.5 sh^8.5 en^8.5", "pm@4=-3 r1@7=7 pb@9=-7 th@14=9 r3@17=10 ps@21=1"),
            S(3, 4, 35, 60, 90, 115, 94, 3, -1, -1, 120, "ST=0 nm^9 s3^8.5@0.3 Bw^9 nm^9 SB=1.5 dc^9@0.5 nm^9 Br^9 lg^v9 fk^9 Bo^9 s2^9@0.3 SB=3 nm^9 bl^9@0.6 Bk^9 dc^9@0.5 nm^9 fkv9 s1^9@0.3 Bg^9 nm^v9 sh^9 Bw^9 nm^9 en^9", "ps@3=0 sn@8=10.5 pm@11=-1.5 r3@14=11 th@19=11.5 pb@23=-3"),
            S(3, 4, 35, 60, 90, 115, 96, 3, -1, -1, 120, "ST=0 nm^9 Bk^9 lg^9 dc^9@0.5 nm^9 SB=0 s1^9@0.3 Br^9 fk^9 nm^9 bl^v9@0.6 SB=2 Bo^9 s2^9@0.3 nm^9 dc^9@0.5 nm^9 Bw^9 fkv9 lg^9 s3^v9@0.3 SB=0.5 Bg^9 nm^9 sh^9 nm^v9 en^9", "pm@5=-3 r5@9=8.5 ps@14=2 sn@17=11 pb@22=-5.5"),
            S(3, 4, 35, 60, 90, 115, 98, 3, -1, -1, 120, "ST=0 nm^9 s2^9@0.3 Bo^9 nm^9 SB=-1.5 dc^9@0.5 nm^9 Bw^9 fkv9 s1^9@0.3 nm^9 SB=0 lg^v9 Br^9 bl^9@0.6 nm^9 dc^9@0.5 nm^9 Bk^9 fk^9 s3^9@0.3 Bg^9 SB=1.5 nm^9 sh^v9 Bw^9 nm^9 en^9", "ps@4=0 pb@8=-7.5 th@13=8 r3@17=8 pm@22=-1.5 sn@25=10.5"),
            S(3, 4, 35, 60, 90, 115, 100, 3, -1, -1, 120, "ST=0 nm^9.5 Br^9 s3^9@0.3 dc^9.5@0.5 nm^9.5 SB=2 lg^9.5 Bo^9.5 fk^9.5 nm^9.5 s1^v9.5@0.3 bl^9.5@0.6 SB=0.5 Bk^9.5 nm^9.5 dc^9.5@0.5 nm^9.5 s2^9.5@0.3 fkv9.5 Bw^9.5 lg^v9.5 Bg^9.5 nm^9.5 sh^9.5 nm^9.5 en^9.5", "pm@1=-3 r3@7=10 sn@10=11 pb@14=-5.5 th@17=8.5 r5@21=8.5"),
            S(3, 4, 35, 60, 90, 115, 102, 3, -1, -1, 120, "ST=0 nm^9.5 Bw^9.5 s1^9.5@0.3 nm^9.5 SB=-0.5 dc^9.5@0.5 nm^9.5 Bo^9.5 lg^9.5 fkv9.5 Br^9.5 s2^9.5@0.3 SB=1.5 nm^v9.5 bl^9.5@0.6 Bk^9.5 dc^9.5@0.5 nm^9.5 fk^9.5 s3^9.5@0.3 Bg^9.5 nm^9.5 SB=3 sh^9.5 Bw^9.5 nm^9.5 en^9.5", "ps@4=0 th@8=7.5 pm@13=-1.5 r3@17=9.5 sn@20=12 pb@24=-3"),
            S(3, 4, 35, 60, 90, 115, 104, 3, -1, -1, 120, "ST=0 nm^10 Bk^9.5 s2^9.5@0.3 dc^10@0.5 nm^10 SB=1 Br^10 lg^v10 fk^10 nm^10 s3^10@0.3 bl^10@0.6 SB=2.5 Bo^10 nm^10 dc^10@0.5 nm^10 s1^10@0.3 fkv10 Bw^10 nm^v10 Bg^10 SB=1 lg^10 sh^10 Br^10 nm^10 en^10", "pm@1=-3 r1@7=9 pb@9=-5 th@14=10.5 r5@19=10.5 ps@25=1"),
            S(3, 4, 35, 60, 90, 115, 106, 3, -1, -1, 120, "ST=0 nm^10 s1^10@0.3 Bo^10 nm^10 SB=-1 dc^10@0.5 nm^10 Bw^10 fkv10 lg^10 s2^10@0.3 Br^10 SB=0.5 nm^10 bl^v10@0.6 Bk^10 dc^10@0.5 nm^10 s3^10@0.3 fk^10 Bg^10 nm^10 SB=2 lg^v10 Bw^10 sh^10 nm^10 en^10", "ps@4=0 pb@8=-7 th@11=7 sn@14=9.5 r3@18=8.5 pm@25=-1"),
            S(3, 4, 35, 60, 90, 115, 130, 3, -1, -1, 120, "ST=0 nm^10 Br^10 s3^10@0.3 nm^10 SB=1.5 dc^10@0.45 nm^10 Bk^10 lg^10 fk^10 s1^v10@0.3 Bo^10 SB=0 bl^10@0.6 nm^10 dc^10@0.45 nm^10 Bw^10 s2^10@0.3 fkv10 Bg^10 SB=2 nm^v10 Br^10 lg^10 sh^10 nm^10 wd^10", "pm@4=-3 r3@8=10.5 ps@14=0 th@17=8 sn@22=11 pb@25=-4"),
            S(3, 4, 35, 60, 90, 115, 110, 3, -1, -1, 120, "ST=0 nm^10 Bw^10 s2^10@0.3 dc^10@0.45 nm^10 SB=-1 Bo^10 lg^10 fkv10 nm^10 s1^10@0.3 bl^v10@0.6 SB=1 Bk^10 nm^10 dc^10@0.45 nm^10 s3^10@0.3 fk^10 Br^10 nm^v10 Bg^10 SB=2.5 lg^10 Bw^10 s1^10@0.3 sh^10 nm^10 en^10", "pm@1=-3 pb@8=-7 r5@11=9 th@16=9 sn@19=10 r3@23=11.5 ps@26=2.5"),
            S(3, 4, 35, 60, 90, 115, 150, 3, -1, 7, 120, "ST=0 nm^10 Bk^10 s1^10@0.3 Bo^10 dc^10@0.45 nm^10 SB=2 Br^10 fk^10 lg^10 s2^v10@0.3 Bw^10 SB=0.5 bl^10@0.6 nm^10 dc^10@0.45 nm^10 Bg^10 s3^10@0.3 fkv10 Br^10 SB=3 nm^v10 Bo^10 lg^10 s1^10@0.3 Bw^10 sh^10 nm^10 en^10", "ps@1=0 sn@6=10.5 pm@10=-1 th@14=8.5 r5@17=9.5 pb@22=-3 r3@25=12"),
        };
        #endregion

        #region Codes
        /// <summary>
        /// Codes are read as the first two characters of a token, so each key must be exactly two
        /// characters. An unknown code throws KeyNotFoundException while loading.
        /// </summary>
        private static readonly Dictionary<string, BlockCategory> blockCodes = new Dictionary<string, BlockCategory>
        {
            { "ST", BlockCategory.Start }, { "SB", BlockCategory.Static }, { "nm", BlockCategory.Normal }, { "lg", BlockCategory.Long },
            { "sh", BlockCategory.Short }, { "bl", BlockCategory.Blink }, { "dc", BlockCategory.Decay }, { "fk", BlockCategory.Fake },
            { "s1", BlockCategory.SpinOne }, { "s2", BlockCategory.SpinTwo }, { "s3", BlockCategory.SpinThree },
            { "Bk", BlockCategory.BirdBlack }, { "Bg", BlockCategory.BirdGreen }, { "Bo", BlockCategory.BirdGold },
            { "Br", BlockCategory.BirdRed }, { "Bw", BlockCategory.BirdWhite }, { "en", BlockCategory.End }, { "wd", BlockCategory.Wide },
        };

        /// <summary>
        /// Same two-character rule applies. Only the three pines count as bottom obstacles in
        /// ToStageData.
        /// </summary>
        private static readonly Dictionary<string, ObstacleCategory> obstacleCodes = new Dictionary<string, ObstacleCategory>
        {
            { "ps", ObstacleCategory.PineSmall }, { "pm", ObstacleCategory.PineMiddle }, { "pb", ObstacleCategory.PineBig },
            { "r1", ObstacleCategory.RainCloudSolo }, { "r3", ObstacleCategory.RainCloudTriple }, { "r5", ObstacleCategory.RainCloudQuintuple },
            { "th", ObstacleCategory.ThunderCloud }, { "sn", ObstacleCategory.Snake },
        };
        #endregion

        #region Loading
        /// <summary>
        /// Fills StageDatabase.StageDataList with the story stages in order (stage N at index N-1).
        /// </summary>
        public void LoadeStageDataList()
        {
            // Clears the shared list first, so loading again replaces the stages instead of
            // appending. rows has 52 lines, matching LENGTH. Nothing ties the two together, so a
            // new row needs LENGTH raised by hand.
            List<StageData> list = StageDatabase.StageDataList;
            list.Clear();
            for (int i = 0; i < rows.Length; i++)
            {
                list.Add(ToStageData(rows[i]));
            }
        }

        private static StageData ToStageData(Row row)
        {
            // Story is laid out as [goal, -1, story before, story after]. Reward holds only the
            // box coins.
            StageData data = new StageData
            {
                Type = row.Type,
                BGM = row.BGM,
                HP = row.HP,
                Reward = new int[] { row.Reward },
                Story = new int[] { row.Goal, -1, row.PreStory, row.PostStory },
                TimeLimit = row.TimeLimit,
                StageTop = STAGE_TOP,
                StageBottom = STAGE_BOTTOM,
            };

            // blocks, closed by -1
            string[] blocks = row.Blocks.Split(' ');
            // One extra slot holds the -1 end marker. Stage 1 has 12 tokens, so its arrays get 13
            // entries and BlockType[12] is -1. The marker's Speed, Behaviour and Param stay 0.
            int count = blocks.Length + 1;
            data.BlockType = new int[count];
            data.Speed = new float[count];
            data.Behaviour = new int[count];
            data.Param = new float[count];
            for (int i = 0; i < blocks.Length; i++)
            {
                // Tokens come from splitting on single spaces. A double or trailing space yields
                // an empty token, and Substring(0, 2) throws on it.
                string token = blocks[i];
                data.BlockType[i] = (int)blockCodes[token.Substring(0, 2)];
                // Stays Stop unless a motion sign below overrides it; fixed blocks always keep it.
                data.Behaviour[i] = (int)Block.BehaviorCategory.Stop;

                // A bare two-letter code throws here, since index 2 does not exist. "SB=1.5" gives
                // Static, Stop, Speed 0 and Param 1.5.
                if (token[2] == '=')
                {
                    data.Param[i] = Number(token.Substring(3)); // top y of a fixed block
                    continue;
                }

                int at = token.IndexOf('@');
                string motion = at < 0 ? token.Substring(2) : token.Substring(2, at - 2);
                // Two-sign marks are tested before one-sign ones; otherwise "^v" would read as Up.
                // A motion with no sign, such as "nm3", keeps Stop but still sets Speed 3.
                if (motion.StartsWith("^v")) data.Behaviour[i] = (int)Block.BehaviorCategory.UpDown;
                else if (motion.StartsWith("v^")) data.Behaviour[i] = (int)Block.BehaviorCategory.DownUp;
                else if (motion[0] == '^') data.Behaviour[i] = (int)Block.BehaviorCategory.Up;
                else if (motion[0] == 'v') data.Behaviour[i] = (int)Block.BehaviorCategory.Down;
                // TrimStart drops every leading ^ and v, so "^v4" and "4" both give 4.
                data.Speed[i] = Number(motion.TrimStart('^', 'v'));
                data.Param[i] = at < 0 ? 0 : Number(token.Substring(at + 1));
            }
            data.BlockType[blocks.Length] = -1;

            // obstacles by column, -1 where there is none
            List<int> top = new List<int>(), bottom = new List<int>();
            List<float> topPos = new List<float>(), bottomPos = new List<float>();
            // Split on an empty string gives one empty token, which would throw. An empty column
            // therefore yields empty obstacle arrays.
            if (row.Obstacles.Length > 0)
            {
                foreach (string token in row.Obstacles.Split(' '))
                {
                    ObstacleCategory category = obstacleCodes[token.Substring(0, 2)];
                    // Expects '@' at index 2, with the column as the digits up to '='.
                    // "pm@12=-2.5" gives column 12 and pos -2.5.
                    int column = int.Parse(token.Substring(3, token.IndexOf('=') - 3), CultureInfo.InvariantCulture);
                    float pos = Number(token.Substring(token.IndexOf('=') + 1));
                    // Top and bottom keep separate column lists, so a pine and a cloud may share a
                    // column index.
                    bool isBottom = category == ObstacleCategory.PineSmall || category == ObstacleCategory.PineMiddle || category == ObstacleCategory.PineBig;
                    Place(isBottom ? bottom : top, isBottom ? bottomPos : topPos, column, (int)category, pos);
                }
            }
            // Each array runs to its highest used column. "ps@5=0 ps@9=0" gives a 10-entry bottom
            // array with pines at 5 and 9 and -1 elsewhere, and empty top arrays.
            data.TopObstacle = top.ToArray();
            data.TopObstaclePos = topPos.ToArray();
            data.BottomObstacle = bottom.ToArray();
            data.BottomObstaclePos = bottomPos.ToArray();

            return data;
        }

        /// <summary>
        /// Pads with -1 (pos 0) up to the column, then writes it. A second obstacle in the same
        /// column of the same list replaces the first.
        /// </summary>
        private static void Place(List<int> obstacles, List<float> positions, int column, int category, float pos)
        {
            while (obstacles.Count <= column)
            {
                obstacles.Add(-1);
                positions.Add(0);
            }
            obstacles[column] = category;
            positions[column] = pos;
        }

        private static float Number(string text)
        {
            // Invariant culture parses "2.5" as 2.5 even where the device locale uses a decimal
            // comma. Bad text throws FormatException.
            return float.Parse(text, CultureInfo.InvariantCulture);
        }
        #endregion

        #region Row
        /// <summary>
        /// Argument order follows the table header. HP becomes [1-star, 2-star, 3-star, max life].
        /// </summary>
        private static Row S(int type, int bgm, int star1, int star2, int star3, int maxLife, int reward, int goal, int preStory, int postStory, int timeLimit, string blocks, string obstacles)
        {
            return new Row
            {
                Type = type, BGM = bgm, HP = new int[] { star1, star2, star3, maxLife }, Reward = reward, Goal = goal,
                PreStory = preStory, PostStory = postStory, TimeLimit = timeLimit, Blocks = blocks, Obstacles = obstacles,
            };
        }

        /// <summary>
        /// One table line.
        /// </summary>
        private struct Row
        {
            public int Type, BGM, Reward, Goal, PreStory, PostStory, TimeLimit;
            public int[] HP;
            public string Blocks, Obstacles;
        }
        #endregion
    }
}
