/*
 * Shows which external accounts are linked to the current user and starts linking a new one. Init
 * registers finishedLoginForLink with GPListener. Each link button stores a platform code in
 * platformType, shows the waiting UI and calls GPSDK.LoginForLink. When that login finishes, the
 * callback reads the SDK user and asks the player to confirm. On confirm it logs in again with the
 * same stored platformType and reloads the login scene. On cancel it asks the SDK to restore the
 * previous login. Apply rebuilds the labels and buttons from the SDK user each time the popup
 * opens.
 */
using UnityEngine;

public class AccountInfoPopup : UIBase
{
	[SerializeField] private UILabel          labelFacebook;			// 페이스북 연동정보 라벨
	[SerializeField] private UILabel          labelGooglePlus;		    // 구글플러스 연동정보 라벨
	[SerializeField] private UILabel          labelGooglePlay;			// 구글플레이 연동정보 라벨
	[SerializeField] private GameObject       buttonFacebook;			// 페이스북 연동하기 버튼
	[SerializeField] private GameObject       buttonGooglePlus;		    // 구글플러스 연동하기 버튼
	[SerializeField] private GameObject       buttonGooglePlay;			// 구글플레이 연동하기 버튼
    [SerializeField] private GameObject       textureGooglePlay;

    /// <summary>
    /// Set by the link button that was pressed last and read back by finishedLoginForLink when it
    /// retries the login. It stays -1 if the callback fires before any button in this instance was
    /// pressed.
    /// </summary>
    private int platformType = -1;
	
    public override void Init()
    {
		Gong.Platform.GPSDK.PushLog ("[AccountInfoPopup] Init");

        base.Init();

		// This assignment is what routes the SDK's link-login completion into this popup. Without
		// it, the link buttons would leave the waiting UI up with nothing to close it.
		Gong.Platform.GPListener.onFinishedLoginForLink = finishedLoginForLink;
    }

    public override void Clear()
    {
        base.Clear();
    }

    /// <summary>
    /// Plays the cancel sound and returns true, but does not hide the popup itself.
    /// </summary>
    public override bool OnBackKey()
    {
		Gong.Platform.GPSDK.PushLog ("[AccountInfoPopup] OnBackKey");

        AppSound.PlayUISound(UIEffectSound.Cancel);
        return true;
    }

	/// <summary>
	/// Refreshes the popup from the current SDK user. It first shows every link button and blanks
	/// every label, so a repeated call does not keep results from an earlier user. For each
	/// service, a non-empty email is shown in preference to the ID. A service with neither keeps
	/// its link button visible and an empty label.
	/// </summary>
	public void Apply()
	{
		Gong.Platform.GPSDK.PushLog ("[AccountInfoPopup] Apply");
		GPUser user = Gong.Platform.GPSDK.getUser();

		SetActive(true);
		buttonFacebook.SetActive (true);
		buttonGooglePlus.SetActive (true);
		buttonGooglePlay.SetActive (true);

		UIUtil.SetLabel(labelFacebook, string.Empty);
		UIUtil.SetLabel(labelGooglePlus, string.Empty);
		UIUtil.SetLabel(labelGooglePlay, string.Empty);

		// Null or empty strings both count as not linked. For example, an email of "" with an ID
		// of "123" falls through to the ID branch.
		if (user.facebookEmail != null && user.facebookEmail.Length > 0) {
			buttonFacebook.SetActive (false);
			UIUtil.SetLabel(labelFacebook, "연동완료 : " + user.facebookEmail);
		} else if (user.facebookID != null && user.facebookID.Length > 0) {
			buttonFacebook.SetActive (false);
			UIUtil.SetLabel(labelFacebook, "연동완료 : " + user.facebookID);
		}

		if (user.googlePlusEmail != null && user.googlePlusEmail.Length > 0) {
			buttonGooglePlus.SetActive (false);
			UIUtil.SetLabel(labelGooglePlus, "연동완료 : " + user.googlePlusEmail);
		} else if (user.googlePlusID != null && user.googlePlusID.Length > 0) {
			buttonGooglePlus.SetActive (false);
			UIUtil.SetLabel(labelGooglePlus, "연동완료 : " + user.googlePlusID);
		}

		// This service has no email field here, so only the ID decides whether it counts as
		// linked.
		if (user.googlePlayID != null && user.googlePlayID.Length > 0) {
			buttonGooglePlay.SetActive (false);
			UIUtil.SetLabel (labelGooglePlay, "연동완료 : " + user.googlePlayID);
		}
	}

	/// <summary>
	/// Runs after a link login. It hides the waiting UI shown by the link buttons and builds a
	/// confirmation text from the SDK user. Its branch depends on user.isLinked. Unlinked accounts
	/// are offered a link, which on OK calls LoginForLink. Accounts already holding other game data
	/// are offered a plain login with that account, which on OK calls Login. Cancel in either
	/// dialog calls RestoreLogin.
	/// </summary>
	private void finishedLoginForLink()
	{
		Gong.Platform.GPSDK.PushLog ("finishedLoginForLink");

        WaitingUI.Active(false);

        string message = string.Empty;
        string platformName = string.Empty;
		GPUser user = Gong.Platform.GPSDK.getUser ();
		// Maps the provider code to a display name. A code not listed here leaves platformName
		// empty, and the message is then built with an empty name.
		if (user.provider.Equals ("1")) {
			platformName = "Guest";
		} else if (user.provider.Equals ("3")) {
			platformName = "Facebook";
        } else if (user.provider.Equals("5")) {
            platformName = "Google+";
        } else if (user.provider.Equals("4")) {
			platformName = "Google Play";
		}

        Gong.Platform.GPSDK.PushLog("platformName : " + platformName);
        Gong.Platform.GPSDK.PushLog("LoginState.platformType : " + LoginState.platformType);
        Gong.Platform.GPSDK.PushLog("user.isLinked : " + user.isLinked);
        Gong.Platform.GPSDK.PushLog("user.email : " + user.email);
        Gong.Platform.GPSDK.PushLog("user.uid : " + user.uid);
        Gong.Platform.GPSDK.PushLog("user.provider : " + user.provider);
        Gong.Platform.GPSDK.PushLog("user.platformUID : " + user.platformUID);

		// Not yet linked. The guest provider "1" gets its own wording. Provider "4" always shows
		// the uid. Any other provider shows the email when it is non-empty and falls back to the
		// uid otherwise.
		if(!user.isLinked) {
			if (user.provider.Equals ("1")) {
				message = "게스트 로그인의 게임 닉네임 게임데이터를 선택한 계정으로 계정연동 합니다.\n" + 
				                         "예를 선택하시면 모든 창을 닫고 로그인 화면으로 이동 합니다.\n\n" + 
                                         "선택 된 계정 : " + platformName + "(" + user.uid + ")";
			} else {
				if (user.provider.Equals ("4")) {
					message = platformName + "(" + user.uid + ") 을 추가 연동하여\n" +
                                             "게임데이터를 동일하게 사용할 수 있습니다.\n" +
                                             "연동 계정으로 추가하시겠습니까?\n" +
                                             "예를 선택하시면 모든 창을 닫고 로그인 화면으로 이동합니다.";
				} else {
					if (user.email == null || user.email.Length <= 0) {
						message = platformName + "(" + user.uid + ") 을 추가 연동하여\n" + 
                                                 "게임데이터를 동일하게 사용할 수 있습니다.\n" + 
                                                 "연동 계정으로 추가하시겠습니까?\n" + 
                                                 "예를 선택하시면 모든 창을 닫고 로그인 화면으로 이동합니다.";
					} else {
						message = platformName + "(" + user.email + ") 을 추가 연동하여\n" + 
                                                 "게임데이터를 동일하게 사용할 수 있습니다.\n" +
                                                 "연동 계정으로 추가하시겠습니까?\n" + 
                                                 "예를 선택하시면 모든 창을 닫고 로그인 화면으로 이동합니다.";
					}
				}
			}

            Gong.Platform.GPSDK.PushLog("message : " + message);

            MessageLogoBoxUI.Open(delegate (MsgID id)
            {
                if (id == MsgID.Ok)
                {
                    SetActive(false);

                    Gong.Platform.GPSDK.PushLog("Selected OK");

                    // Uses the single-argument LoginForLink and stores its return value in
                    // LoginState.platformType before loading the login scene. The button handlers
                    // used the two-argument form with true.
                    LoginState.platformType = Gong.Platform.GPSDK.LoginForLink(platformType);
                    AppScene.Load(SceneType.LoginScene);
                }
                else
                {

                    Gong.Platform.GPSDK.PushLog("Selected Cancel");

                    Gong.Platform.GPSDK.RestoreLogin();
                }
            }
            , MsgButton.OkCancel, "계정연동", message, "예", "아니오");
        } else {
			if (user.email == null || user.email.Length <= 0) {
				message = platformName + "(" + user.uid + ") 계정은\n" +
                                         user.platformUID  + " 유저키의 게임 데이터를 사용 중인 \n계정이어서 연동이 불가합니다.\n\n" +
                                         platformName + "(" + user.uid + ")계정으로\n 게임을 이어서 플레이 하시겠습니까?\n" + 
                                         "예를 선택하시면 모든 창을 닫고 로그인 화면으로 이동합니다.";
			} else {
                message = platformName + "(" + user.email + ") 계정은\n" +
                                        user.platformUID  + " 유저키의 게임 데이터를 사용 중인 \n계정이어서 연동이 불가합니다.\n\n" +
                                        platformName + "(" + user.email + ")계정으로\n 게임을 이어서 플레이 하시겠습니까?\n" + 
                                        "예를 선택하시면 모든 창을 닫고 로그인 화면으로 이동합니다.";
			}

            Gong.Platform.GPSDK.PushLog("message : " + message);

            MessageLogoBoxUI.Open(delegate (MsgID id)
            {
                if (id == MsgID.Ok)
                {
                    SetActive(false);

                    Gong.Platform.GPSDK.PushLog("Selected OK");

                    // Here the retry is a normal Login, not LoginForLink, because linking was
                    // refused.
                    LoginState.platformType = Gong.Platform.GPSDK.Login(platformType);
                    AppScene.Load(SceneType.LoginScene);
                }
                else
                {

                    Gong.Platform.GPSDK.PushLog("Selected Cancel");

                    Gong.Platform.GPSDK.RestoreLogin();
                }
            }
            , MsgButton.OkCancel, "계정연동", message, "예", "아니오");
        }
    }

	/// <summary>
	/// Closes the popup with the OK sound. This does not touch any link in progress.
	/// </summary>
	public void OnOk()
	{
		Gong.Platform.GPSDK.PushLog ("Click ok button.");

		SetActive( false );
		AppSound.PlayUISound(UIEffectSound.Ok);
	}

	// 페이스북 연동하기 버튼 콜백 ------------------------------------
	public void OnLinkFacebook()
	{
		Gong.Platform.GPSDK.PushLog ("Click link facebook.");

		WaitingUI.Active(true);

        // This code is kept in platformType so that finishedLoginForLink retries with the same
        // platform.
        platformType = 0;
        Gong.Platform.GPSDK.LoginForLink(platformType, true);

        AppSound.PlayUISound(UIEffectSound.Ok);
	}

	// 구글플러스 연동하기 버튼 콜백 ----------------------------------
	public void OnLinkGooglePlus()
	{
		Gong.Platform.GPSDK.PushLog ("Click link google plus.");

		WaitingUI.Active(true);

        platformType = 1;
        Gong.Platform.GPSDK.LoginForLink(platformType, true);

        AppSound.PlayUISound(UIEffectSound.Ok);
	}

	// 구글플레이 연동하기 버튼 콜백 ----------------------------------
	public void OnLinkGooglePlay()
	{
		Gong.Platform.GPSDK.PushLog ("Click link google play.");

		WaitingUI.Active(true);

        // The handlers differ only in the log text and the code stored here: 0, 1 or 1001.
        platformType = 1001;
        Gong.Platform.GPSDK.LoginForLink(platformType, true);

        AppSound.PlayUISound(UIEffectSound.Ok);
	}

    /// <summary>
    /// Activates the popup through MainUI and fills it with Apply. It returns null without applying
    /// if MainUI.ActiveUI gives null.
    /// </summary>
    public static AccountInfoPopup Open()
    {
        AccountInfoPopup accountInfoPopup = MainUI.ActiveUI<AccountInfoPopup>(UI.MessageLogoBox, new UIResc("BoxUI/AccountInfoPopup"), true); 
        if (accountInfoPopup != null)
        {
            accountInfoPopup.Apply();
        }

        return accountInfoPopup;
    }
}
