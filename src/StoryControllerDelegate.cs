/*
 * Declares callback types for story end, one carrying the current Attack.
 */
using UnityEngine;

public class StoryControllerDelegate : MonoBehaviour
{
	public delegate void StoryEndDel();

	//故事攻击触发结束后的回调，所以事件触发时间要和其他逻辑处理时间顺序排布
	public delegate void PreAtkStoryEndDel(Attack curAttack);
}
