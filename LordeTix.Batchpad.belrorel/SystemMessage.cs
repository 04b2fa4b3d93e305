/*
 * Sends one message through a SignalR hub named "chathub" at the portal URL. The constructor
 * copies the method name, recipient, text and link from the processor variables, each defaulting
 * to empty. SendMessage then connects, invokes the hub method with the license number and those
 * values, and blocks until the reply arrives. A non-empty reply is kept in Result and makes
 * SendMessage return false. Connection and call exceptions are reported as ErrorMessage events and
 * also give false.
 */
using System;
using Microsoft.AspNet.SignalR.Client;
using Microsoft.AspNet.SignalR.Client.Hubs;
using LordeTix.Common;


namespace LordeTix.Batchpad.belrorel
{
    public class SystemMessage
    {
        string _belrorelLoginPortalUrl;
        string _belrorelLoginLicenseNumber;
        string _belrorelMessageSendTo;
        string _belrorelMessageText;
        string _belrorelMessageLink;
        string _belrorelMessageMethod;
        string _belrorelResult;
        BatchProcessor _Processor;
        bool _IgnoreError;
        public string Result { get { return _belrorelResult; } }
        /// <summary>
        /// Message fields are read once here, so variables changed after construction are not sent.
        /// </summary>
        public SystemMessage(string PortalUrl, string LicenseNumber, BatchProcessor Processor, bool IgnoreError = false)
        {
            // Defaults are set before the try block, so if a read fails partway, every field not
            // yet read keeps its empty value.
            _belrorelMessageSendTo = string.Empty;
            _belrorelMessageText = string.Empty;
            _belrorelMessageLink = string.Empty;
            _belrorelMessageMethod = string.Empty;
            _belrorelResult = string.Empty;
            _Processor = Processor;
            _IgnoreError = IgnoreError;
            try
            {
                _belrorelLoginPortalUrl = PortalUrl;
                _belrorelLoginLicenseNumber = LicenseNumber;

                if (Processor.Variables.ContainsKey("{@belrorelMessageMethod}"))
                {
                    _belrorelMessageMethod = Processor.Variables["{@belrorelMessageMethod}"].ToString();
                }
                if (Processor.Variables.ContainsKey("{@belrorelMessageSendTo}"))
                {
                    _belrorelMessageSendTo = Processor.Variables["{@belrorelMessageSendTo}"].ToString();
                }
                if (Processor.Variables.ContainsKey("{@belrorelMessageText}"))
                {
                    _belrorelMessageText = Processor.Variables["{@belrorelMessageText}"].ToString();
                }
                if (Processor.Variables.ContainsKey("{@belrorelMessageLink}"))
                {
                    _belrorelMessageLink = Processor.Variables["{@belrorelMessageLink}"].ToString();
                }

            }
            catch (Exception ex)
            {
                _Processor.RaiseProcessEvent(BatchProcessor.EventType.ErrorMessage, ex.Message, "SendMessage", "", "", _IgnoreError);
            }
        }
        public bool SendMessage()
        {
            try
            {
                bool Result = true;

                // Lets a job that never sets {@belrorelMessageMethod} still call a known hub
                // method.
                if (_belrorelMessageMethod.Length == 0)
                {
                    _belrorelMessageMethod = "addNewSystemMessage";
                }
                // The using block disposes the connection after the blocking wait, and also when
                // an exception leaves the block.
                using (var connection = new HubConnection(_belrorelLoginPortalUrl))
                {
                    IHubProxy chatHubProxy = connection.CreateHubProxy("chathub");

                    // The hub call must not begin before the connection is open. Wait blocks this
                    // thread, and a failed start surfaces as an AggregateException caught below.
                    connection.Start().Wait();

                    // The continuation runs after the hub call completes and is waited for here. A
                    // non-empty reply means failure, and it sets _belrorelResult and the captured
                    // Result.
                    chatHubProxy.Invoke<string>(_belrorelMessageMethod, _belrorelLoginLicenseNumber, _belrorelMessageSendTo, _belrorelMessageText, _belrorelMessageLink)
                       .ContinueWith(t =>
                       {
                           if (!String.IsNullOrEmpty(t.Result))
                           {
                               _belrorelResult = t.Result;
                               Result = false;
                           }
                       }).Wait();
                }
                // True unless the continuation saw a non-empty reply.
                return Result;
            }
            catch (Exception ex)
            {
                // Result keeps whatever text it held before the exception, which is empty unless a
                // reply already arrived.
                _Processor.RaiseProcessEvent(BatchProcessor.EventType.ErrorMessage, ex.Message, "SendMessage", "", "", _IgnoreError);
                return false;
            }

        }
    }
}
