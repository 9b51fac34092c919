namespace Lorrotix.Platform
{
    /// <summary>
    /// The user logged in: the provider, the IDP id and the platform's user key.
    /// </summary>
    public class GPUser
    {
        public GPConstants.EPlatformType provider;
        public string uid;
        public string platformUID;
    }
}
