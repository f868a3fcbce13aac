// Stand-in for NGUI (Unity plug-in): UIRect, UIWidget and the widgets (label, sprite, texture), UIPanel, UIRoot, UIViewport; they keep their values.
using UnityEngine;

public abstract class UIRect : MonoBehaviour
{
	public abstract float alpha { get; set; }
}

public class UIWidget : UIRect
{
	public enum Pivot { } // no value is named by the callers

	private Color mColor = Color.white;

	public Color color
	{
		get { return mColor; }
		set { mColor = value; }
	}

	public override float alpha
	{
		get { return mColor.a; }
		set { mColor.a = value; }
	}

	public int width { get; set; } = 100;
	public int height { get; set; } = 100;

	public Vector2 localSize
	{
		get { return new Vector2(width, height); }
	}

	public Pivot pivot { get; set; }
}

public class UILabel : UIWidget
{
	public enum Effect { } // no value is named by the callers

	private string mText = "";

	public string text
	{
		get { return mText; }
		set { mText = value ?? ""; }
	}

	// A field, so that a label on a placeholder gets a blank font, as a prefab's label has its font.
	public UIFont font;
	public bool supportEncoding { get; set; } = true;
	public UIFont.SymbolStyle symbolStyle { get; set; }
	public int maxLineCount { get; }
	public Effect effectStyle { get; set; }
}

public class UISprite : UIWidget
{
	public UIAtlas atlas { get; set; }
	public string spriteName { get; set; }

	public float fillAmount { get; set; } = 1f;
}

public class UITexture : UIWidget
{
	public Texture mainTexture { get; set; }
	public Rect uvRect { get; set; } = new Rect(0f, 0f, 1f, 1f);
}

public class UIAtlas : MonoBehaviour { }

public class UIFont : MonoBehaviour
{
	public enum SymbolStyle { None }

	// In font-size units, as NGUI 2 measured it: the longest line's length by the line count (characters taken as square).
	public Vector2 CalculatePrintedSize(string text, bool encoding, SymbolStyle symbolStyle)
	{
		string[] lines = (text ?? "").Split('\n');
		int longest = 0;
		foreach (string line in lines)
		{
			if (line.Length > longest) longest = line.Length;
		}
		return new Vector2(longest, lines.Length);
	}

	// No glyph metrics here: the text is returned as it is.
	public bool WrapText(string text, out string finalText, int width, int height, int lines, bool encoding, SymbolStyle symbolStyle, bool multiline)
	{
		finalText = text;
		return true;
	}
}

public class UISpriteAnimation : MonoBehaviour
{
	public string namePrefix { get; set; } = "";
	public int framesPerSecond { get; set; } = 30;
}

public class UIPanel : UIRect
{
	private float mAlpha = 1f;

	public override float alpha
	{
		get { return mAlpha; }
		set { mAlpha = Mathf.Clamp01(value); }
	}

	public Vector4 clipRange { get; set; }
	public int depth { get; set; }
}

public class UIRoot : MonoBehaviour { }

public class UIViewport : MonoBehaviour
{
	public float fullSize = 1f;
}
