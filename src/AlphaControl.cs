/*
 * Fades the UITexture, SpriteRenderer and UISprite on this object up and down between near 0 and 1
 * at one alpha unit per second of frame time. Any of the three may be absent, and each one present
 * is stepped every frame.
 */
using UnityEngine;

public class AlphaControl : MonoBehaviour {
	private UITexture texture;
    private SpriteRenderer sr;
    private UISprite sprite;
	/// <summary>
	/// One direction, +1 or -1, is shared by all three components, so a turn made by one carries
	/// into those stepped after it.
	/// </summary>
	private int flag = 1;

	// Use this for initialization
	void Start () {
        texture = gameObject.GetComponent<UITexture>();
        sr = gameObject.GetComponent<SpriteRenderer>();
        sprite = gameObject.GetComponent<UISprite>();
	}
	
	// Update is called once per frame
	void Update () {
        if (texture != null)
        {
            float flag0 = texture.alpha;
            // Comparing with deltaTime rather than zero turns the fade around before this frame's
            // downward step could pass zero.
            if (flag0 <= Time.deltaTime)
            {
                flag = 1;
            }
            else
                if (flag0 >= 1)
                {
                    flag = -1;
                }

            texture.alpha += Time.deltaTime * flag;
        }

        if (sr != null)
        {
            float flag1 = sr.color.a;
            if (flag1 <= Time.deltaTime)
            {
                flag = 1;
            }
            else
                if (flag1 >= 1)
                {
                    flag = -1;
                }
            sr.color = new Color(sr.color.r, sr.color.g, sr.color.b, sr.color.a + Time.deltaTime * flag);
        }

        if (sprite != null)
        {
            float flag2 = sprite.alpha;
            if (flag2 <= Time.deltaTime)
            {
                flag = 1;
            }
            else
                if (flag2 >= 1)
                {
                    flag = -1;
                }

            sprite.alpha += Time.deltaTime * flag;
        }
	}
}
