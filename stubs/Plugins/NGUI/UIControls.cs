// Stand-in for NGUI (Unity plug-in): input, toggle, slider/scroll bar, draggable panel, grid and table; they keep their values.
using System.Collections.Generic;
using UnityEngine;

public class UIInput : MonoBehaviour
{
	public UILabel label;
	public int maxChars;

	private string mValue = "";

	public string value
	{
		get { return mValue; }
		set
		{
			mValue = value ?? "";
			if (label != null) label.text = mValue;
		}
	}

	// NGUI 2 name of value.
	public string text
	{
		get { return value; }
		set { this.value = value; }
	}

	// The game calls this to reset the input; nothing is cached here.
	public void Awake() { }
}

public class UIToggle : MonoBehaviour
{
	public List<EventDelegate> onChange = new List<EventDelegate>();

	private bool mValue;

	// onChange runs when the value changes.
	public bool value
	{
		get { return mValue; }
		set
		{
			if (mValue == value) return;
			mValue = value;
			EventDelegate.Execute(onChange);
		}
	}
}

public class UIProgressBar : MonoBehaviour
{
	public List<EventDelegate> onChange = new List<EventDelegate>();

	private float mValue = 1f;
	private float mAlpha = 1f;

	// Kept in 0..1; onChange runs when the value changes.
	public float value
	{
		get { return mValue; }
		set
		{
			float v = Mathf.Clamp01(value);
			if (mValue == v) return;
			mValue = v;
			EventDelegate.Execute(onChange);
		}
	}

	public float alpha
	{
		get { return mAlpha; }
		set { mAlpha = Mathf.Clamp01(value); }
	}
}

public class UISlider : UIProgressBar { }

public class UIScrollBar : UIProgressBar
{
	public UIWidget background;
	public float barSize { get; set; } = 1f;
}

public class UIDraggablePanel : MonoBehaviour
{
	public UIScrollBar verticalScrollBar;

	// No content bounds here: nothing to update.
	public void UpdateScrollbars(bool recalculateBounds) { }
}

public class UIDragPanelContents : MonoBehaviour
{
	public UIDraggablePanel scrollView;
}

public class SpringPanel : MonoBehaviour { }

// Children in name order; inactive ones are skipped.
static class NGUIChildren
{
	public static List<Transform> Sorted(Transform t)
	{
		List<Transform> list = new List<Transform>();
		for (int i = 0; i < t.childCount; i++)
		{
			Transform child = t.GetChild(i);
			if (child.gameObject.activeSelf) list.Add(child);
		}
		list.Sort((a, b) => string.CompareOrdinal(a.name, b.name));
		return list;
	}
}

public class UIGrid : MonoBehaviour
{
	public float cellWidth = 200f;
	public float cellHeight = 200f;

	// Places the children in name order in one row from the grid's origin (NGUI's default, horizontal and unlimited).
	public void Reposition()
	{
		List<Transform> list = NGUIChildren.Sorted(transform);
		for (int i = 0; i < list.Count; i++)
		{
			Vector3 pos = list[i].localPosition;
			list[i].localPosition = new Vector3(cellWidth * i, 0f, pos.z);
		}
	}
}

public class UITable : MonoBehaviour
{
	// Stacks the children downwards in name order, each by its widget's height.
	public void Reposition()
	{
		float y = 0f;
		foreach (Transform child in NGUIChildren.Sorted(transform))
		{
			Vector3 pos = child.localPosition;
			child.localPosition = new Vector3(pos.x, y, pos.z);
			UIWidget w = child.GetComponent<UIWidget>();
			y -= w != null ? w.height : 0;
		}
	}
}
