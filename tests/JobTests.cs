/*
 * Runs the Batchpad plug-in and the server proxy end to end against local servers from the Portal
 * and AppServer projects. The portal hub starts once for the whole class, while each test that
 * needs the application server starts it itself. Processor builds a BatchProcessor preset with the
 * portal URL and licence number, and Execute runs one mode through the plug-in. Results are
 * checked through the processor's variables and through console output captured by redirecting
 * Console.Out.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using LordeTix.Batchpad.belrorel;
using LordeTix.Batchpad.Sage100.LordeTixServerPlugin;
using LordeTix.Common;
using LordeTix.Common.BatchProcessorPlugIn;
using Xunit;

public class JobTests
{
    static readonly string PortalUrl = FreeUrl("");
    /// <summary>
    /// Static initialisers run in text order, so PortalUrl is set before the hub starts. The host
    /// is never disposed and lives for the whole test run.
    /// </summary>
    static readonly IDisposable PortalHost = Portal.ChatHub.Start(PortalUrl);

    /// <summary>
    /// Binding to port 0 makes the OS pick a free loopback port. The listener is stopped right away
    /// so the port can be reused.
    /// </summary>
    static string FreeUrl(string path)
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return "http://127.0.0.1:" + port + "/" + path;
    }

    static StringWriter CaptureConsole()
    {
        var output = new StringWriter();
        // SetOut is process-wide and is not restored, so later console writes in the run also land
        // in this writer.
        Console.SetOut(output);
        return output;
    }

    static BatchProcessor Processor(params string[] pairs)
    {
        var processor = new BatchProcessor();
        processor.Variables["{@belrorelPortalUrl}"] = PortalUrl;
        processor.Variables["{@belrorelLicenseNumber}"] = "L-1";
        // Pairs alternate name and value. An odd count throws on pairs[i + 1].
        for (int i = 0; i < pairs.Length; i += 2) processor.Variables[pairs[i]] = pairs[i + 1];
        return processor;
    }

    static bool Execute(string mode, BatchProcessor processor)
    {
        BatchProcessorPluginInterface plugIn = new PlugIn();
        return plugIn.Execute(mode, "", processor, false);
    }

    [Fact]
    public void SendMessageReachesThePortal()
    {
        var output = CaptureConsole();
        var processor = Processor("{@belrorelMessageSendTo}", "ann", "{@belrorelMessageText}", "Stock is low");
        Assert.True(Execute("belrorelSendMessage", processor));
        // AddNewSystemMessage answers "" when the text is present, and the test expects that
        // answer in {@belrorelResult}.
        Assert.Equal("", processor.Variables["{@belrorelResult}"]);
        Assert.Contains("message for ann (licence L-1): Stock is low", output.ToString());
    }

    [Theory]
    [InlineData("belrorelGetAccessLink", "{@belrorelAccessLinkResult}", "access/L-1/ann?token=")]
    [InlineData("belrorelGetAuthLink", "{@belrorelAuthLinkResult}", "signin?license=L-1&user=ann&token=")]
    public void LinkReplacesTheNamedVariable(string mode, string target, string form)
    {
        // The target variable holds "{@link}", the name of the variable that receives the link.
        // That variable starts as "old", so passing shows it was replaced.
        var processor = Processor("{@belrorelUser}", "ann", "{@belrorelPassword}", "secret", target, "{@link}", "{@link}", "old");
        Assert.True(Execute(mode, processor));
        Assert.StartsWith(PortalUrl + form, (string)processor.Variables["{@link}"]);
    }

    [Fact]
    public void FailuresReturnFalse()
    {
        // With no message text the hub answers "The message has no text.", and Execute is expected
        // to return false.
        var processor = Processor("{@belrorelMessageSendTo}", "ann");
        Assert.False(Execute("belrorelSendMessage", processor));
        Assert.Equal("The message has no text.", processor.Variables["{@belrorelResult}"]);

        // With no password the hub returns "", so no link is written and {@link} is never created.
        processor = Processor("{@belrorelUser}", "ann", "{@belrorelAccessLinkResult}", "{@link}");
        Assert.False(Execute("belrorelGetAccessLink", processor));
        Assert.False(processor.Variables.ContainsKey("{@link}"));

        Assert.False(Execute("belrorelUnknown", Processor()));

        var output = CaptureConsole();
        foreach (var mode in new[] { "belrorelSendMessage", "belrorelGetAuthLink" })
        {
            // A freshly freed port has nothing listening on it, so the connection fails and the
            // plug-in raises an error event that is printed to the captured console.
            processor = Processor("{@belrorelPortalUrl}", FreeUrl(""), "{@belrorelUser}", "ann", "{@belrorelPassword}", "secret");
            Assert.False(Execute(mode, processor));
        }
        Assert.Contains("ErrorMessage: SendMessage", output.ToString());
        Assert.Contains("ErrorMessage: getAuthLink", output.ToString());
    }

    [Fact]
    public void ProxyExecuteReachesTheApplicationServer()
    {
        // The path becomes the endpoint address that both the host and the client use.
        string url = FreeUrl("LordeTixServerPlugin");
        using (AppServer.LordeTixServerPluginService.Start(url))
        {
            var output = CaptureConsole();
            var table = new DataTable("lines");
            table.Columns.Add("item");
            table.Columns.Add("quantity", typeof(int));
            table.Rows.Add("bolt", 3);
            table.Rows.Add("nut", 5);
            var variables = new Dictionary<string, object> { { "customer", "C-1" }, { "count", 7 } };
            var client = new LordeTixServerPluginClient(new BasicHttpBinding(), new EndpointAddress(url));
            Assert.NotNull(client.Execute(new ApplicationContext(), "Sage100", "company", "import", "-v", variables, new[] { table }));
            // Expected output follows dictionary insertion order and then each row's ItemArray
            // joined by " | ". "count" is expected to arrive as Int32, not String.
            Assert.Equal(string.Join(Environment.NewLine, "service=Sage100 config=company mode=import args=-v",
                "variable customer=C-1 (String)", "variable count=7 (Int32)", "table lines", "  bolt | 3", "  nut | 5", ""), output.ToString());
        }
    }
}
