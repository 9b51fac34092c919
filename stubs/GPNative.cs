// Stand-in for the SDK's native half on the phone and the platform's sign-in, store, push and
// promotion servers. It prints what the phone shows as "[View] text" and answers through GPListener.
using System;
using System.Collections.Generic;
using System.Threading;

namespace Lorrotix.Platform
{
    public static class GPNative
    {
        public static string serviceMode = "real";

        // The store answers unpaid; only a test sets this to have it answer paid.
        public static bool paid;

        static GPUser user;
        static int nextUserKey = 100001;
        static readonly List<string> log = new List<string>();
        static readonly HashSet<string> cache = new HashSet<string>();

        public static void InitSDK()
        {
            user = null;
            paid = false;
            log.Clear();
            cache.Clear();
        }

        public static void Show(string view, string text)
        {
            string line = "[" + view + "] " + text;
            lock (log) {
                log.Add( line );
                Console.WriteLine( line );
            }
        }

        // A page on the current service mode's server.
        static string Page(string path)
        {
            return "https://" + serviceMode + ".example.com/" + path;
        }

        // The pages that the views open are the cache.
        static void Open(string view, string page)
        {
            cache.Add( page );
            Show( view, page );
        }

        public static GPUser getUser()
        {
            return user;
        }

        // The player picks Guest.
        public static void ShowLoginPopup()
        {
            Show( "Login", "Guest" );
            if (user != null) {
                GPListener.onFailedLogin( ((int)GPConstants.EResponseCode.EResponseCodeFail).ToString() );
                return;
            }
            user = new GPUser { provider = GPConstants.EPlatformType.EPlatformTypeGuest, uid = Guid.NewGuid().ToString( "N" ), platformUID = (nextUserKey++).ToString() };
            GPListener.onFinishedLogin();
        }

        public static void Logout()
        {
            if (user == null) {
                GPListener.onFailedLogout();
                return;
            }
            user = null;
            GPListener.onFinishedLogout();
        }

        // The player links the account to Google Play.
        public static void showAccountInfoPopup()
        {
            if (user == null) {
                Show( "Account", "nobody logged in" );
                return;
            }
            Show( "Account", user.provider + " " + user.uid + " " + user.platformUID );
            Show( "Account", "link to Google Play" );
            GPListener.onFinishedLoginForLink();
        }

        public static void ShowAlertLinkConfirm()
        {
            Show( "Link", "linked to Google Play" );
            user.provider = GPConstants.EPlatformType.EPlatformTypeGooglePlay;
            GPListener.onFinishedGetAccountLinkStatus();
        }

        // Shown after the given seconds, from a foreground thread, so the program waits for it.
        public static void SendLocalPushNotification(int seconds, string message)
        {
            new Thread( () => {
                Thread.Sleep( seconds * 1000 );
                Show( "Push", message );
            } ).Start();
        }

        // A push with a link, from the push server.
        public static void ReceivePush(string url)
        {
            Show( "Push", url );
            GPListener.onReceivePushUrl( url );
        }

        public static void PurchaseItem(string store, string productId)
        {
            Show( "Store", store + " : " + productId );
            GPConstants.EBillingState state = paid ? GPConstants.EBillingState.EBILLING_SUCCESSED : GPConstants.EBillingState.EBILLING_FAILED;
            GPListener.onFinishedBilling( ((int)state).ToString() );
        }

        // The player taps the test banner.
        public static void ShowBannerTestPopup()
        {
            string url = Page( "banner/test" );
            Show( "Banner", url );
            GPListener.onReceivedBannerLink( url );
        }

        public static void ShowSupportView()
        {
            Open( "Support", Page( "support/" + (user != null ? user.platformUID : "guest") ) );
        }

        // The player agrees.
        public static void ShowAgreementView(string url)
        {
            Open( "Agreement", url != "" ? url : Page( "terms" ) );
            GPListener.onAgreedTerms();
        }

        public static void ClearAllCaches()
        {
            Show( "Cache", cache.Count + " pages removed" );
            cache.Clear();
        }

        public static void ShowLogViewer()
        {
            Console.WriteLine( "[LogViewer]" );
            lock (log) {
                foreach (string line in log) {
                    Console.WriteLine( "  " + line );
                }
            }
        }
    }
}
