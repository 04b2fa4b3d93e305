namespace LordeTix.Batchpad.Sage100.LordeTixServerPlugin {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class LordeTixServerPluginClient : System.ServiceModel.ClientBase<LordeTixServerPlugin>, LordeTixServerPlugin {
        
        public LordeTixServerPluginClient() {
        }
        
        public LordeTixServerPluginClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public LordeTixServerPluginClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public LordeTixServerPluginClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public LordeTixServerPluginClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ExecuteResponse LordeTixServerPlugin.Execute(ExecuteRequest request) {
            return base.Channel.Execute(request);
        }
        
        public ActionResult Execute(ApplicationContext Context, string service, string config, string mode, string args, System.Collections.Generic.Dictionary<string, object> variables, System.Data.DataTable[] data) {
            ExecuteRequest inValue = new ExecuteRequest();
            inValue.Context = Context;
            inValue.service = service;
            inValue.config = config;
            inValue.mode = mode;
            inValue.args = args;
            inValue.variables = variables;
            inValue.data = data;
            ExecuteResponse retVal = ((LordeTixServerPlugin)(this)).Execute(inValue);
            return retVal.ExecuteResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ExecuteResponse> LordeTixServerPlugin.ExecuteAsync(ExecuteRequest request) {
            return base.Channel.ExecuteAsync(request);
        }
        
        public System.Threading.Tasks.Task<ExecuteResponse> ExecuteAsync(ApplicationContext Context, string service, string config, string mode, string args, System.Collections.Generic.Dictionary<string, object> variables, System.Data.DataTable[] data) {
            ExecuteRequest inValue = new ExecuteRequest();
            inValue.Context = Context;
            inValue.service = service;
            inValue.config = config;
            inValue.mode = mode;
            inValue.args = args;
            inValue.variables = variables;
            inValue.data = data;
            return ((LordeTixServerPlugin)(this)).ExecuteAsync(inValue);
        }
    }
}
namespace LordeTix.Batchpad.Sage100.LordeTixServerPlugin {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://lordetix/applicationserver", ConfigurationName="LordeTixServerPlugin.LordeTixServerPlugin")]
    public interface LordeTixServerPlugin {
        
        // CODEGEN: Generating message contract since the operation Execute is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://lordetix/applicationserver/LordeTixServerPlugin/Execute", ReplyAction="http://lordetix/applicationserver/LordeTixServerPlugin/ExecuteResponse")]
        LordeTix.Batchpad.Sage100.LordeTixServerPlugin.ExecuteResponse Execute(LordeTix.Batchpad.Sage100.LordeTixServerPlugin.ExecuteRequest request);
        
        // CODEGEN: Generating message contract since the operation Execute is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://lordetix/applicationserver/LordeTixServerPlugin/Execute", ReplyAction="http://lordetix/applicationserver/LordeTixServerPlugin/ExecuteResponse")]
        System.Threading.Tasks.Task<LordeTix.Batchpad.Sage100.LordeTixServerPlugin.ExecuteResponse> ExecuteAsync(LordeTix.Batchpad.Sage100.LordeTixServerPlugin.ExecuteRequest request);
    }
}
