// Does the host's part: mono Batchpad.exe MODE "{@name}=value" ...
using System;
using LordeTix.Batchpad.belrorel;
using LordeTix.Common;
using LordeTix.Common.BatchProcessorPlugIn;

class Program
{
    static void Main(string[] args)
    {
        var processor = new BatchProcessor();
        // args[0] is the mode. Each later argument is split at its first '=', so "{@x}=a=b" gives
        // key "{@x}" and value "a=b". An argument with no '=' makes IndexOf return -1, and
        // Substring(0, -1) throws.
        for (int i = 1; i < args.Length; i++)
        {
            int at = args[i].IndexOf('=');
            processor.Variables[args[i].Substring(0, at)] = args[i].Substring(at + 1);
        }
        BatchProcessorPluginInterface plugIn = new PlugIn();
        Console.WriteLine(plugIn.Execute(args[0], "", processor, false));
        // Runs after Execute, so values written by the plug-in are printed too.
        foreach (var variable in processor.Variables)
        {
            Console.WriteLine("{0}={1}", variable.Key, variable.Value);
        }
    }
}
