namespace LordeTix.Batchpad.Sage100.LordeTixServerPlugin {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ApplicationContext", Namespace="http://lordetix/applicationserver")]
    public class ApplicationContext : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get { return this.extensionDataField; }
            set { this.extensionDataField = value; }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ActionResult", Namespace="http://lordetix/applicationserver")]
    public class ActionResult : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get { return this.extensionDataField; }
            set { this.extensionDataField = value; }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class ExecuteRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://lordetix/applicationserver", Order=0)]
        public ApplicationContext Context;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://lordetix/applicationserver", Order=1)]
        public string service;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://lordetix/applicationserver", Order=2)]
        public string config;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://lordetix/applicationserver", Order=3)]
        public string mode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://lordetix/applicationserver", Order=4)]
        public string args;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://lordetix/applicationserver", Order=5)]
        public System.Collections.Generic.Dictionary<string, object> variables;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://lordetix/applicationserver", Order=6)]
        public System.Data.DataTable[] data;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class ExecuteResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://lordetix/applicationserver", Order=0)]
        public ActionResult ExecuteResult;
    }
}
