// Stand-in for the belrorel portal, which cannot be had: a SignalR 2 hub "chathub" self-hosted at
// the URL on the command line. It is no sign-in: it checks no licence number or password.
using System;
using System.Threading;
using Microsoft.AspNet.SignalR;
using Microsoft.Owin.Hosting;
using Owin;

namespace Portal
{
    public class ChatHub : Hub
    {
        public static IDisposable Start(string url)
        {
            return WebApp.Start(url, app => app.MapSignalR());
        }

        static void Main(string[] args)
        {
            using (Start(args[0]))
            {
                Console.WriteLine("portal listening on " + args[0]);
                Thread.Sleep(Timeout.Infinite);
            }
        }

        public string AddNewSystemMessage(string licenseNumber, string sendTo, string text, string link)
        {
            if (string.IsNullOrEmpty(text)) return "The message has no text.";
            Console.WriteLine("message for {0} (licence {1}): {2} {3}", sendTo, licenseNumber, text, link);
            return "";
        }

        public string GetAccessLink(string licenseNumber, string user, string password)
        {
            return Link("access/{0}/{1}?token={2}", licenseNumber, user, password);
        }

        public string GetAuthLink(string licenseNumber, string user, string password)
        {
            return Link("signin?license={0}&user={1}&token={2}", licenseNumber, user, password);
        }

        string Link(string form, string licenseNumber, string user, string password)
        {
            if (string.IsNullOrEmpty(user) || string.IsNullOrEmpty(password)) return "";
            return Context.Request.Url.GetLeftPart(UriPartial.Authority) + "/" + string.Format(form,
                Uri.EscapeDataString(licenseNumber), Uri.EscapeDataString(user), Guid.NewGuid().ToString("N"));
        }
    }
}
