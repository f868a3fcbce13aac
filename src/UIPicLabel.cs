using UnityEngine;

/// <summary>
/// Label component named by UILabelTest; nothing of it is used in src.
/// </summary>
public class UIPicLabel : MonoBehaviour
{
}
