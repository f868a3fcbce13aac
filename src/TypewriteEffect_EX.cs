/*
 * Reveals text in a UILabel one character at a time, from dialogue split into chunks kept in five
 * per-speaker lists. The Init methods cut text into chunks of maxWords characters. SetNextText
 * loads the next chunk of a type, or the type queued by InitAllText, into curText and restarts
 * typing. Update reveals it at charsPerSecond and pages once maxLinesPerPages lines are full. A
 * click or gotoEndText shows the chunk at once.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Trivial script that fills the label fairly slowly, Civ-style. Useful for RPG-style dialogs.
/// </summary>

[RequireComponent(typeof(UILabel))]
[AddComponentMenu("NGUI/Examples/Typewriter Effect Ex")]
public class TypewriteEffect_EX : MonoBehaviour
{
	UILabel mLabel;
	
	public bool finishcurText = true;
	string mText;
	public int charsPerSecond = 20;
	public int maxWords = 6;
	private string curText;
	
	/// <summary>
	/// mOffset counts characters of curText already on the label; mNextChar is the Time.time at
	/// which the next one may appear.
	/// </summary>
	int mOffset = 0;
	float mNextChar = 0f;
	
	public int maxWordPerLine = 0;
	public int maxLinesPerPages = 0;
	public int currentLines = 0;
	
	private struct ALLITEM 
	{
		public int type;//0 story 1 self 2 npc1 3 npc2 4 npc3
		public string Text;
	};
	private List<ALLITEM> AlltextItem = new List<ALLITEM>();
	private List<string> StorytextItem = new List<string>();
	private List<string> Npc1textItem = new List<string>();
	private List<string> Npc2textItem = new List<string>();
	private List<string> Npc3textItem = new List<string>();
	private List<string> SelftextItem = new List<string>();
	
	private bool bDisplayAll = false;
	
	private int npc1Index = 0;
	private int npc2Index = 0;
	private int npc3Index = 0;
	private int storyIndex = 0;
	private int selfIndex = 0;
	private int allIndex = 0;
	
	string signString="";
	bool signed=false;
	void Awake()
	{
		ClearAll();
	}
	
	void Start()
	{
		currentLines = 0;

		CreateLabel();
	}
	
	public void gotoEndText(){
		// Keeps only the last page's worth of characters: with 10 per line and 3 lines, a
		// 45-character curText keeps characters 15 to 44, and shorter text is kept whole; the next
		// Update then shows it at once.
		int index = maxWordPerLine * maxLinesPerPages;
		int startIndex = curText.Length - index;
		if(startIndex > 0)
			curText = curText.Substring(startIndex,index);
		bDisplayAll = true;
	}
	
	private void CreateLabel()
	{
		if (mLabel == null)
		{
			mLabel = GetComponent<UILabel>();
			mLabel.supportEncoding = true;
			mLabel.symbolStyle = UIFont.SymbolStyle.None;
			
			mLabel.font.WrapText( mLabel.text, out mText,mLabel.width, mLabel.height , mLabel.maxLineCount,false, UIFont.SymbolStyle.None, false);
		}
	}
	
	/// <summary>
	/// Also resets currentLines whenever it returns true, so the next chunk starts its line count
	/// at zero.
	/// </summary>
	public bool IsFinishText(){
		if(curText.Length>0)
		{
			if(mOffset < curText.Length)
				return false;
			else{
				currentLines = 0;
				return true;
			}
		}
		else{
			currentLines = 0;
			return true;
		}
	}
	void Update ()
	{
		if(!bDisplayAll)/// skip has been clicked 
		{
			if(curText != null){
				if (mOffset < curText.Length){
					finishcurText = false;
					if (mNextChar <= Time.time)
					{
						charsPerSecond = Mathf.Max(1, charsPerSecond);
						
						float delay = 1f / charsPerSecond;
						
						
						
						// Automatically insert a delay for some punctuation marks
						char c = curText[mOffset];
						// At 20 per second each character waits 0.05 s; after '.', '!', '?' or a
						// newline appears, the wait becomes 0.2 s before the following character.
						if (c == '.' || c == '\n' || c == '!' || c == '?') delay *= 4f;
						
						
						// Inside a bracketed run each character is consumed one per frame without
						// touching the label or mNextChar, so the whole run appears together with
						// the next ordinary character.
						if(c == '['){
							signed = true;
							signString = "";
						}
						// Increment the offset
						
						if(signed)
						{
							if(c == ']') signed = false;
							else
							signString += c;
							++mOffset;
						}
						else
						{
							mNextChar = Time.time + delay;
							ChangeLine();
							mLabel.text = curText.Substring(0, ++mOffset);
						}
						
					}
				}
				else 
					finishcurText = true;
				
			}
		}
		else{
			mLabel.text = curText;
			bDisplayAll = false;
			finishcurText = true;
			mOffset = curText.Length;
		}
	}
	
	void OnClick()
	{
		// NGUI delivers OnClick to objects with a collider; disabling the BoxCollider blocks
		// further clicks, and nothing in this class enables it again.
		gameObject.GetComponent<BoxCollider>().enabled = false;
		gotoEndText();
	}
	
	/// <summary>
	/// 换行控制
	/// </summary>
	public void ChangeLine()
	{
		// With maxWordPerLine 10 and maxLinesPerPages 2, the checks at offsets 10 and 20 raise
		// currentLines to 1 and 2. At 30 the page is full, so the oldest 10 characters go and
		// mOffset returns to 20. maxWordPerLine must be non-zero, since an integer modulo by 0
		// throws.
		if(mOffset % maxWordPerLine == 0 && mOffset != 0)
		{
			if(currentLines >= maxLinesPerPages)
			{
				// Once the page is full, the first line is dropped; the offset is then pulled back
				// by maxWordPerLine to match.
				curText = curText.Substring(maxWordPerLine);
				mOffset -= maxWordPerLine;
			}
			else
			{
				currentLines ++;
			}
		}
	}
	public void InitAllText(string Text,int type){
		// SetNextText() uses only the type of each queued item, so the stored Text is not what
		// appears; the next chunk from that type's list is.
		ALLITEM item = new ALLITEM();
		item.type = type;
		item.Text = Text;		
		AlltextItem.Add(item);
	}
	
	public void InitStoryText(string Text)
	{
		// Text is cut into chunks of maxWords characters; a leftover shorter than maxWords
		// becomes a final shorter chunk, so 14 characters with maxWords 6 gives three chunks.
		int times = (Text.Length + maxWords - 1) / maxWords;
		if(maxWords > Text.Length)
		{
			StorytextItem.Add(Text);
		}
		else
		{
			for (int j = 0; j < times ; j++) {
				string substr = Text.Substring(j*maxWords,Mathf.Min(maxWords, Text.Length - j*maxWords));
				StorytextItem.Add(substr);
			}
		}	
		// Each call appends to the list but sets curText to the list's first chunk, not the text
		// just added. maxWords must be positive, and an empty Text adds one empty chunk.
		curText = StorytextItem[0];
	}
	public void InitNpc1Text(string Text)
	{
		int times = (Text.Length + maxWords - 1) / maxWords;
		if(maxWords > Text.Length)
		{
			Npc1textItem.Add(Text);
		}
		else
		{
			for (int j = 0; j < times ; j++) {
				string substr = Text.Substring(j*maxWords,Mathf.Min(maxWords, Text.Length - j*maxWords));
				Npc1textItem.Add(substr);
			}
		}	
		curText = Npc1textItem[0];
	}
	public void InitNpc2Text(string Text)
	{
		int times = (Text.Length + maxWords - 1) / maxWords;
		if(maxWords > Text.Length)
		{
			Npc2textItem.Add(Text);
		}
		else
		{
			for (int j = 0; j < times ; j++) {
				string substr = Text.Substring(j*maxWords,Mathf.Min(maxWords, Text.Length - j*maxWords));
				Npc2textItem.Add(substr);
			}
		}	
		curText = Npc2textItem[0];
	}
	public void InitNpc3Text(string Text)
	{
		int times = (Text.Length + maxWords - 1) / maxWords;
		if(maxWords > Text.Length)
		{
			Npc3textItem.Add(Text);
		}
		else
		{
			for (int j = 0; j < times ; j++) {
				string substr = Text.Substring(j*maxWords,Mathf.Min(maxWords, Text.Length - j*maxWords));
				Npc3textItem.Add(substr);
			}
		}	
		curText = Npc3textItem[0];
	}
	
	public void InitSelfText(string Text)
	{
		int times = (Text.Length + maxWords - 1) / maxWords;
		if(maxWords > Text.Length)
		{
			SelftextItem.Add(Text);
		}
		else
		{
			for (int j = 0; j < times ; j++) {
				string substr = Text.Substring(j*maxWords,Mathf.Min(maxWords, Text.Length - j*maxWords));
				SelftextItem.Add(substr);
			}
		}	
		curText = SelftextItem[0];
	}
	
	public void ClearAll(){
		storyIndex = 0;
		npc1Index = 0;
		npc2Index = 0;
		npc3Index = 0;
		selfIndex = 0;
		StorytextItem.Clear();
		Npc3textItem.Clear();
		Npc2textItem.Clear();
		Npc1textItem.Clear();
		SelftextItem.Clear();
		AlltextItem.Clear();
		curText = "";
		allIndex = 0;
	}
	
	public bool IsLastWords(int type,int Index){
		switch (type) {
		case 0:
			if(Index >= StorytextItem.Count)
				return true;
			else
				return false;
		case 1:
			if(Index >= SelftextItem.Count)
				return true;
			else
				return false;
		case 2:
			if(Index >= Npc1textItem.Count)
				return true;
			else
				return false;
		case 3:
			if(Index >= Npc2textItem.Count)
				return true;
			else
				return false;
		case 4:
			if(Index >= Npc3textItem.Count)
				return true;
			else
				return false;
		default:
			return true;

		}
	}
	
	/// <summary>
	/// Uses the stored index plus one: with three story chunks it is false after SetNextText(0) has
	/// run once (index 1) and true after twice (index 2), while the third chunk is still to come.
	/// </summary>
	public bool IsLastWords(int type){
		switch (type) {
		case 0:
			if(storyIndex + 1 >= StorytextItem.Count)
				return true;
			else
				return false;
		case 1:
			if(selfIndex + 1 >= SelftextItem.Count)
				return true;
			else
				return false;
		case 2:
			if(npc1Index + 1 >= Npc1textItem.Count)
				return true;
			else
				return false;
		case 3:
			if(npc2Index + 1 >= Npc2textItem.Count)
				return true;
			else
				return false;
		case 4:
			if(npc3Index + 1 >= Npc3textItem.Count)
				return true;
			else
				return false;
		default:
			return true;
			
		}
	}
	
	public void SetNextText()
	{
		// allIndex grows with every call and only ClearAll resets it, so calling this more often
		// than InitAllText added items throws an index exception.
		if(AlltextItem.Count > 0){
			ALLITEM item = AlltextItem[allIndex];
			SetNextText(item.type);
			allIndex ++ ;
		}
	}
	
	public void SetNextText(string text)
	{
		CreateLabel();
		
		
		mLabel.text = "";
		mOffset = 0;
		curText = text;
		signed = false;
	}
	
	public void SetNextText(int type)
	{
		
		CreateLabel();
		
		
		// The label and offset are reset before the range check, so an exhausted list or unknown
		// type restarts typing of the current curText from its start.
		mLabel.text = "";
		mOffset = 0;
		switch (type) {
		case 0:
			if(storyIndex < 0 || storyIndex >=  StorytextItem.Count)
				return;
			curText = StorytextItem[storyIndex];
			storyIndex ++;
			break;
		case 2:
			if(npc1Index < 0 || npc1Index >= Npc1textItem.Count)
				return;
			curText = Npc1textItem[npc1Index];
			npc1Index ++; 
			break;
		case 3:
			if(npc2Index < 0 || npc2Index >= Npc2textItem.Count)
				return;
			curText = Npc2textItem[npc2Index];
			npc2Index ++ ; 
			break;
		case 4:
			if(npc3Index < 0 || npc3Index >= Npc3textItem.Count)
				return;
			curText = Npc3textItem[npc3Index];
			npc3Index ++ ; 
			break;
		case 1:
			if(selfIndex < 0 || selfIndex >= SelftextItem.Count)
				return;
			curText = SelftextItem[selfIndex];
			selfIndex ++ ; 
			break;
		default:
			break;
		}
		
	}
	
	/// <summary>
	/// Unlike SetNextText, this changes only curText: the label, mOffset and the per-type indices
	/// stay as they are, so typing resumes at the current offset in the new chunk.
	/// </summary>
	public void SetCurText(int nIndex,int type,string Name1 = null,string Name2 = null)
	{
		switch (type) {
		case 0:
			if(nIndex < 0 || nIndex >= StorytextItem.Count)
				return;
			curText = StorytextItem[nIndex];
			break;
		case 2:
			if(nIndex < 0 || nIndex >= Npc1textItem.Count)
				return;
			curText = Npc1textItem[nIndex];
			break;
		case 3:
			if(nIndex < 0 || nIndex >= Npc2textItem.Count)
				return;
			curText = Npc2textItem[nIndex];
			break;
		case 4:
			if(nIndex < 0 || nIndex >= Npc3textItem.Count)
				return;
			curText = Npc3textItem[nIndex];
			break;
		case 1:
			if(nIndex < 0 || nIndex >= SelftextItem.Count)
				return;
			curText = SelftextItem[nIndex];
			break;
		default:
			break;
		}
	}
}
