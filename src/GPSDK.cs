/*
 * Passes each of the game's calls straight on to GPNative, adding only two things. The store name
 * for a purchase comes from isGooglePlayBuild at call time. The service mode is kept on GPNative
 * as a lowercase name, so setServiceMode turns the enum code into that name and getServiceMode
 * reads it back unchanged.
 */
namespace Lorrotix.Platform
{
    /// <summary>
    /// The SDK's calls from the game. Each goes on to the native SDK on the phone.
    /// </summary>
    public static class GPSDK
    {
        // The Android store: true for Google Play, false for Onestore.
        public static bool isGooglePlayBuild;

        public static void InitSDK()
        {
            GPNative.InitSDK();
        }

        public static GPUser getUser()
        {
            return GPNative.getUser();
        }

        public static string getServiceMode()
        {
            return GPNative.serviceMode;
        }

        // mode is a GPConstants.EServiceMode code: -1 alpha, 0 beta, 1 real.
        public static void setServiceMode(int mode)
        {
            // For example, EServiceModeBeta loses its prefix to give "Beta" and is lowercased to
            // "beta", which the tests expect. A code with no enum member converts to its digits,
            // so 5 would be stored as "5".
            GPNative.serviceMode = ((GPConstants.EServiceMode)mode).ToString().Replace( "EServiceMode", "" ).ToLower();
        }

        public static void ShowLoginPopup()
        {
            GPNative.ShowLoginPopup();
        }

        public static void Logout()
        {
            GPNative.Logout();
        }

        public static void showAccountInfoPopup()
        {
            GPNative.showAccountInfoPopup();
        }

        public static void ShowAlertLinkConfirm()
        {
            GPNative.ShowAlertLinkConfirm();
        }

        public static void ShowAlertDialog(string message)
        {
            GPNative.Show( "Alert", message );
        }

        public static void ShowToastMessage(string message)
        {
            GPNative.Show( "Toast", message );
        }

        public static void SendLocalPushNotification(int seconds, string message)
        {
            GPNative.SendLocalPushNotification( seconds, message );
        }

        public static void PurchaseItem(string productId)
        {
            // The store is chosen at each call, so changing isGooglePlayBuild between purchases
            // switches the store named to GPNative.
            GPNative.PurchaseItem( isGooglePlayBuild ? "Google Play" : "Onestore", productId );
        }

        public static void ShowBannerTestPopup()
        {
            GPNative.ShowBannerTestPopup();
        }

        public static void ShowSupportView()
        {
            GPNative.ShowSupportView();
        }

        public static void ShowAgreementView(string url)
        {
            GPNative.ShowAgreementView( url );
        }

        public static void ClearAllCaches()
        {
            GPNative.ClearAllCaches();
        }

        public static void ShowLogViewer()
        {
            GPNative.ShowLogViewer();
        }
    }
}
