/*
 * Confirm dialog variant with a second message label. It expects a ConfirmWindowDataTwoMsg and
 * fills msgLabel2 after the base class has set the other labels and popped up.
 */
using UnityEngine;

public class ConfirmWindowTwoMsg : ConfirmWindow
{
			public UILabel msgLabel2;

			
			public override void StartShowMsg(ConfirmWindowData data)
			{
					base.StartShowMsg(data);
					
					ConfirmWindowDataTwoMsg confirmTwo = data as ConfirmWindowDataTwoMsg;
					msgLabel2.text = confirmTwo.message2;
			}
			
			public class ConfirmWindowDataTwoMsg : ConfirmWindowData
			{
					public string message2;
				
					public ConfirmWindowDataTwoMsg()
					{
					}
					
					/// <summary>
					/// Centring and the title keep the base defaults.
					/// </summary>
					public ConfirmWindowDataTwoMsg(string m, string msg2, GameObject parentSprite, string conName = null, string canName = null, ClickBtnCallBack callBack = null):base(m, parentSprite, conName, canName, callBack)
					{
							message2 = msg2;
					}			
			}
}
