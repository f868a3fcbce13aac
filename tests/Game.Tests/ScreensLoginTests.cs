/*
 * Exercises the login and account-setting windows by opening each prefab, feeding it input and
 * clicking its buttons, then checking the resulting delegates, labels, button states and destroyed
 * objects. Screens.Open, Screens.Click and the Type helper drive the views, and Engine.Step runs a
 * frame before each check, because Unity applies Object.Destroy only at the end of a frame. The
 * download window is checked for both of its exits. The binding, password and phone views are
 * checked for buttons that turn on and off as fields fill and empty.
 */
using UnityEngine;
using Xunit;

public class ScreensLoginTests : GameTest
{
	/// <summary>
	/// Mimics typing: the value is set first, so any OnInput handler that SendMessage reaches on
	/// the input's object reads the new text.
	/// </summary>
	static void Type(UIInput input, string text)
	{
		input.value = text;
		input.gameObject.SendMessage("OnInput", text);
	}

	[Fact]
	public void DownloadWindowAsksThenStartsOrQuits()
	{
		GameObject root = PersistentRoot.Root();
		// As LoginManagerController.ShowDownLoadPanel opens it.
		LoginDownloadView view = Screens.Open<LoginDownloadView>("Prefab/Login/LoginDownload", false);
		int started = 0;
		view.clickDownloadDelegate = () => started++;
		Engine.Step();

		Screens.Click(view.confirmButton);
		Engine.Step();
		// Confirm runs the delegate once and destroys only the window: the persistent root
		// survives and no quit is requested.
		Assert.Equal(1, started);
		Assert.True(view == null);
		Assert.True(root != null);
		Assert.False(Engine.quitRequested);

		view = Screens.Open<LoginDownloadView>("Prefab/Login/LoginDownload", false);
		Engine.Step();
		Screens.Click(view.cancelButton);
		Engine.Step();
		// Cancel asks the engine to quit instead, and the counter is still 1, so cancel never ran
		// the download delegate.
		Assert.True(Engine.quitRequested);
		Assert.True(view == null && root != null);
		Assert.Equal(1, started);
	}

	[Fact]
	public void LoadingPanelShowsProgressAndClearsDownloads()
	{
		PersistentRoot.Root();
		GameObject login = new GameObject("LoginStart");
		// The counter and a pending download are seeded before the panel exists, so the test can
		// see the panel zero one when it is added and empty the other when it is destroyed.
		BundleManager.otherLoadedNum = 3;
		BundleManager.wwwList.Add(new WWW("file:///nothing"));
		// As LoginManagerController.DisplayUpdatePanel adds it.
		GameObject panel = NGUITools.AddChild(login, ResManager.LoadRes("Prefab/Login/LoginUpdatePanel") as GameObject);
		LoginLoadingView view = panel.GetComponent<LoginLoadingView>();
		Assert.Equal(0, BundleManager.otherLoadedNum);
		Assert.Equal(0f, view.slider.value);
		Assert.Equal("", view.doingLabel.text);

		// At 1f the slider is full and the default text is shown; SetLoadText, reached through the
		// static instance, then rewrites this same panel's label.
		view.LoadProgress(1f);
		Assert.Equal("正在加载资源,请稍等", view.doingLabel.text);
		Assert.Equal(1f, view.slider.value);
		LoginLoadingView.GetInstance().SetLoadText("正在解压配置，请稍等....");
		Assert.Equal("正在解压配置，请稍等....", view.doingLabel.text);

		Object.Destroy(panel);
		// The destroy takes effect only after a frame, and the download list is checked after that
		// frame.
		Engine.Step();
		Assert.Empty(BundleManager.wwwList);
	}

	[Fact]
	public void SplashLogoGivesWayToItsTarget()
	{
		GameObject splash = (GameObject)Object.Instantiate(Resources.Load("Prefab/Login/SplashLogo"));
		SplashLogo logo = splash.GetComponent<SplashLogo>();
		Assert.False(logo.target.activeSelf);
		// Its animation ends by sending "show".
		splash.SendMessage("show");
		Assert.False(splash.activeSelf);
		Assert.True(logo.target.activeSelf);
	}

	[Fact]
	public void AccountBindingAndPasswordButtonsWaitForEveryField()
	{
		PersistentRoot.Root();
		SettingAccountBindingView binding = Screens.Open<SettingAccountBindingView>("Prefab/Setting/SettingAccountBinding");
		Engine.Step();
		// The bind button needs both account and password; clearing either one turns it off again.
		Type(binding.accountInput, "name");
		Assert.False(binding.bindingButton.enabled);
		Type(binding.passwordInput, "secret");
		Assert.True(binding.bindingButton.enabled);
		Type(binding.accountInput, "");
		Assert.False(binding.bindingButton.enabled);
		// The mask is taken before the click because the view's parent cannot be reached once the
		// view is destroyed, and cancel removes both.
		GameObject mask = binding.transform.parent.gameObject;
		Screens.Click(binding.cancelButton);
		Engine.Step();
		Assert.True(binding == null && mask == null);

		SettingAccountPasswordView password = Screens.Open<SettingAccountPasswordView>("Prefab/Setting/SettingAccountPassword");
		Engine.Step();
		// Confirm needs all three password fields, and emptying the new password disables it
		// again.
		Type(password.currentPasswordInput, "old");
		Type(password.newPasswordInput, "new");
		Assert.False(password.confirmButton.enabled);
		Type(password.confirmNewPasswordInput, "new");
		Assert.True(password.confirmButton.enabled);
		Type(password.newPasswordInput, "");
		Assert.False(password.confirmButton.enabled);
		mask = password.transform.parent.gameObject;
		Screens.Click(password.cancelButton);
		Engine.Step();
		Assert.True(password == null && mask == null);
	}

	[Fact]
	public void PhoneViewsEnableCodeAndBindButtonsAndGoBack()
	{
		PersistentRoot.Root();
		SettingAccountPhoneView phone = Screens.Open<SettingAccountPhoneView>("Prefab/Setting/SettingAccountPhone");
		int back = 0;
		phone.goBackPreviousUIDelegate = () => back++;
		Engine.Step();
		// The code button follows the phone field. With the phone field already empty, a typed
		// code enables the bind button.
		Type(phone.phoneInput, "13800000000");
		Assert.True(phone.getVerificationButton.enabled);
		Type(phone.phoneInput, "");
		Assert.False(phone.getVerificationButton.enabled);
		Type(phone.verificationInput, "1234");
		Assert.True(phone.bindPhoneButton.enabled);
		Screens.Click(phone.gobackButton);
		Engine.Step();
		Assert.Equal(1, back);
		Assert.True(phone == null);

		SettingAccountPhone2View phone2 = Screens.Open<SettingAccountPhone2View>("Prefab/Setting/SettingAccountPhone2");
		phone2.goBackPreviousUIDelegate = () => back++;
		Engine.Step();
		// Here a new number is not enough: the code button turns on only once the previously bound
		// number is also typed. The shared back counter reaches 2.
		Type(phone2.phoneInput, "13800000000");
		Assert.False(phone2.getVerificationButton.enabled);
		Type(phone2.lastBindInput, "13900000000");
		Assert.True(phone2.getVerificationButton.enabled);
		Type(phone2.verificationInput, "");
		Assert.False(phone2.bindPhoneButton.enabled);
		Screens.Click(phone2.gobackButton);
		Engine.Step();
		Assert.Equal(2, back);
		Assert.True(phone2 == null);
	}
}
