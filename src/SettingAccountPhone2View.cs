/*
 * Runs a second phone-binding step. Requesting a verification code needs both the previous-binding
 * field and the phone field filled, and binding needs a verification code. Going back invokes
 * goBackPreviousUIDelegate so the caller can restore its view, then destroys this object. The
 * request and bind handlers only log.
 */
using UnityEngine;

public class SettingAccountPhone2View : MonoBehaviour 
{
	public UIButton getVerificationButton;
	public UIButton gobackButton;
	public UIButton bindPhoneButton;

	public UIInput lastBindInput;
	public UIInput phoneInput;
	public UIInput verificationInput;

    public delegate void GoBackPreviousUI();
    /// <summary>
    /// Must be assigned before the back button is clicked, since the handler invokes it directly.
    /// </summary>
    public GoBackPreviousUI goBackPreviousUIDelegate = null;
	// Use this for initialization
	void Start () 
	{
		getVerificationButton.GetComponent<UIEventListener>().onClick = GetVerificationButtonHandler;
		gobackButton.GetComponent<UIEventListener>().onClick = GobackButtonHandler;
		bindPhoneButton.GetComponent<UIEventListener>().onClick = bindPhoneButtonHandler;
		phoneInput.GetComponent<UIEventListener>().onInput = PhoneInputHandler;
		verificationInput.GetComponent<UIEventListener>().onInput = VerificationInputHandler;
		lastBindInput.GetComponent<UIEventListener>().onInput = LastBindInputHandler;
	}

	public void GetVerificationButtonHandler(GameObject gb)
	{
		GLogger.Log("GetVerificationButtonHandler");
	}

	public void GobackButtonHandler(GameObject gb)
	{
        GLogger.Log("GobackButtonHandler");
        goBackPreviousUIDelegate();
		Destroy(this.gameObject);
	}

	public void bindPhoneButtonHandler(GameObject gb)
	{
		GLogger.Log("VerificatePhoneButtonHandler");
	}

	private void PhoneInputHandler(GameObject gb, string txt)
	{
		// The phone and previous-binding handlers share this two-field test, so either edit
		// re-evaluates both fields.
		if(phoneInput.value == string.Empty || lastBindInput.value == string.Empty)
		{
			getVerificationButton.enabled = false;
		}
		else
		{
			getVerificationButton.enabled = true;
		}
	}

	private void LastBindInputHandler(GameObject gb, string txt)
	{
		if(phoneInput.value == string.Empty || lastBindInput.value == string.Empty)
		{
			getVerificationButton.enabled = false;
		}
		else
		{
			getVerificationButton.enabled = true;
		}
	}
	
	private void VerificationInputHandler(GameObject gb, string txt)
	{
		// The bind button depends only on the code field, independent of the phone fields.
		if(verificationInput.value == string.Empty)
		{
			bindPhoneButton.enabled = false;
		}
		else
		{
			bindPhoneButton.enabled = true;
		}
	}
}
