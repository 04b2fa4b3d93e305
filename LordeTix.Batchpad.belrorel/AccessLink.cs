using LordeTix.Common;


namespace LordeTix.Batchpad.belrorel
{
    /// <summary>
    /// Fetches the portal's access link from the hub method "getAccessLink".
    /// </summary>
    public class AccessLink : PortalLink
    {
        public AccessLink(string PortalUrl, string LicenseNumber, string User, string Password, BatchProcessor Processor, bool IgnoreError = false)
            : base(PortalUrl, LicenseNumber, User, Password, Processor, IgnoreError)
        {
        }
        public bool GetAccessLink() { return GetLink("getAccessLink"); }
    }
}
