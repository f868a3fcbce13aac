using UnityEngine;

public class TestLabe : MonoBehaviour {

     UILabel uilabel;


	// Use this for initialization
	void Start () {
        uilabel = GetComponent<UILabel>();
        string a = "宗主不在线三日可以发起弹发起起[5]发起";
        uilabel.text = a;

        // Logs the printed width and height of the sample label text, to check how much space it
        // takes.
        Vector2 size = uilabel.font.CalculatePrintedSize(a, true,UIFont.SymbolStyle.None );

        GLogger.Log(size.x+"  "+size.y);
        
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
