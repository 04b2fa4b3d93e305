/*
 * Reads portal settings and optional result-variable names from the batch processor's variables,
 * then dispatches on Mode to one of three actions: sending a system message, or fetching an access
 * link or a sign-in link. Each action raises a TaskStart event, builds a helper object from the
 * values read, calls it, and copies the helper's output back into the variables. A failed action
 * returns false, and exceptions are reported through an ErrorMessage event. The second Execute
 * overload does nothing and returns false.
 */
using System;
using System.Collections.Generic;
using LordeTix.Common.BatchProcessorPlugIn;
using LordeTix.Common;

namespace LordeTix.Batchpad.belrorel
{
    public class PlugIn : BatchProcessorPluginInterface
    {
        public PlugIn()
        {
        }
        /// <summary>
        /// Returns true only when the chosen helper reports success. An unrecognised Mode matches
        /// no case, so Result stays false and no event is raised.
        /// </summary>
        public bool Execute(string Mode, string Arguments, BatchProcessor Processor, bool IgnoreError)
        {
            bool Result = false;

            try
            {

                // Each setting stays an empty string when its variable is absent, so the helpers
                // never receive null from this method.
                string belrorelPortalUrl = string.Empty;
                string belrorelLicenseNumber = string.Empty;
                string belrorelUser = string.Empty;
                string belrorelPassword = string.Empty;
                string damAccessLinkVariable = "";
                string damAuthLinkVariable = "";
                // The value of this variable names the job variable that receives the access link;
                // any earlier value under that name is removed first.
                if (Processor.Variables.ContainsKey("{@belrorelAccessLinkResult}"))
                {
                    // Clearing the target before the call means a failed lookup leaves no earlier
                    // link behind for later steps to read.
                    damAccessLinkVariable = Processor.Variables["{@belrorelAccessLinkResult}"].ToString();
                    if (Processor.Variables.ContainsKey(damAccessLinkVariable)) { Processor.Variables.Remove(damAccessLinkVariable); }
                }
                // Same pattern as the access link: this value names the target variable for the
                // sign-in link, cleared in advance.
                if (Processor.Variables.ContainsKey("{@belrorelAuthLinkResult}"))
                {
                    damAuthLinkVariable = Processor.Variables["{@belrorelAuthLinkResult}"].ToString();
                    if (Processor.Variables.ContainsKey(damAuthLinkVariable)) { Processor.Variables.Remove(damAuthLinkVariable); }
                }
                if (Processor.Variables.ContainsKey("{@belrorelPortalUrl}"))
                {
                    belrorelPortalUrl = Processor.Variables["{@belrorelPortalUrl}"].ToString();
                }
                if (Processor.Variables.ContainsKey("{@belrorelLicenseNumber}"))
                {
                    belrorelLicenseNumber = Processor.Variables["{@belrorelLicenseNumber}"].ToString();
                }
                if (Processor.Variables.ContainsKey("{@belrorelUser}"))
                {
                    belrorelUser = Processor.Variables["{@belrorelUser}"].ToString();
                }
                if (Processor.Variables.ContainsKey("{@belrorelPassword}"))
                {
                    belrorelPassword = Processor.Variables["{@belrorelPassword}"].ToString();
                }
                // A C# string switch compares exactly and is case-sensitive, so
                // "belrorelsendmessage" would fall through every case.
                switch(Mode)
                {
                    case "belrorelSendMessage":
                        Processor.RaiseProcessEvent(BatchProcessor.EventType.TaskStart, "", "belrorelSendMessage", belrorelPortalUrl, belrorelLicenseNumber, IgnoreError);
                        SystemMessage damSendMessage = new SystemMessage(belrorelPortalUrl, belrorelLicenseNumber, Processor, IgnoreError);
                        // The plugin's result is the helper's own return value, so a hub reply and
                        // a caught exception both give false here.
                        Result = damSendMessage.SendMessage();
                        // Holds the text the hub returned, or an empty string on success.
                        Processor.Variables["{@belrorelResult}"] = damSendMessage.Result;
                        break;
                    case "belrorelGetAccessLink":
                        Processor.RaiseProcessEvent(BatchProcessor.EventType.TaskStart, "", "belrorelGetAccessLink", belrorelPortalUrl, belrorelLicenseNumber, IgnoreError);
                        AccessLink damAccessLink = new AccessLink(belrorelPortalUrl, belrorelLicenseNumber, belrorelUser, belrorelPassword, Processor, IgnoreError);
                        // On failure the target variable stays removed, because it was already
                        // cleared above.
                        if (damAccessLink.GetAccessLink())
                        {
                            Result = true;
                            // If no target variable was named, damAccessLinkVariable is empty, and the
                            // link is stored under an empty key.
                            Processor.Variables[damAccessLinkVariable] = damAccessLink.ResultLink;
                        }
                        break;
                    case "belrorelGetAuthLink":
                        Processor.RaiseProcessEvent(BatchProcessor.EventType.TaskStart, "", "belrorelGetAuthLink", belrorelPortalUrl, belrorelLicenseNumber, IgnoreError);
                        AuthLink damAuthLink = new AuthLink(belrorelPortalUrl, belrorelLicenseNumber, belrorelUser, belrorelPassword, Processor, IgnoreError);
                        if (damAuthLink.GetAuthLink())
                        {
                            Result = true;
                            // As with the access link, an unnamed target leaves
                            // damAuthLinkVariable empty, so the link goes under the empty key.
                            Processor.Variables[damAuthLinkVariable] = damAuthLink.ResultLink;
                        }
                        break;
                }
                return Result;
            }
            catch (Exception ex)
            {
                // Any exception, including one from a helper, is reported under the plugin name and
                // turned into a false result.
                Processor.RaiseProcessEvent(BatchProcessor.EventType.ErrorMessage, ex.Message, "belrorelPlugin", "", "", IgnoreError);
                // Whether this stops the batch depends on IgnoreError, which is passed along with
                // the event.
                return false;
            }
        }
        /// <summary>
        /// Ignores all of its arguments and always reports failure, so no mode can run through this
        /// overload.
        /// </summary>
        public bool Execute(string Service, string Config, string Data, string Message, string Mode, string Arguments, BatchProcessor Processor, bool IgnoreError)
        {
            return false;
        }
    }
}
