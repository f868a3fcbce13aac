// Stand-in for iTweenPath (iTween Path Editor add-on, Unity plug-in): a named list of path nodes.
using System.Collections.Generic;
using UnityEngine;

public class iTweenPath : MonoBehaviour
{
	public string pathName = "";
	public List<Vector3> nodes = new List<Vector3>() { Vector3.zero, Vector3.zero };
	public static Dictionary<string, iTweenPath> paths = new Dictionary<string, iTweenPath>();

	// Registered by name when enabled, as the add-on does; nothing removes it again.
	void OnEnable()
	{
		if (!paths.ContainsKey(pathName))
		{
			paths.Add(pathName.ToLower(), this);
		}
	}
}
