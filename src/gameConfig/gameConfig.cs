/*
 * Static game tuning tables: fish odds and speeds, prop costs, weapon gun values, VIP multipliers,
 * login and online rewards, coin effect sizes and counts, and group path timings, plus the data
 * classes for achievements, paths and weapon strength. All values live in static fields, so they
 * are shared process-wide and any write is seen everywhere.
 */
using System.Collections.Generic;
using System;
using UnityEngine;

namespace gameConfig
{
    public struct FishData
    {
        /// <summary>
        /// Ascending odds values, 19 entries, from 2 up to 180.
        /// </summary>
        public static readonly int[] fishOdds = new int[] { 2, 4, 5, 6, 8, 10, 12, 16, 20, 30, 40, 60, 80, 100, 110, 120, 130, 150, 180 };
        public static readonly int[] fishSpeed = new int[] { 10, 12, 12, 13, 13, 13, 20, 20, 20, 20, 20, 20, 20, 20, 24, 24, 24, 24, 42, 24, 20, 20, 20, 63, 63, 63, 63, 63, 63, 63, 63, 63, 63, 63, 42, 1000000 };
    }

    public struct PropData
    {
        public static readonly int[] propCost = new int[] { 2, 2, 2, 2 };
        /// <summary>
        /// Both arrays start zero-filled, with 60 rows of 2 and 4 columns respectively.
        /// </summary>
        public static readonly float[,] levelPromoteProp = new float[60, 2];
        public static readonly float[,] propPromoteInLevel = new float[60, 4];
    }

    public class GameData
    {

        /// <summary>
        /// Fixed-size arrays whose slots start null until filled.
        /// </summary>
        public static Achievement[] AchievementData = new Achievement[26];

        public static WeaponInfo[] WeaponInfoData = new WeaponInfo[5];
        public static int[] WeaponMinGunValue = new int[] { 5, 100, 50, 100, 100 };
        /// <summary>
        /// Five rows, one per weapon, each with the same 13 ascending gun values; for example
        /// WeaponGunValue[2, 3] is 100.
        /// </summary>
        public static int[,] WeaponGunValue = new int[,] {{5,10,50,100,300,500,700,1000,3000,5000,7000,9999,19999},
                                                          {5,10,50,100,300,500,700,1000,3000,5000,7000,9999,19999},
                                                          {5,10,50,100,300,500,700,1000,3000,5000,7000,9999,19999},
                                                          {5,10,50,100,300,500,700,1000,3000,5000,7000,9999,19999},
                                                          {5,10,50,100,300,500,700,1000,3000,5000,7000,9999,19999}};
        /// <summary>
        /// Two rows of four multipliers; vipPromote[0, 3] is 2.
        /// </summary>
        public static float[,] vipPromote = new float[,] { { 1f, 1.2f, 1.5f, 2f }, { 1f, 1f, 1.5f, 1.5f } };

        public static int[] loginAward = new int[] { 500, 700, 900, 1200, 1500, 1800, 2500 };
        /// <summary>
        /// Parallel with onlineAwardAmount by index: entry 2 pairs 240 with 350.
        /// </summary>
        public static int[] onlineAwardTime = new int[] { 60, 120, 240, 480, 960 };
        public static int[] onlineAwardAmount = new int[] { 100, 200, 350, 550, 800 };
        /// <summary>
        /// The first 15 entries are 5 and the rest are 6.5; coinNum below switches from 6 to 10 at
        /// the same index.
        /// </summary>
        public static float[] coinSize = new float[]{5f,5f,5f,5f,5f,5f,5f,5f,5f,5f,5f,5f,5f,5f,5f,     6.5f,6.5f,6.5f,6.5f,6.5f,6.5f,6.5f,6.5f,6.5f,6.5f,6.5f,
                                                     6.5f,6.5f,6.5f,6.5f,6.5f,6.5f,6.5f,6.5f,6.5f,6.5f};
        public static int[] coinNum     = new int[] { 6,6,6,6,6,6,6,6,6,6,6,6,6,6,6,                    10,10,10,10,10,10,10,10,10,10,10,10,
                                                      10,10,10,10,10,10,10,10,10,10 };
        public static float[] scoreSize =new float[]{6f,6f,6f,6f,6f,6.5f,7f,7.5f,8f,8.5f,9f,9.5f,10f,10f,10f,
                                                     10f,10f,10.5f,10.5f,10.5f,10.5f,10.5f,10.5f,10.5f,10.5f,10.5f,10.5f,
                                                     10.5f,10.5f,10.5f,10.5f,10.5f,10.5f,10.5f,10.5f,10.5f,10.5f};
        /// <summary>
        /// Ten offsets, all with y at 0, so coins spread across the XZ plane; Vector3.right*1.5f is
        /// (1.5, 0, 0).
        /// </summary>
        public static Vector3[] coinPosition = new Vector3[]{Vector3.zero, new Vector3(-1.2f,0,0), new Vector3(-2.4f,0,-0.9f), new Vector3(0,0,-1.5f),
                                                             new Vector3(0,0,-2.7f), new Vector3(-1.5f,0,1.2f), Vector3.right*1.5f, new Vector3(-1.2f,0,-2.4f),
                                                             new Vector3(2.4f,0,1.5f), new Vector3(3.5f,0,2f)}; 
        public static float coinPopSpeed = 20f;//冒金币 弹射的速度
        public static float bulletY = 530f;
    }
    
    public struct GroupPathConfig
    {
        /// <summary>
        /// Starts empty and maps an int key to an array of path entries.
        /// </summary>
        public static Dictionary<int, PathInfo[]> table = new Dictionary<int, PathInfo[]>();
        public static float[] waitTime = new float[] { 0.2f, 0.6f, 0.4f, 0.4f, 0.4f, 0.4f };
    }

    public struct PathInfo
    {
        public int pathIndex;
        public int stopAtStart;

        public PathInfo(int index, int stopInfo)
        {
            this.pathIndex = index;
            this.stopAtStart = stopInfo;
        }
    }

    public class Achievement
    {
        public string name;
        public string describe;
        /// <summary>
        /// Five cell slots, each null until assigned.
        /// </summary>
        public AchievementCell[] cells = new AchievementCell[5];
    }

    public class AchievementCell
    {
        public int restrict;
        public int diamondAward;

        public AchievementCell(int restrict, int award)
        {
            this.restrict = restrict;
            this.diamondAward = award;
        }
    }

    //聊天信息
    public class ChatData
    {
        public static bool IsNewRankChatInfo = false;             //是否有需要显示在排行榜的新聊天信息数据

        public static bool IsQuickReplyState = false;             //当前是否处于快捷回复Panel状态
        public static string QuickReplyInitContent;              //当前快捷回复状态的初始值
    }

    [Serializable]
    public class WeaponInfo
    {
        public WeaponStrengthInfo[] strengthInfo;
    }

    [Serializable]
    public class WeaponStrengthInfo
    {
        public float[] attributeParam = new float[5];
        public int cost;

        /// <summary>
        /// Copies exactly the first five values into this instance's own array, so later changes to
        /// the caller's array don't affect it; a shorter array throws IndexOutOfRangeException.
        /// </summary>
        public WeaponStrengthInfo(float[] attributeParam, int cost)
        {
            for (int i = 0; i < 5; i++)
            {
                this.attributeParam[i] = attributeParam[i];
            }
            this.cost = cost;
        }
    }

}
