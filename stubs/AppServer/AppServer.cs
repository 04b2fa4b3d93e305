// Stand-in for the LordeTix application server, which cannot be had: hosts the proxy's contract
// at the URL on the command line, prints each request it gets and answers with an ActionResult.
using System;
using System.Data;
using System.ServiceModel;
using System.Threading;
using System.Threading.Tasks;
using LordeTix.Batchpad.Sage100.LordeTixServerPlugin;

namespace AppServer
{
    public class LordeTixServerPluginService : LordeTixServerPlugin
    {
        public static ServiceHost Start(string url)
        {
            var host = new ServiceHost(typeof(LordeTixServerPluginService));
            host.AddServiceEndpoint(typeof(LordeTixServerPlugin), new BasicHttpBinding { HostNameComparisonMode = HostNameComparisonMode.Exact }, url);
            host.Open();
            return host;
        }

        static void Main(string[] args)
        {
            using (Start(args[0]))
            {
                Console.WriteLine("application server listening on " + args[0]);
                Thread.Sleep(Timeout.Infinite);
            }
        }

        public ExecuteResponse Execute(ExecuteRequest request)
        {
            Console.WriteLine("service={0} config={1} mode={2} args={3}", request.service, request.config, request.mode, request.args);
            foreach (var variable in request.variables)
            {
                Console.WriteLine("variable {0}={1} ({2})", variable.Key, variable.Value, variable.Value == null ? "null" : variable.Value.GetType().Name);
            }
            foreach (DataTable table in request.data)
            {
                Console.WriteLine("table " + table.TableName);
                foreach (DataRow row in table.Rows)
                {
                    Console.WriteLine("  " + string.Join(" | ", row.ItemArray));
                }
            }
            return new ExecuteResponse { ExecuteResult = new ActionResult() };
        }

        public Task<ExecuteResponse> ExecuteAsync(ExecuteRequest request)
        {
            return Task.FromResult(Execute(request));
        }
    }
}
