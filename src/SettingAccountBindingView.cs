/*
 * Runs an account binding dialog. Start wires both buttons and both inputs. Each input change
 * enables the binding button only when both fields are non-empty. Cancel destroys the parent
 * object and this one, and the binding handler only logs.
 */
using UnityEngine;

public class SettingAccountBindingView : MonoBehaviour 
{
	public UIButton bindingButton;
	public UIButton cancelButton;

	public UIInput accountInput;
	public UIInput passwordInput;

	// Use this for initialization
	void Start () 
	{
		bindingButton.GetComponent<UIEventListener>().onClick = BindingButtonHandler;
		cancelButton.GetComponent<UIEventListener>().onClick = CancelButtonHandler;
		accountInput.GetComponent<UIEventListener>().onInput = AccountInputHandler;
		passwordInput.GetComponent<UIEventListener>().onInput = PasswordInputHandler;
	}

	public void CancelButtonHandler(GameObject gb)
	{
		GLogger.Log("CancelButtonHandler");
		// The parent is destroyed too, so the whole popup container goes away, not just this
		// panel.
		Destroy(this.gameObject.transform.parent.gameObject);
		Destroy(this.gameObject);
	}

	public void BindingButtonHandler(GameObject gb)
	{
		GLogger.Log("BindingButtonHandler");
	}

	private void AccountInputHandler(GameObject gb, string txt)
	{

		// Both handlers run the same two-field test on the inputs' values, so the order of typing
		// does not matter.
		if(accountInput.value == string.Empty || passwordInput.value == string.Empty)
		{
			bindingButton.enabled = false;
		}
		else
		{
			bindingButton.enabled = true;
		}
	}
	
	private void PasswordInputHandler(GameObject gb, string txt)
	{
		if(accountInput.value == string.Empty || passwordInput.value == string.Empty)
		{
			bindingButton.enabled = false;
		}
		else
		{
			bindingButton.enabled = true;
		}
	}
}
