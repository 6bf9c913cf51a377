using System;
using System.Web;
using System.Web.Security;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using System.Diagnostics;
using System.ServiceModel;

namespace SuperADMINISTRADOR.Web.WS_ADD_SORIANA {
    using System.Runtime.Serialization;
    using System;
    

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class RecibeCFDRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="RecibeCFD", Namespace="http://www.sci-grupo.com.mx/", Order=0)]
        public SuperADMINISTRADOR.Web.WS_ADD_SORIANA.RecibeCFDRequestBody Body;
        
        public RecibeCFDRequest() {
        }
        
        public RecibeCFDRequest(SuperADMINISTRADOR.Web.WS_ADD_SORIANA.RecibeCFDRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.sci-grupo.com.mx/")]
    public partial class RecibeCFDRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string XMLCFD;
        
        public RecibeCFDRequestBody() {
        }
        
        public RecibeCFDRequestBody(string XMLCFD) {
            this.XMLCFD = XMLCFD;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class RecibeCFDResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="RecibeCFDResponse", Namespace="http://www.sci-grupo.com.mx/", Order=0)]
        public SuperADMINISTRADOR.Web.WS_ADD_SORIANA.RecibeCFDResponseBody Body;
        
        public RecibeCFDResponse() {
        }
        
        public RecibeCFDResponse(SuperADMINISTRADOR.Web.WS_ADD_SORIANA.RecibeCFDResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.sci-grupo.com.mx/")]
    public partial class RecibeCFDResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string RecibeCFDResult;
        
        public RecibeCFDResponseBody() {
        }
        
        public RecibeCFDResponseBody(string RecibeCFDResult) {
            this.RecibeCFDResult = RecibeCFDResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.sci-grupo.com.mx/", ConfigurationName="WS_ADD_SORIANA.wseDocReciboSoap")]
    public interface wseDocReciboSoap {
        
        /// <summary>
        ///Envia a procesar nuevos CFD a través de webservice
        ///</summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.sci-grupo.com.mx/RecibeCFD", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SuperADMINISTRADOR.Web.WS_ADD_SORIANA.RecibeCFDResponse RecibeCFD(SuperADMINISTRADOR.Web.WS_ADD_SORIANA.RecibeCFDRequest request);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class wseDocReciboSoapClient : System.ServiceModel.ClientBase<SuperADMINISTRADOR.Web.WS_ADD_SORIANA.wseDocReciboSoap>, SuperADMINISTRADOR.Web.WS_ADD_SORIANA.wseDocReciboSoap {
        
        public wseDocReciboSoapClient() {
        }
        
        public wseDocReciboSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public wseDocReciboSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public wseDocReciboSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public wseDocReciboSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SuperADMINISTRADOR.Web.WS_ADD_SORIANA.RecibeCFDResponse SuperADMINISTRADOR.Web.WS_ADD_SORIANA.wseDocReciboSoap.RecibeCFD(SuperADMINISTRADOR.Web.WS_ADD_SORIANA.RecibeCFDRequest request) {
            return base.Channel.RecibeCFD(request);
        }
        
        /// <summary>
        ///Envia a procesar nuevos CFD a través de webservice
        ///</summary>
        public string RecibeCFD(string XMLCFD) {
            SuperADMINISTRADOR.Web.WS_ADD_SORIANA.RecibeCFDRequest inValue = new SuperADMINISTRADOR.Web.WS_ADD_SORIANA.RecibeCFDRequest();
            inValue.Body = new SuperADMINISTRADOR.Web.WS_ADD_SORIANA.RecibeCFDRequestBody();
            inValue.Body.XMLCFD = XMLCFD;
            SuperADMINISTRADOR.Web.WS_ADD_SORIANA.RecibeCFDResponse retVal = ((SuperADMINISTRADOR.Web.WS_ADD_SORIANA.wseDocReciboSoap)(this)).RecibeCFD(inValue);
            return retVal.Body.RecibeCFDResult;
        }
    }

    
}
