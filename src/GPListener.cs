/*
 * Holds one public static delegate per answer from the native side. The game assigns handlers, and
 * GPNative invokes them directly with no null check, so a handler left unassigned throws when its
 * answer arrives. Assigning with = replaces any earlier handler.
 */
namespace Lorrotix.Platform
{
    /// <summary>
    /// The SDK's callbacks: the native SDK answers the game through these fields.
    /// </summary>
    public static class GPListener
    {
        public delegate void FinishedLogin();
        /// <summary>
        /// The code arrives as the integer value of a GPConstants.EResponseCode, written as text.
        /// </summary>
        public delegate void FailedLogin(string code);
        public delegate void FinishedLogout();
        public delegate void FailedLogout();
        public delegate void ReceivePushUrl(string url);
        /// <summary>
        /// state is the integer value of a GPConstants.EBillingState, as text; the stub store
        /// answers EBILLING_FAILED unless GPNative.paid is set.
        /// </summary>
        public delegate void FinishedBilling(string state);
        public delegate void FinishedLoginForLink();
        public delegate void FinishedGetAccountLinkStatus();
        public delegate void ReceivedBannerLink(string url);
        public delegate void AgreedTerms();

        public static FinishedLogin onFinishedLogin;
        public static FailedLogin onFailedLogin;
        public static FinishedLogout onFinishedLogout;
        public static FailedLogout onFailedLogout;
        public static ReceivePushUrl onReceivePushUrl;
        public static FinishedBilling onFinishedBilling;
        public static FinishedLoginForLink onFinishedLoginForLink;
        public static FinishedGetAccountLinkStatus onFinishedGetAccountLinkStatus;
        public static ReceivedBannerLink onReceivedBannerLink;
        public static AgreedTerms onAgreedTerms;
    }
}
