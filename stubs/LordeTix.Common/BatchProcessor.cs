// Stand-in for the Batchpad batch processor's library LordeTix.Common, which is not served:
// only what the belrorel plug-in calls; events are written to the console.
using System;
using System.Collections.Generic;

namespace LordeTix.Common
{
    public class BatchProcessor
    {
        public enum EventType { TaskStart, ErrorMessage }
        public Dictionary<string, object> Variables = new Dictionary<string, object>();
        public void RaiseProcessEvent(EventType Type, string Message, string Task, string Info1, string Info2, bool IgnoreError)
        {
            Console.WriteLine("{0}: {1} {2} {3} {4} (IgnoreError={5})", Type, Task, Message, Info1, Info2, IgnoreError);
        }
    }
}

namespace LordeTix.Common.BatchProcessorPlugIn
{
    public interface BatchProcessorPluginInterface
    {
        bool Execute(string Mode, string Arguments, BatchProcessor Processor, bool IgnoreError);
        bool Execute(string Service, string Config, string Data, string Message, string Mode, string Arguments, BatchProcessor Processor, bool IgnoreError);
    }
}
