/*
 * A Unity test screen for the GPSDK wrapper. Start initializes the SDK and points the GPListener
 * callbacks at handlers here, which log and then show an alert or a toast. Awake builds a version
 * label from a bundled text resource. OnGUI draws immediate-mode buttons every GUI pass, for
 * service-mode switching, login and logout, local push, purchases, promotion, support, terms,
 * cache clearing, the log viewer and account info. The three mode styles are shared state: the
 * first OnGUI pass sets them from the SDK's current mode, and each mode button swaps them so the
 * chosen mode draws as a box.
 */
using UnityEngine;
using System;
using Lorrotix.Platform;

namespace Lorrotix.Platform
{
    public class SampleScene : MonoBehaviour
    {
        GUIStyle labelStyle;
        /// <summary>
        /// Any style assigned in the inspector is replaced on the first OnGUI pass.
        /// </summary>
        public GUIStyle guiAlpha;
        public GUIStyle guiBeta;
        public GUIStyle guiReal;
        private string stringVersion;
        /// <summary>
        /// Makes the mode setup in OnGUI run once, on the first GUI pass.
        /// </summary>
        private bool isFirst = true;

        /// <summary>
        /// Image for the square account-info button in the bottom-right corner.
        /// </summary>
        public Texture textureSettings;

        private void Start()
        {
            // The SDK is initialized before any handlers are attached to its listener.
            GPSDK.InitSDK();

            // Plain assignment replaces whatever delegate these fields held, so only this scene's
            // handler runs for them. The terms event below uses += instead.
            GPListener.onFinishedLogin = new GPListener.FinishedLogin( finishedLogin );
            GPListener.onFailedLogin = new GPListener.FailedLogin( failedLogin );

            GPListener.onFinishedLogout = new GPListener.FinishedLogout( finishedLogout );
            GPListener.onFailedLogout = new GPListener.FailedLogout( failedLogout );

            GPListener.onReceivePushUrl = new GPListener.ReceivePushUrl( receivePushUrl );

            GPListener.onFinishedBilling = new GPListener.FinishedBilling( finishedBilling );

            GPListener.onFinishedLoginForLink = new GPListener.FinishedLoginForLink( finishedLoginForLink );
            GPListener.onFinishedGetAccountLinkStatus = new GPListener.FinishedGetAccountLinkStatus( finishedGetAccountLinkStatus );

            GPListener.onReceivedBannerLink = new GPListener.ReceivedBannerLink( receivedBannerLink );

            GPListener.onAgreedTerms += agreedTerms;
        }

        // Removes the terms handler that Start added, so a destroyed scene no longer gets it.
        void OnDestroy()
        {
            GPListener.onAgreedTerms -= agreedTerms;
        }

        void finishedLogin()
        {
            print( "finishedLogin" );

            // The user is read back from the SDK after login; the dialog shows its provider, uid
            // and platformUID.
            GPUser gpUser = GPSDK.getUser();
            GPSDK.ShowAlertDialog( string.Format( "로그인 성공 - type : " + gpUser.provider + " IDP ID : " + gpUser.uid + " UserKey : " + gpUser.platformUID ) );
        }

        void finishedLoginForLink()
        {
            print( "finishedLoginForLink" );

            // A login made for account linking asks the SDK for its link-confirm prompt rather
            // than showing a dialog.
            GPSDK.ShowAlertLinkConfirm();
        }

        void failedLogin(string code)
        {
            print( "failedLogin : " + code );

            // A code that is not a plain integer makes int.Parse throw, and then no dialog
            // appears.
            int gpErrorCode = int.Parse( code );
            GPSDK.ShowAlertDialog( string.Format( "로그인 실패 - code : " + gpErrorCode ) );
        }

        void finishedLogout()
        {
            print( "finishedLogout" );

            GPSDK.ShowAlertDialog( "로그아웃 성공" );
        }

        void failedLogout()
        {
            print( "failedLogout" );

            GPSDK.ShowAlertDialog( "로그아웃 실패" );
        }

        void receivePushUrl(string url)
        {
            GPSDK.ShowToastMessage( "didReceivePushUrl : " + url );
            print( "receivePushUrl : " + url );
        }

        void finishedBilling(string state)
        {
            print( "finishedBilling" );

            // The billing state string is shown unchanged; this is where results of the purchase
            // buttons below arrive.
            GPSDK.ShowAlertDialog( string.Format( "didFinishedBilling : " + state ) );
        }

        void finishedGetAccountLinkStatus()
        {
            print( "finishedGetAccountLinkStatus" );

            GPUser gpUser = GPSDK.getUser();
        }

        void receivedBannerLink(string url)
        {
            print( "receivedBannerLink - linkURL : " + url );

            GPSDK.ShowAlertDialog( string.Format( "receivedBannerLink - linkURL : " + url ) );
        }

        void agreedTerms()
        {
            print( "agreedTerms" );
        }

        void Awake()
        {
            TextAsset versionText = null;

            // Resources.Load returns null when no asset of that name exists, and the Unity object
            // check below treats null as false.
            versionText = (TextAsset)Resources.Load( "version_android", typeof( TextAsset ) );

            // 파일이 존재 한다면 버전 정보를 읽은 후 text 필드 값으로 설정
            if (versionText) {
                // Line breaks are stripped so the label stays on one line, e.g. "123\r\n" gives
                // "Ver. 1.0.0(123)".
                string strVersion = versionText.text.Replace( "\n", "" ).Replace( "\r", "" );
                stringVersion = string.Format( "Ver. 1.0.0(" + strVersion + ")" );
            }
        }

        void Update()
        {
        }

        void OnGUI()
        {
            // Fresh copies are made on every GUI pass, so changes to them don't leak into the
            // shared skin.
            GUIStyle guiBtnStyle = new GUIStyle( GUI.skin.button );
            GUIStyle guiBoxStyle = new GUIStyle( GUI.skin.box );
            GUIStyle guiLabelStyle = new GUIStyle( GUI.skin.label );

            // This changes the shared skin itself, so copies made on later passes, and the Login
            // button that uses the default skin, get size 50.
            GUI.skin.button.fontSize = 50;
            GUI.skin.box.fontSize = 50;

            guiBtnStyle.alignment = TextAnchor.MiddleCenter;
            GUI.backgroundColor = Color.black;

            //---------------------- 서비스 / 상용 ----------------------
            if (isFirst == true) {
                isFirst = false;
                // The mode string is compared case-insensitively. Anything other than "beta" or
                // "real", including "alpha", falls through to Alpha. The matching mode is also set
                // back on the SDK.
                string strServiceMode = GPSDK.getServiceMode();

                if (strServiceMode.ToLower() == "beta") {
                    // The active mode is drawn with the box style and the others with the button
                    // style; here Beta is active.
                    guiAlpha = guiBtnStyle;
                    guiBeta = guiBoxStyle;
                    guiReal = guiBtnStyle;

                    GPSDK.setServiceMode( (int)GPConstants.EServiceMode.EServiceModeBeta );
                } else if (strServiceMode.ToLower() == "real") {
                    guiAlpha = guiBtnStyle;
                    guiBeta = guiBtnStyle;
                    guiReal = guiBoxStyle;

                    GPSDK.setServiceMode( (int)GPConstants.EServiceMode.EServiceModeReal );
                } else {
                    guiAlpha = guiBoxStyle;
                    guiBeta = guiBtnStyle;
                    guiReal = guiBtnStyle;

                    GPSDK.setServiceMode( (int)GPConstants.EServiceMode.EServiceModeAlpha );
                }

                // The font size is set explicitly because on the first pass these copies were
                // taken before the skin's size was raised. In each branch two fields share one
                // instance, so that style simply gets set twice.
                guiAlpha.fontSize = 50;
                guiBeta.fontSize = 50;
                guiReal.fontSize = 50;
            }

            //---------------------- 서비스 버전 정보 ----------------------
            GUI.contentColor = Color.black;
            guiLabelStyle.alignment = TextAnchor.UpperCenter;
            guiLabelStyle.normal.textColor = Color.red;
            guiLabelStyle.fontSize = 35;

            GUI.contentColor = Color.red;
            // The version label sits at 31% of screen height and is 1/14 of the screen tall, just
            // above the Login row.
            GUI.Label( new Rect( 0, Screen.height * 0.31f, Screen.width, Screen.height / 14 ), stringVersion, guiLabelStyle );
            //---------------------- 서비스 버전 정보 ----------------------

            GUI.contentColor = Color.black;
            // The mode buttons start at x 10, 160 and 310 and are each 160 wide, so neighbours
            // overlap by 10 pixels. A click swaps in this pass's fresh styles and tells the SDK
            // the new mode.
            if (GUI.Button( new Rect( 10, 10, 160, 120 ), "Alpha", guiAlpha )) {
                print( "Alpha" );
                guiAlpha = guiBoxStyle;
                guiBeta = guiBtnStyle;
                guiReal = guiBtnStyle;
                GPSDK.setServiceMode( (int)GPConstants.EServiceMode.EServiceModeAlpha );
            }
            if (GUI.Button( new Rect( 160, 10, 160, 120 ), "Beta", guiBeta )) {
                print( "Beta" );
                guiAlpha = guiBtnStyle;
                guiBeta = guiBoxStyle;
                guiReal = guiBtnStyle;
                GPSDK.setServiceMode( (int)GPConstants.EServiceMode.EServiceModeBeta );
            }
            if (GUI.Button( new Rect( 310, 10, 160, 120 ), "Real", guiReal )) {
                print( "Real" );
                guiAlpha = guiBtnStyle;
                guiBeta = guiBtnStyle;
                guiReal = guiBoxStyle;
                GPSDK.setServiceMode( (int)GPConstants.EServiceMode.EServiceModeReal );
            }
            //---------------------- 서비스 / 상용 ----------------------

            GUI.backgroundColor = Color.clear;
            //---------------------- 로그인 ----------------------
            if (GUI.Button( new Rect( 0, Screen.height * 0.35f, Screen.width, Screen.height / 13 ), "Login" )) {
                print( "Login" );
                GPSDK.ShowLoginPopup();
            }
            //---------------------- 로그인 ----------------------

            //---------------------- 로그아웃 ----------------------
            if (GUI.Button( new Rect( 0, Screen.height * 0.42f, Screen.width, Screen.height / 13 ), "Logout", guiBtnStyle )) {
                print( "Logout" );
                GPSDK.Logout();
            }
            //---------------------- 로그아웃 ----------------------

            //---------------------- 로컬 푸시 ----------------------
            if (GUI.Button( new Rect( 0, Screen.height * 0.49f, Screen.width, Screen.height / 13 ), "Local Push", guiBtnStyle )) {
                print( "Local Push" );
                // The toast tells the user that the local push will be sent after 5 seconds.
                GPSDK.SendLocalPushNotification( 5, "Local Push Test" );
                GPSDK.ShowToastMessage( "5초 후 로컬 푸시 메시지가 전송됩니다." );
            }
            //---------------------- 로컬 푸시 ----------------------

            //---------------------- 인앱 결제 ----------------------
            if (GUI.Button( new Rect( 0, Screen.height * 0.56f, Screen.width, Screen.height / 13 ), "IAP Test(Google Play)", guiBtnStyle )) {
                print( "IAP Test(Google Play)" );
                GPSDK.isGooglePlayBuild = true;        // Android : Google Play, Onestore 구분
                // The store flag is set right before each purchase, so the two buttons can switch
                // stores within one session; each store gets its own product ID.
                GPSDK.PurchaseItem( "com.gonggames.iap.test" );
            }

            if (GUI.Button( new Rect( 0, Screen.height * 0.63f, Screen.width, Screen.height / 13 ), "IAP Test(Onestore)", guiBtnStyle )) {
                print( "IAP Test(Onestore)" );
                GPSDK.isGooglePlayBuild = false;       // Android : Google Play, Onestore 구분
                GPSDK.PurchaseItem( "0910093940" );
            }
            //---------------------- 인앱 결제 ----------------------

            //---------------------- 프로모션 ----------------------
            if (GUI.Button( new Rect( 0, Screen.height * 0.7f, Screen.width, Screen.height / 13 ), "Promotion", guiBtnStyle )) {
                print( "Promotion" );
                GPSDK.ShowBannerTestPopup();
            }
            //---------------------- 프로모션 ----------------------

            //---------------------- 고객센터 ----------------------
            if (GUI.Button( new Rect( 0, Screen.height * 0.77f, Screen.width, Screen.height / 13 ), "Support", guiBtnStyle )) {
                print( "Support" );
                GPSDK.ShowSupportView();
            }
            //---------------------- 고객센터 ----------------------

            //---------------------- 약관 보기 ----------------------
            if (GUI.Button( new Rect( 0, Screen.height * 0.84f, Screen.width, Screen.height / 13 ), "Agreement", guiBtnStyle )) {
                print( "Agreement" );
                GPSDK.ShowAgreementView( "" );
            }
            //---------------------- 약관 보기 ----------------------

            //---------------------- 캐시 삭제 ----------------------
            GUIStyle guiBoxStyle_Back = new GUIStyle( GUI.skin.box );
            guiBoxStyle_Back.alignment = TextAnchor.MiddleLeft;

            // These two buttons are placed relative to the bottom edge, at 170 and 80 pixels above
            // it and 70 tall, so they stay in the bottom-left corner at any resolution.
            if (GUI.Button( new Rect( 20, Screen.height - 170, 300, 70 ), "Clear Cache", guiBoxStyle_Back )) {
                print( "Clear Cache" );
                GPSDK.ClearAllCaches();
            }
            //---------------------- 캐시 삭제 ----------------------

            //---------------------- 로그뷰어 ----------------------
            if (GUI.Button( new Rect( 20, Screen.height - 80, 300, 70 ), "LogViewer", guiBoxStyle_Back )) {
                print( "LogViewer" );
                GPSDK.ShowLogViewer();
            }
            //---------------------- 로그뷰어 ----------------------

            if (GUI.Button( new Rect( Screen.width - 138, Screen.height - 138, 128, 128 ), textureSettings )) {
                print( "showAccountInfoPopup" );
                GPSDK.showAccountInfoPopup();
            }
        }
    }
}
