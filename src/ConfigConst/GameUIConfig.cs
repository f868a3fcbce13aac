namespace ConfigConst {
    /// <summary>
    /// Screen ids are not contiguous: 5, 7 and 26 are unused. Always refer to a screen by its
    /// constant, never by counting.
    /// </summary>
    public class  GameUIConfig
    {
        /// <summary>
        /// 没有界面，正常消耗
        /// </summary>
        public const int None = 0;

        /// <summary>
        /// 主页
        /// </summary>
        public const int Home = 1;

        /// <summary>
        /// 排兵布阵
        /// </summary>
        public const int BattleArray = 2;

        /// <summary>
        /// 空场景
        /// </summary>
        public const int EmptyScene = 3;

        /// <summary>
        /// 进化界面
        /// </summary>
        public const int CardEvolve = 4;

        /// <summary>
        /// 背包界面
        /// </summary>
        public const int Package = 6;

        /// <summary>
        /// 活动界面
        /// </summary>
        public const int Duplicate = 8;

        /// <summary>
        /// 战斗界面
        /// </summary>
        public const int Battle = 9;

        //好友界面
        public const int Friends = 10;

        //设置界面
        public const int Setting = 11;

        //图鉴界面
        public const int Illustration = 12;

        //聊天UI
        public const int Chat = 13;

        //门派UI
        public const int Faction = 14;

        //活动界面
        public const int Activity = 15;

        //礼包界面
        public const int Gift = 16;

        //商城界面
        public const int Market = 17;

        //邮件界面
        public const int Message = 18;

        //任务，每日，委派
        public const int Task = 19;

        // 融合
        public const int Fusion = 20;

        // 体验卡
        public const int BattleDemo = 21;

        // 战力加成
        public const int FightingCapacity = 22;

        // 排行榜
        public const int RankList = 23;

        // 精彩活动
        public const int SplendidActivity = 24;

        // 升级界面
        public const int CardUpgrade = 25;

		// 功法升级
		public const int SutraUpgrade = 27;

		// 功法精炼
		public const int SutraRefine = 28;

        // 守卫碎片合成
        public const int Synthesize = 29;

        // PVP守卫模板
        public const int Modling = 30;

        // 门派副本
        public const int FactionDuplicate = 31;

        // 门派塔副本
        public const int Tower = 32;

        // 魂玉技能
        public const int SpriteSkill = 33;
    }
}
