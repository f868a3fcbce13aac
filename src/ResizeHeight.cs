/*
 * Stretches an object vertically according to the screen's aspect ratio. Each check compares
 * width/height against a table of reference ratios, each paired with a scale factor. A match sets
 * cuurrentAtdio and inlist. When autoResize is on and a ratio matches, the factor multiplies a
 * UIPanel's clip centre Y, or otherwise the transform's Y scale. With no match, the Y scale
 * returns to initialScaleY.
 */
using UnityEngine;
using System.Collections.Generic;

[ExecuteInEditMode]
public class ResizeHeight : MonoBehaviour
{
    public bool runOnlyOnce ;

 
    public bool autoResize  = true; 

   public bool inlist  ;


   

    public float initialScaleY =1;

    int tolerance;
    int toleranceMin  = 5;

    Transform mTrans;
    UIWidget mWidget;
    UISprite mSprite;
    UIPanel mPanel;
    UIRoot mRoot;
    Animation mAnim;
    Rect mRect;

    public List<Vector3> sizeNeedStretch = new List<Vector3>();

    [HideInInspector]
    public Vector2 borderPadding = Vector2.zero;

    public float cuurrentAtdio;

	float initPanelRangeY ;
	float screenWidth, screenHeight;

    void OnEnable()
    {
        // Seeds the factor from the current Y scale; isInlist overwrites it before any resize is
        // applied.
        cuurrentAtdio = transform.localScale.y;
        mRect = new Rect();
        mTrans = transform;
            mWidget = GetComponent<UIWidget>();
            mSprite = GetComponent<UISprite>();
            mPanel = GetComponent<UIPanel>();
			if(mPanel!=null){
				// The clip centre Y captured at enable is the base value that AutoResize scales.
				initPanelRangeY = mPanel.clipRange.y;
			}
        InitscreenSize();
    }

	void Start(){
		// Applies the fit once at start; Update repeats it every frame unless runOnlyOnce is set.
		isInlist();
		if (autoResize && inlist) AutoResize(); else ToInitSize();
	}

	void  InitscreenSize(){

        // Each entry holds width, height and Y factor. Entries are tried in order, and the first
        // ratio that falls within range wins.
        sizeNeedStretch.Clear();
        sizeNeedStretch.Add(new Vector3(800, 1232, 1));
        sizeNeedStretch.Add(new Vector3(9, 16, 1.2f));
        sizeNeedStretch.Add(new Vector3(1536, 2048, 1));
        sizeNeedStretch.Add(new Vector3(9, 15, 1.1f));
        sizeNeedStretch.Add(new Vector3(10, 16, 1.2f));
   
	}

    void Update()
    {
        if (runOnlyOnce)
            return;

        isInlist();
        if (autoResize && inlist )
        {
            AutoResize();
        }
        else
        {
            ToInitSize();
        }
    }

    void AutoResize()
    {

        if (mPanel != null)
        {
            Vector4 _range = mPanel.clipRange;
            // Panels scale the clip centre Y they were enabled with rather than localScale.
            _range.y = cuurrentAtdio*initPanelRangeY;

            mPanel.clipRange = _range;
        }
        else
        {
            // With initialScaleY 1 and factor 1.2, the Y scale becomes 1.2. It is recomputed from
            // the factor each frame, so repeated calls do not compound.
            var  _scale  = new Vector3( transform.localScale.x,cuurrentAtdio * initialScaleY,transform.localScale.z);
            transform.localScale =_scale;
        }
    }

    void isInlist()
    {
        // tolerance is clamped to 0–100 percent; it is private and only clamped here, so it stays
        // 0 and only toleranceMin widens the range.
        tolerance = tolerance > 100 ? 100 : tolerance;
        tolerance = tolerance < 0 ? 0 : tolerance;

        screenWidth = Screen.width;
        screenHeight = Screen.height;



        UIPanel _pPanel = transform.parent.gameObject.GetComponent<UIPanel>();


        var _screenAtdio = screenWidth / screenHeight;  


        for (int i = 0; i < sizeNeedStretch.Count; i++)
        {
            var _needSize = sizeNeedStretch[i].x / sizeNeedStretch[i].y;

            // The range is ±(tolerance+toleranceMin) percent of the entry's ratio. For example,
            // 9:16 = 0.5625 accepts 0.534 to 0.591, so a 720x1280 screen skips the first entry
            // (about 0.649) and gets factor 1.2.
            var _max = _needSize * (100 + tolerance+toleranceMin) / 100;
            var _min = _needSize * (100 - tolerance-toleranceMin) / 100;


            if (_screenAtdio <= _max && _screenAtdio >= _min )
            {
                    cuurrentAtdio = sizeNeedStretch[i].z;
                   
                    inlist = true;
                    return;
            }
          

        }

        // With no match, the factor falls back to initialScaleY and inlist is cleared, so Update
        // restores the initial Y scale.
        cuurrentAtdio =initialScaleY;
        inlist = false;
    }

    void ToInitSize()
    {
        // Only localScale is reset here, so a panel's clip range keeps its last scaled value.
        transform.localScale =new Vector3(transform.localScale.x , initialScaleY,transform.localScale.z);
    }
}
