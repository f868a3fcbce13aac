/*
 * Runs a password change dialog with three inputs. Each input change reruns one shared test and
 * enables the confirm button only when all three are non-empty. Confirm only logs. Cancel destroys
 * the parent object and this one. The handlers exist only after Start has installed them.
 */
using UnityEngine;

public class SettingAccountPasswordView : MonoBehaviour 
{
	public UIButton cancelButton;
	public UIButton confirmButton;

	public UIInput currentPasswordInput;
	public UIInput newPasswordInput;
	public UIInput confirmNewPasswordInput;

	// Use this for initialization
	void Start () 
	{
		cancelButton.GetComponent<UIEventListener>().onClick = CancelButtonHandler;
		confirmButton.GetComponent<UIEventListener>().onClick = ConfirmButtonHandler;
		currentPasswordInput.GetComponent<UIEventListener>().onInput = CurrentPasswordInputHandler;
		newPasswordInput.GetComponent<UIEventListener>().onInput = NewPasswordInputHandler;
		confirmNewPasswordInput.GetComponent<UIEventListener>().onInput = ConfirmNewPasswordInputHandler;
	}

	public void CancelButtonHandler(GameObject gb)
	{
		GLogger.Log("CancelButtonHandler");
		Destroy(this.gameObject.transform.parent.gameObject);
		Destroy(this.gameObject);
	}

	public void ConfirmButtonHandler(GameObject gb)
	{
		GLogger.Log("ConfirmButtonHandler");
    }

	private void CurrentPasswordInputHandler(GameObject gb, string txt)
	{
		// Tests all three values, not just the edited field: filling the new and repeat fields
		// first keeps confirm disabled until the current password is typed.
		if(currentPasswordInput.value == string.Empty || newPasswordInput.value == string.Empty || confirmNewPasswordInput.value == string.Empty)
		{
			confirmButton.enabled = false;
		}
		else
		{
			confirmButton.enabled = true;
		}
	}
	
	private void NewPasswordInputHandler(GameObject gb, string txt)
	{
		// Same test as the other two handlers, so any edit order gives the same result.
		if(currentPasswordInput.value == string.Empty || newPasswordInput.value == string.Empty || confirmNewPasswordInput.value == string.Empty)
		{
			confirmButton.enabled = false;
		}
		else
		{
			confirmButton.enabled = true;
		}
	}

	private void ConfirmNewPasswordInputHandler(GameObject gb, string txt)
	{
		if(currentPasswordInput.value == string.Empty || newPasswordInput.value == string.Empty || confirmNewPasswordInput.value == string.Empty)
		{
			confirmButton.enabled = false;
		}
		else
		{
			confirmButton.enabled = true;
		}
	}
}
