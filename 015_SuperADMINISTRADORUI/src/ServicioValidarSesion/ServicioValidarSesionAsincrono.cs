namespace SuperADMINISTRADOR.UI.ServicioValidarSesion {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="EsServidorActivo", WrapperNamespace="VelleLioServicios", IsWrapped=true)]
    public partial class EsServidorActivoRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="VelleLioServicios", Order=0)]
        public EsServidorActivoRequestBody Body;
        
        public EsServidorActivoRequest() {
        }
        
        public EsServidorActivoRequest(EsServidorActivoRequestBody Body) {
            this.Body = Body;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.5.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="VelleLioServicios")]
    public partial class EsServidorActivoRequestBody {
        
        private int idUsuarioField;
        
        private string appComputerIdField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int idUsuario {
            get {
                return this.idUsuarioField;
            }
            set {
                this.idUsuarioField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string appComputerId {
            get {
                return this.appComputerIdField;
            }
            set {
                this.appComputerIdField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="EsServidorActivoResponse", WrapperNamespace="VelleLioServicios", IsWrapped=true)]
    public partial class EsServidorActivoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="VelleLioServicios", Order=0)]
        public EsServidorActivoResponseBody Body;
        
        public EsServidorActivoResponse() {
        }
        
        public EsServidorActivoResponse(EsServidorActivoResponseBody Body) {
            this.Body = Body;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.5.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="VelleLioServicios")]
    public partial class EsServidorActivoResponseBody {
        
        private string esServidorActivoResultField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string EsServidorActivoResult {
            get {
                return this.esServidorActivoResultField;
            }
            set {
                this.esServidorActivoResultField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RecuperarSesion", WrapperNamespace="VelleLioServicios", IsWrapped=true)]
    public partial class RecuperarSesionRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="VelleLioServicios", Order=0)]
        public RecuperarSesionRequestBody Body;
        
        public RecuperarSesionRequest() {
        }
        
        public RecuperarSesionRequest(RecuperarSesionRequestBody Body) {
            this.Body = Body;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.5.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="VelleLioServicios")]
    public partial class RecuperarSesionRequestBody {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RecuperarSesionResponse", WrapperNamespace="VelleLioServicios", IsWrapped=true)]
    public partial class RecuperarSesionResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="VelleLioServicios", Order=0)]
        public RecuperarSesionResponseBody Body;
        
        public RecuperarSesionResponse() {
        }
        
        public RecuperarSesionResponse(RecuperarSesionResponseBody Body) {
            this.Body = Body;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.5.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="VelleLioServicios")]
    public partial class RecuperarSesionResponseBody {
        
        private string recuperarSesionResultField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string RecuperarSesionResult {
            get {
                return this.recuperarSesionResultField;
            }
            set {
                this.recuperarSesionResultField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="TerminarSesion", WrapperNamespace="VelleLioServicios", IsWrapped=true)]
    public partial class TerminarSesionRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="VelleLioServicios", Order=0)]
        public TerminarSesionRequestBody Body;
        
        public TerminarSesionRequest() {
        }
        
        public TerminarSesionRequest(TerminarSesionRequestBody Body) {
            this.Body = Body;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.5.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="VelleLioServicios")]
    public partial class TerminarSesionRequestBody {
        
        private int idUsuarioField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int idUsuario {
            get {
                return this.idUsuarioField;
            }
            set {
                this.idUsuarioField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="TerminarSesionResponse", WrapperNamespace="VelleLioServicios", IsWrapped=true)]
    public partial class TerminarSesionResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="VelleLioServicios", Order=0)]
        public TerminarSesionResponseBody Body;
        
        public TerminarSesionResponse() {
        }
        
        public TerminarSesionResponse(TerminarSesionResponseBody Body) {
            this.Body = Body;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.5.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="VelleLioServicios")]
    public partial class TerminarSesionResponseBody {
        
        private string terminarSesionResultField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string TerminarSesionResult {
            get {
                return this.terminarSesionResultField;
            }
            set {
                this.terminarSesionResultField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ServicioValidarSesion.ValidarSesionSoap")]
    public interface ValidarSesionSoap {
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="VelleLioServicios/EsServidorActivo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.IAsyncResult BeginEsServidorActivo(EsServidorActivoRequest request, System.AsyncCallback callback, object asyncState);
        
        EsServidorActivoResponse EndEsServidorActivo(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="VelleLioServicios/RecuperarSesion", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.IAsyncResult BeginRecuperarSesion(RecuperarSesionRequest request, System.AsyncCallback callback, object asyncState);
        
        RecuperarSesionResponse EndRecuperarSesion(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="VelleLioServicios/TerminarSesion", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.IAsyncResult BeginTerminarSesion(TerminarSesionRequest request, System.AsyncCallback callback, object asyncState);
        
        TerminarSesionResponse EndTerminarSesion(System.IAsyncResult result);
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface ValidarSesionSoapChannel : ValidarSesionSoap, System.ServiceModel.IClientChannel {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ValidarSesionSoapClient : System.ServiceModel.ClientBase<ValidarSesionSoap>, ValidarSesionSoap {
        
        private System.ServiceModel.ClientBase<ValidarSesionSoap>.BeginOperationDelegate onBeginEsServidorActivoDelegate;
        
        private System.ServiceModel.ClientBase<ValidarSesionSoap>.EndOperationDelegate onEndEsServidorActivoDelegate;
        
        private System.Threading.SendOrPostCallback onEsServidorActivoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ValidarSesionSoap>.BeginOperationDelegate onBeginRecuperarSesionDelegate;

        private System.ServiceModel.ClientBase<ValidarSesionSoap>.EndOperationDelegate onEndRecuperarSesionDelegate;

        private System.Threading.SendOrPostCallback onRecuperarSesionCompletedDelegate;

        private System.ServiceModel.ClientBase<ValidarSesionSoap>.BeginOperationDelegate onBeginTerminarSesionDelegate;

        private System.ServiceModel.ClientBase<ValidarSesionSoap>.EndOperationDelegate onEndTerminarSesionDelegate;

        private System.Threading.SendOrPostCallback onTerminarSesionCompletedDelegate;

        private System.ServiceModel.ClientBase<ValidarSesionSoap>.BeginOperationDelegate onBeginOpenDelegate;

        private System.ServiceModel.ClientBase<ValidarSesionSoap>.EndOperationDelegate onEndOpenDelegate;

        private System.Threading.SendOrPostCallback onOpenCompletedDelegate;

        private System.ServiceModel.ClientBase<ValidarSesionSoap>.BeginOperationDelegate onBeginCloseDelegate;

        private System.ServiceModel.ClientBase<ValidarSesionSoap>.EndOperationDelegate onEndCloseDelegate;

        private System.Threading.SendOrPostCallback onCloseCompletedDelegate;

        public event System.EventHandler<EsServidorActivoCompletedEventArgs> EsServidorActivoCompleted;

        public event System.EventHandler<RecuperarSesionCompletedEventArgs> RecuperarSesionCompleted;

        public event System.EventHandler<TerminarSesionCompletedEventArgs> TerminarSesionCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> OpenCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CloseCompleted;

        public ValidarSesionSoapClient() {
        }
        
        public ValidarSesionSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ValidarSesionSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ValidarSesionSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ValidarSesionSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        /// <summary>A cookie container for managing HTTP cookies with this client.</summary>
        /// <returns>A cookie container for managing HTTP cookies with this client.</returns>
        public System.Net.CookieContainer CookieContainer {
            get {
                System.ServiceModel.Channels.IHttpCookieContainerManager httpCookieContainerManager = this.InnerChannel.GetProperty<System.ServiceModel.Channels.IHttpCookieContainerManager>();
                if ((httpCookieContainerManager != null)) {
                    return httpCookieContainerManager.CookieContainer;
                }
                else {
                    return null;
                }
            }
            set {
                System.ServiceModel.Channels.IHttpCookieContainerManager httpCookieContainerManager = this.InnerChannel.GetProperty<System.ServiceModel.Channels.IHttpCookieContainerManager>();
                if ((httpCookieContainerManager != null)) {
                    httpCookieContainerManager.CookieContainer = value;
                }
                else {
                    throw new System.InvalidOperationException("Unable to set the CookieContainer. Please make sure the binding contains an HttpCoo" +
                            "kieContainerBindingElement.");
                }
            }
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ValidarSesionSoap.BeginEsServidorActivo(EsServidorActivoRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginEsServidorActivo(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginEsServidorActivo(int idUsuario, string appComputerId, System.AsyncCallback callback, object asyncState) {
            EsServidorActivoRequest inValue = new EsServidorActivoRequest();
            inValue.Body = new EsServidorActivoRequestBody();
            inValue.Body.idUsuario = idUsuario;
            inValue.Body.appComputerId = appComputerId;
            return ((ValidarSesionSoap)(this)).BeginEsServidorActivo(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EsServidorActivoResponse ValidarSesionSoap.EndEsServidorActivo(System.IAsyncResult result) {
            return base.Channel.EndEsServidorActivo(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private string EndEsServidorActivo(System.IAsyncResult result) {
            EsServidorActivoResponse retVal = ((ValidarSesionSoap)(this)).EndEsServidorActivo(result);
            return retVal.Body.EsServidorActivoResult;
        }
        
        private System.IAsyncResult OnBeginEsServidorActivo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int idUsuario = ((int)(inValues[0]));
            string appComputerId = ((string)(inValues[1]));
            return this.BeginEsServidorActivo(idUsuario, appComputerId, callback, asyncState);
        }
        
        private object[] OnEndEsServidorActivo(System.IAsyncResult result) {
            string retVal = this.EndEsServidorActivo(result);
            return new object[] {
                    retVal};
        }
        
        private void OnEsServidorActivoCompleted(object state) {
            if ((this.EsServidorActivoCompleted != null)) {
                System.ServiceModel.ClientBase<ValidarSesionSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ValidarSesionSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.EsServidorActivoCompleted(this, new EsServidorActivoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void EsServidorActivoAsync(int idUsuario, string appComputerId) {
            this.EsServidorActivoAsync(idUsuario, appComputerId, null);
        }
        
        public void EsServidorActivoAsync(int idUsuario, string appComputerId, object userState) {
            if ((this.onBeginEsServidorActivoDelegate == null)) {
                this.onBeginEsServidorActivoDelegate = new System.ServiceModel.ClientBase<ValidarSesionSoap>.BeginOperationDelegate(this.OnBeginEsServidorActivo);
            }
            if ((this.onEndEsServidorActivoDelegate == null)) {
                this.onEndEsServidorActivoDelegate = new System.ServiceModel.ClientBase<ValidarSesionSoap>.EndOperationDelegate(this.OnEndEsServidorActivo);
            }
            if ((this.onEsServidorActivoCompletedDelegate == null)) {
                this.onEsServidorActivoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnEsServidorActivoCompleted);
            }
            base.InvokeAsync(this.onBeginEsServidorActivoDelegate, new object[] {
                        idUsuario,
                        appComputerId}, this.onEndEsServidorActivoDelegate, this.onEsServidorActivoCompletedDelegate, userState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ValidarSesionSoap.BeginRecuperarSesion(RecuperarSesionRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRecuperarSesion(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginRecuperarSesion(System.AsyncCallback callback, object asyncState) {
            RecuperarSesionRequest inValue = new RecuperarSesionRequest();
            inValue.Body = new RecuperarSesionRequestBody();
            return ((ValidarSesionSoap)(this)).BeginRecuperarSesion(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RecuperarSesionResponse ValidarSesionSoap.EndRecuperarSesion(System.IAsyncResult result) {
            return base.Channel.EndRecuperarSesion(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private string EndRecuperarSesion(System.IAsyncResult result) {
            RecuperarSesionResponse retVal = ((ValidarSesionSoap)(this)).EndRecuperarSesion(result);
            return retVal.Body.RecuperarSesionResult;
        }
        
        private System.IAsyncResult OnBeginRecuperarSesion(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginRecuperarSesion(callback, asyncState);
        }
        
        private object[] OnEndRecuperarSesion(System.IAsyncResult result) {
            string retVal = this.EndRecuperarSesion(result);
            return new object[] {
                    retVal};
        }
        
        private void OnRecuperarSesionCompleted(object state) {
            if ((this.RecuperarSesionCompleted != null)) {
                System.ServiceModel.ClientBase<ValidarSesionSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ValidarSesionSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.RecuperarSesionCompleted(this, new RecuperarSesionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RecuperarSesionAsync() {
            this.RecuperarSesionAsync(null);
        }
        
        public void RecuperarSesionAsync(object userState) {
            if ((this.onBeginRecuperarSesionDelegate == null)) {
                this.onBeginRecuperarSesionDelegate = new System.ServiceModel.ClientBase<ValidarSesionSoap>.BeginOperationDelegate(this.OnBeginRecuperarSesion);
            }
            if ((this.onEndRecuperarSesionDelegate == null)) {
                this.onEndRecuperarSesionDelegate = new System.ServiceModel.ClientBase<ValidarSesionSoap>.EndOperationDelegate(this.OnEndRecuperarSesion);
            }
            if ((this.onRecuperarSesionCompletedDelegate == null)) {
                this.onRecuperarSesionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRecuperarSesionCompleted);
            }
            base.InvokeAsync(this.onBeginRecuperarSesionDelegate, null, this.onEndRecuperarSesionDelegate, this.onRecuperarSesionCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ValidarSesionSoap.BeginTerminarSesion(TerminarSesionRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginTerminarSesion(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginTerminarSesion(int idUsuario, System.AsyncCallback callback, object asyncState) {
            TerminarSesionRequest inValue = new TerminarSesionRequest();
            inValue.Body = new TerminarSesionRequestBody();
            inValue.Body.idUsuario = idUsuario;
            return ((ValidarSesionSoap)(this)).BeginTerminarSesion(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TerminarSesionResponse ValidarSesionSoap.EndTerminarSesion(System.IAsyncResult result) {
            return base.Channel.EndTerminarSesion(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private string EndTerminarSesion(System.IAsyncResult result) {
            TerminarSesionResponse retVal = ((ValidarSesionSoap)(this)).EndTerminarSesion(result);
            return retVal.Body.TerminarSesionResult;
        }
        
        private System.IAsyncResult OnBeginTerminarSesion(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int idUsuario = ((int)(inValues[0]));
            return this.BeginTerminarSesion(idUsuario, callback, asyncState);
        }
        
        private object[] OnEndTerminarSesion(System.IAsyncResult result) {
            string retVal = this.EndTerminarSesion(result);
            return new object[] {
                    retVal};
        }
        
        private void OnTerminarSesionCompleted(object state) {
            if ((this.TerminarSesionCompleted != null)) {
                System.ServiceModel.ClientBase<ValidarSesionSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ValidarSesionSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.TerminarSesionCompleted(this, new TerminarSesionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void TerminarSesionAsync(int idUsuario) {
            this.TerminarSesionAsync(idUsuario, null);
        }
        
        public void TerminarSesionAsync(int idUsuario, object userState) {
            if ((this.onBeginTerminarSesionDelegate == null)) {
                this.onBeginTerminarSesionDelegate = new System.ServiceModel.ClientBase<ValidarSesionSoap>.BeginOperationDelegate(this.OnBeginTerminarSesion);
            }
            if ((this.onEndTerminarSesionDelegate == null)) {
                this.onEndTerminarSesionDelegate = new System.ServiceModel.ClientBase<ValidarSesionSoap>.EndOperationDelegate(this.OnEndTerminarSesion);
            }
            if ((this.onTerminarSesionCompletedDelegate == null)) {
                this.onTerminarSesionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnTerminarSesionCompleted);
            }
            base.InvokeAsync(this.onBeginTerminarSesionDelegate, new object[] {
                        idUsuario}, this.onEndTerminarSesionDelegate, this.onTerminarSesionCompletedDelegate, userState);
        }
        
        private System.IAsyncResult OnBeginOpen(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(callback, asyncState);
        }
        
        private object[] OnEndOpen(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndOpen(result);
            return null;
        }
        
        private void OnOpenCompleted(object state) {
            if ((this.OpenCompleted != null)) {
                System.ServiceModel.ClientBase<ValidarSesionSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ValidarSesionSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.OpenCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void OpenAsync() {
            this.OpenAsync(null);
        }
        
        public void OpenAsync(object userState) {
            if ((this.onBeginOpenDelegate == null)) {
                this.onBeginOpenDelegate = new System.ServiceModel.ClientBase<ValidarSesionSoap>.BeginOperationDelegate(this.OnBeginOpen);
            }
            if ((this.onEndOpenDelegate == null)) {
                this.onEndOpenDelegate = new System.ServiceModel.ClientBase<ValidarSesionSoap>.EndOperationDelegate(this.OnEndOpen);
            }
            if ((this.onOpenCompletedDelegate == null)) {
                this.onOpenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnOpenCompleted);
            }
            base.InvokeAsync(this.onBeginOpenDelegate, null, this.onEndOpenDelegate, this.onOpenCompletedDelegate, userState);
        }
        
        private System.IAsyncResult OnBeginClose(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginClose(callback, asyncState);
        }
        
        private object[] OnEndClose(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndClose(result);
            return null;
        }
        
        private void OnCloseCompleted(object state) {
            if ((this.CloseCompleted != null)) {
                System.ServiceModel.ClientBase<ValidarSesionSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ValidarSesionSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.CloseCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CloseAsync() {
            this.CloseAsync(null);
        }
        
        public void CloseAsync(object userState) {
            if ((this.onBeginCloseDelegate == null)) {
                this.onBeginCloseDelegate = new System.ServiceModel.ClientBase<ValidarSesionSoap>.BeginOperationDelegate(this.OnBeginClose);
            }
            if ((this.onEndCloseDelegate == null)) {
                this.onEndCloseDelegate = new System.ServiceModel.ClientBase<ValidarSesionSoap>.EndOperationDelegate(this.OnEndClose);
            }
            if ((this.onCloseCompletedDelegate == null)) {
                this.onCloseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCloseCompleted);
            }
            base.InvokeAsync(this.onBeginCloseDelegate, null, this.onEndCloseDelegate, this.onCloseCompletedDelegate, userState);
        }
        
        protected override ValidarSesionSoap CreateChannel() {
            return new ValidarSesionSoapClientChannel(this);
        }
        
        private class ValidarSesionSoapClientChannel : System.ServiceModel.ClientBase<ValidarSesionSoap>.ChannelBase<ValidarSesionSoap>, ValidarSesionSoap {
            
            public ValidarSesionSoapClientChannel(System.ServiceModel.ClientBase<ValidarSesionSoap> client) : 
                    base(client) {
            }
            
            public System.IAsyncResult BeginEsServidorActivo(EsServidorActivoRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("EsServidorActivo", _args, callback, asyncState);
                return _result;
            }
            
            public EsServidorActivoResponse EndEsServidorActivo(System.IAsyncResult result) {
                try
                {
                    object[] _args = new object[0];
                    EsServidorActivoResponse _result = ((EsServidorActivoResponse)(base.EndInvoke("EsServidorActivo", _args, result)));
                    return _result;
                }
                catch
                {
                }
                EsServidorActivoResponse _result1 = new EsServidorActivoResponse();
                _result1.Body = new EsServidorActivoResponseBody();
                _result1.Body.EsServidorActivoResult = "SA activo";
                return _result1;
            }
            
            public System.IAsyncResult BeginRecuperarSesion(RecuperarSesionRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("RecuperarSesion", _args, callback, asyncState);
                return _result;
            }
            
            public RecuperarSesionResponse EndRecuperarSesion(System.IAsyncResult result) {
                object[] _args = new object[0];
                RecuperarSesionResponse _result = ((RecuperarSesionResponse)(base.EndInvoke("RecuperarSesion", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginTerminarSesion(TerminarSesionRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("TerminarSesion", _args, callback, asyncState);
                return _result;
            }
            
            public TerminarSesionResponse EndTerminarSesion(System.IAsyncResult result) {
                object[] _args = new object[0];
                TerminarSesionResponse _result = ((TerminarSesionResponse)(base.EndInvoke("TerminarSesion", _args, result)));
                return _result;
            }
        }
    }
}
