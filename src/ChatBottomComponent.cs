/*
 * Runs the bottom input bar of a chat view: a text input with a live "count/limit" counter, a face
 * picker toggled by a button, and a back button that hides the chat container. Start wires the
 * click handlers, adds the picker hidden under faceSelectPos, and calls SetNum every 0.1 s to
 * refresh the counter from the input value. In channel 4, once setPrivateSayHead has set a private
 * target, a "[你]对[name]说:" prefix is written into the input and the limit grows by the prefix
 * length. getContent strips that prefix again before returning the text.
 */
using UnityEngine;

public class ChatBottomComponent : MonoBehaviour {
	
	public UIInput inputText;
	public UILabel inputLable;
	public UILabel inputNum;
	
	
	
	public UIButton backHome;
	public UIButton sendBtn;
	
	public GameObject faceBtn;
	
	public GameObject parentContainer;
	
	public GameObject faceSelectPos;
	
	[HideInInspector]
	public GameObject uiCamera;
	
	[HideInInspector]
	public int currentChanel;
	
	/// <summary>
	/// The counter and inputText.maxChars share this limit; in channel 4 with a target it is
	/// MAX_INPUTNUM plus the prefix length.
	/// </summary>
	private int max_InputNum; //可输入的最大值
	private static int MAX_INPUTNUM = 50;
	
	private GameObject faceSelectObj;

	
	private ChatDataPush currentPrivateObject; //私信的object, 包括密语的，表白墙的
	
	void Start()
	{
		backHome.GetComponent<UIEventListener>().onClick = backToHome;
		
		UIEventListener.Get(faceBtn).onClick = ClickFaceBtn;
			
		faceSelectObj = NGUITools.AddChild(faceSelectPos, ResManager.LoadRes("Prefab/Chat/FaceSelect") as GameObject );
		
		faceSelectObj.SetActive(false);
		
		faceSelectObj.GetComponent<IBaseView>().SetDelegate(SelectFaceCallback);
		
		setInputNum(0);
		
		max_InputNum = MAX_INPUTNUM;
		
		setPrivateHead();
		
		InvokeRepeating("SetNum", 0.1f, 0.1f); //输入框不能直接调用设置文字颜色的方法
	}

	void OnEnable()
	{
		if (faceSelectObj != null)
		{
			// Start creates the picker only once, so each later enable just closes it.
			faceSelectObj.SetActive(false);	
		}
	}
	
	private string values = string.Empty;
	
	private void ClickFaceBtn(GameObject gb)
	{
		faceSelectObj.SetActive(!faceSelectObj.activeSelf);
	}
	
	private void SelectFaceCallback(string faceName)
	{
		// E.g. with a limit of 50, 48 characters typed and a 4-character face name, 52 > 50, so a
		// tip shows and nothing is appended; reaching exactly 50 is allowed.
		if ( inputText.value.Length + faceName.Length > max_InputNum)
		{
			GameUtils.showTipsMsg("您输入的内容过长", 2);
			return;
		}
		
		inputText.value += faceName;
	}
	
	public void onInputFinish(GameObject gb, string value)
	{
		values = value;
		int currentNum = inputText.value.Length; //用文本的话,获取到的字段值是不对的，是case makesentence，输入了四个字符，获取的数字为8
		if (currentNum < 0)
		{
			currentNum = 0;
		}
		setInputNum(currentNum);
	}
	
	private void SetNum()
	{
		int num = inputLable.text.Length;
		int num2 = inputText.value.Length;
		int num3 = values.Length;
		setInputNum(num2); //输入框限制了输入字数，但是从
	}
	
	public ChatDataPush getPrivateObject()
	{
		return currentPrivateObject;
	}
	
	private void setInputNum(int currentNum)
	{
		// With a 10-character prefix the limit is 60 and the prefix itself is counted, so an empty
		// message shows "10/60"; the counter turns red from the limit upward.
		inputNum.text = currentNum + "/" + max_InputNum;
		if (currentNum >= max_InputNum)
		{
			inputNum.color= Color.red;	
		}
		else
		{
			inputNum.color = Color.white;	
		}
	}
	
	public void backToHome(GameObject gameobject)
	{
		if (uiCamera != null)
		{
			uiCamera.SetActive(true);	
		}
		
		parentContainer.SetActive(false);
	}
	
	public string getContent()
	{
		string content = inputText.value;
		string privateHead = getPrivateHead();
		if (privateHead == null)
		{
			return content;
		}
		if (currentChanel == 4)
		{
			content = content.Replace(getPrivateHead(), string.Empty);
		}
		return content;
	}
	
	public void resetContent()
	{
		inputText.value = string.Empty;
		setInputNum(0);
		setPrivateHead();
	}
	
	public void setPrivateSayHead(ChatDataPush chatData)
	{
		currentPrivateObject  = chatData;
		setPrivateHead();
	}
	
	public void setPrivateHead()
	{  
		if (currentChanel == 4)
		{
			string tips = getPrivateHead();
			if (tips != null)
			{
				inputText.value = tips; //设置密语头
				max_InputNum = MAX_INPUTNUM + tips.Length;
			}	
		} else 
		{
			max_InputNum = MAX_INPUTNUM;
		}
		inputText.maxChars = max_InputNum;
		onInputFinish(gameObject, string.Empty);
	}
	
	private string getPrivateHead()
	{
			if (currentPrivateObject != null)
			{
				return   string.Format("[你]对[{0}]说:", currentPrivateObject.from.name);	
			}
			return null;
	}
		
}
