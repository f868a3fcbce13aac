using UnityEngine;

/// <summary>
/// Required by DragCameraScrollBar; nothing of it is used in src.
/// </summary>
public class UIDragCameraScrollView : MonoBehaviour
{
}
