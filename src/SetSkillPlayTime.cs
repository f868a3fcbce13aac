using UnityEngine;

/// <summary>
/// Set on a skill AE prefab: how long BattleAEUtil.ReleaseAE waits for it, and how much each
/// combo hit adds.
/// </summary>
public class SetSkillPlayTime : MonoBehaviour
{
    // ReleaseAE's own default when a prefab has no SetSkillPlayTime.
    public float playTime = 1.2f;
    public float comoboTime;
}
