// Calls the application server through the proxy: mono Sage100.exe SERVICE CONFIG MODE ARGS [name=value ...]
using System;
using System.Collections.Generic;
using System.Data;
using LordeTix.Batchpad.Sage100.LordeTixServerPlugin;

class Program
{
    static void Main(string[] args)
    {
        var variables = new Dictionary<string, object>();
        var table = new DataTable("variables");
        table.Columns.Add("name");
        table.Columns.Add("value");
        // Arguments 0 to 3 are service, config, mode and args. Later arguments split at the first
        // '=' only, so "a=b=c" gives name "a" and value "b=c". An argument without '=' leaves one
        // element, and pair[1] throws.
        for (int i = 4; i < args.Length; i++)
        {
            string[] pair = args[i].Split(new[] { '=' }, 2);
            variables[pair[0]] = pair[1];
            table.Rows.Add(pair[0], pair[1]);
        }
        var client = new LordeTixServerPluginClient();
        // The same pairs go out twice: as the variables dictionary and as rows of the single
        // "variables" table.
        ActionResult result = client.Execute(new ApplicationContext(), args[0], args[1], args[2], args[3], variables, new[] { table });
        client.Close();
        Console.WriteLine(result != null ? "an ActionResult came back" : "no result came back");
    }
}
