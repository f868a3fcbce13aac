/*
 * A popup dialog with confirm and cancel buttons. StartShowMsg copies the texts from a
 * ConfirmWindowData into the labels, optionally centres a lone confirm button, and pops itself up
 * under PublicGameObject.publicGameObj at depth 2000. Each button reports through the data's
 * clickCallBack (true for confirm, false for cancel). Close then removes the popup and calls
 * showNextconfirm if it is set, so callers can chain dialogs.
 */
using UnityEngine;

public class ConfirmWindow : MonoBehaviour
{
	public UIButton confirmBtn;
	public UIButton cancelBtn;
	public UILabel msgLabel;
	
	public UILabel confirmLabel;
	public UILabel cancelLabel;
	public UILabel titleLabel;
	
	/// <summary>
	/// StartShowMsg sets this and both button handlers read it, so StartShowMsg must run before any
	/// click.
	/// </summary>
	public ConfirmWindowData confirmData;
	
	public ShowNextConfirm showNextconfirm;
	

	public delegate void ShowNextConfirm();
	
	
	public class ConfirmWindowData
	{
		
		public string msg; //显示的消息
		
		public GameObject parentContainer; //显示的父背景
		
		public bool center;
		
		public string confirmName = "确定", cancelName = "取消", titleName = "提示"; // 设置确定，取消按钮的文字
	
		public ClickBtnCallBack clickCallBack; //回调函数
		public delegate void ClickBtnCallBack(bool isConfirm); //确定和取消按钮的回调函数
		
		
		
		public ConfirmWindowData()
		{
			
		}
		
		/// <summary>
		/// Null arguments keep the field defaults; passing only m and a parent gives the 确定, 取消 and
		/// 提示 texts with no callback.
		/// </summary>
		public ConfirmWindowData(string m, GameObject parentSprite, string conName = null, string canName = null, ClickBtnCallBack callBack = null, bool isCenter = false, string titName = null)
		{
			msg = m;
			if (conName != null)
			{
				confirmName = conName;
			}
			
			if (canName != null)
			{
				cancelName = canName;	
			}
			
			if (callBack != null)
			{
				clickCallBack = callBack;
			}
			
			if (titName != null)
			{
				titleName = titName;	
			}
			
			parentContainer = parentSprite;
			
			center = isCenter;
		}
	}
	
	
	public class StoneWindowData : ConfirmWindowData
	{
			public string msg2;
		
			/// <summary>
			/// Unlike the base constructor this one stores msg2, and center and titleName keep
			/// their defaults.
			/// </summary>
			public StoneWindowData(string m, string m2, GameObject parentSprite, string conName = null, string canName = null, ClickBtnCallBack callBack = null):base()
			{
				msg = m;
				msg2 = m2;
				if (conName != null)
				{
					confirmName = conName;
				}
			
				if (canName != null)
				{
					cancelName = canName;	
				}
			
				if (callBack != null)
				{
					clickCallBack = callBack;
				}
			
			
				parentContainer = parentSprite;
			}
	}
	
	/// <summary>
	/// Virtual so a subclass can fill extra labels after this has set the shared ones; titleLabel
	/// is optional.
	/// </summary>
	public virtual void StartShowMsg(ConfirmWindowData data)
	{
			confirmData = data;
			confirmLabel.text = data.confirmName;
			cancelLabel.text = data.cancelName;
			msgLabel.text = data.msg;
			
			if (titleLabel != null)
			{
					titleLabel.text = data.titleName;	
			}
			
			OneBtnToCenter(data.center);

			GameUtils.PopupComponent(gameObject, PublicGameObject.publicGameObj, false, 2000);
	}
	
	public void ConfirmBtnClick()
	{
		if (confirmData.clickCallBack != null)
		{
			confirmData.clickCallBack(true);	
		}
		
		Close();
	}
	
	public void CancelBtnClick()
	{
		if (confirmData.clickCallBack != null)
		{
			confirmData.clickCallBack(false);	
		}
		
		Close();
	}
	
	/// <summary>
	/// True hides cancel and moves confirm to x = 0; false shows cancel and puts confirm at x =
	/// 110, with y and z kept.
	/// </summary>
	public void OneBtnToCenter(bool value)
	{
		cancelBtn.gameObject.SetActive(!value);
		if (value)
		{
				confirmBtn.transform.localPosition = new Vector3(0,confirmBtn.transform.localPosition.y,confirmBtn.transform.localPosition.z);	
		}
		else
		{
				confirmBtn.transform.localPosition = new Vector3(110,confirmBtn.transform.localPosition.y,confirmBtn.transform.localPosition.z);	
		}
	}

	
	private void Close()
	{   
		
		// This dialog and its mask are removed first, so the next one's mask is the top of the stack.
		GameUtils.removePopupComponent(gameObject);

		if (showNextconfirm != null)
		{
			showNextconfirm();	
		}

	}
}
