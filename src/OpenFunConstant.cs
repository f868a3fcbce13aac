/*
 * Integer IDs for unlockable game features, grouped under the header comments into five sets and
 * numbered 1 to 28, with MAX one past the last.
 */
using UnityEngine;


public class OpenFunConstant
{
		/*常规功能模块*/
		public const int CARD_EVOLUTION = 1;
		public const int SUTRA_REFINE = 2;
		public const int SIGN_IN = 3;
		public const int WAN_SHOU_LIN = 4;
		public const int ACTIVITY_BOG = 5;
		public const int ADD_SPEED_2 = 6;
		public const int ADD_SPEED_3 = 7;
		public const int FACTION = 8;
		public const int BLANK_MARKET = 9;
		public const int ENSHRINEMENT = 10;
		public const int BATTLE_ARRAY = 11;

		/*仙灵功能*/
		public const int PENG_LAI = 12;
		public const int TIAN_DI = 13;
		public const int FU_WEN = 14;
		public const int WU_XING = 15;
		public const int SHAN_HE_BANG = 16;
		public const int SWEEP_FUN = 17;
		public const int SPECIAL_SKILL = 18;
		public const int PILL = 19;
	
		/*神炼登峰功能*/
		public const int SLOT4 = 20;
		public const int SLOT5 = 21;
		public const int SLOT6 = 22;
		public const int TOWER = 23;
	
		/*血脉技能*/
		public const int SPRITE_SKILL_SLOT1 = 24;
		public const int SPRITE_SKILL_SLOT2 = 25;
		public const int SPRITE_SKILL_SLOT3 = 26;
	
		/*辅助之位功能*/
		public const int AID_SLOT1 = 27;
		public const int AID_SLOT2 = 28;
		
		public const int MAX = 29;
	
		//旧定义
		public const int NINE_TOWER = 28;
}
