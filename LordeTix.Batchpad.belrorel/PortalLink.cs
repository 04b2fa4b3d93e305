/*
 * Fetches a link by calling a method on a SignalR hub named "chathub" at the portal URL, passing
 * the licence number, user and password, and keeps the returned string in ResultLink. Derived
 * classes supply the method name through GetLink. The constructor only stores settings, and each
 * GetLink call opens its own connection and disposes it. Failures are reported through the
 * BatchProcessor and turned into a false result instead of being thrown.
 */
using System;
using Microsoft.AspNet.SignalR.Client;
using LordeTix.Common;


namespace LordeTix.Batchpad.belrorel
{
    /// <summary>
    /// Asks a method of the portal's "chathub" hub for a link with the licence number, user and
    /// password; AccessLink and AuthLink name the method.
    /// </summary>
    public abstract class PortalLink
    {
        string _belrorelLoginPortalUrl;
        string _belrorelLoginLicenseNumber;
        string _belrorelUser;
        string _belrorelPassword;
        BatchProcessor _Processor;
        /// <summary>
        /// Passed unchanged to RaiseProcessEvent when a call fails; its effect is decided there.
        /// </summary>
        bool _IgnoreError;
        /// <summary>
        /// Set only when Invoke completes, so after an exception it still holds the previous call's
        /// value.
        /// </summary>
        public string ResultLink { get; private set; }
        protected PortalLink(string PortalUrl, string LicenseNumber, string User, string Password, BatchProcessor Processor, bool IgnoreError)
        {
            _belrorelLoginPortalUrl = PortalUrl;
            _belrorelLoginLicenseNumber = LicenseNumber;
            _belrorelUser = User;
            _belrorelPassword = Password;
            _Processor = Processor;
            _IgnoreError = IgnoreError;
        }
        protected bool GetLink(string Method)
        {
            try
            {
                using (var connection = new HubConnection(_belrorelLoginPortalUrl))
                {
                    IHubProxy chatHubProxy = connection.CreateHubProxy("chathub");
                    // Wait blocks until the connection is up. A failed start or invoke arrives
                    // wrapped in an AggregateException and is caught below.
                    connection.Start().Wait();
                    ResultLink = chatHubProxy.Invoke<string>(Method, _belrorelLoginLicenseNumber, _belrorelUser, _belrorelPassword).Result;
                }
                // A null or empty answer, as the portal gives when the user or password is empty,
                // yields false without raising any event.
                return !String.IsNullOrEmpty(ResultLink);
            }
            catch (Exception ex)
            {
                // Sends the failure to the processor with the hub method's name, then reports
                // false to the caller.
                _Processor.RaiseProcessEvent(BatchProcessor.EventType.ErrorMessage, ex.Message, Method, "", "", _IgnoreError);
                return false;
            }
        }
    }
}
