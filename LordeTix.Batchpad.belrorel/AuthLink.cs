using LordeTix.Common;


namespace LordeTix.Batchpad.belrorel
{
    /// <summary>
    /// Fetches the portal's sign-in link from the hub method "getAuthLink".
    /// </summary>
    public class AuthLink : PortalLink
    {
        public AuthLink(string PortalUrl, string LicenseNumber, string User, string Password, BatchProcessor Processor, bool IgnoreError = false)
            : base(PortalUrl, LicenseNumber, User, Password, Processor, IgnoreError)
        {
        }
        public bool GetAuthLink() { return GetLink("getAuthLink"); }
    }
}
