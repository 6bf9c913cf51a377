namespace VelleLio.CFDI.PAC_SW.WS_DESC_SAT {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Xml.Schema;
    using System.ServiceModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://servicios.sw.com/")]
    public class resultado : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string msgErrorField;
        
        private string uuidConsultaField;
        
        private System.ComponentModel.PropertyChangedEventHandler ws_desc_satField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string msgError {
            get {
                return this.msgErrorField;
            }
            set {
                this.msgErrorField = value;
                this.RaisePropertyChanged("msgError");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public string uuidConsulta {
            get {
                return this.uuidConsultaField;
            }
            set {
                this.uuidConsultaField = value;
                this.RaisePropertyChanged("uuidConsulta");
            }
        }
        
        /// <remarks/>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler ws_descarga_satLocal = this.ws_desc_satField;
                System.ComponentModel.PropertyChangedEventHandler ws_desc_satLocal2;
                do {
                    ws_desc_satLocal2 = ws_descarga_satLocal;
                    System.ComponentModel.PropertyChangedEventHandler ws_desc_satLocal3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(ws_desc_satLocal2, value)));
                    ws_descarga_satLocal = System.Threading.Interlocked.CompareExchange(ref this.ws_desc_satField, ws_desc_satLocal3, ws_desc_satLocal2);
                }
                while ((ws_descarga_satLocal != ws_desc_satLocal2));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler ws_descarga_satLocal = this.ws_desc_satField;
                System.ComponentModel.PropertyChangedEventHandler ws_desc_satLocal2;
                do {
                    ws_desc_satLocal2 = ws_descarga_satLocal;
                    System.ComponentModel.PropertyChangedEventHandler ws_desc_satLocal3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(ws_desc_satLocal2, value)));
                    ws_descarga_satLocal = System.Threading.Interlocked.CompareExchange(ref this.ws_desc_satField, ws_desc_satLocal3, ws_desc_satLocal2);
                }
                while ((ws_descarga_satLocal != ws_desc_satLocal2));
            }
        }
        
        /// <remarks/>
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler ws_descarga_satLocal = this.ws_desc_satField;
            if ((ws_descarga_satLocal != null)) {
                ws_descarga_satLocal(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="descargarXMLsResponse", WrapperNamespace="http://servicios.sw.com/", IsWrapped=true)]
    public class descargarXMLsResponse {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://servicios.sw.com/", Order=0)]
        public VelleLio.CFDI.PAC_SW.WS_DESC_SAT.resultado resultado;
        
        /// <remarks/>
        public descargarXMLsResponse() {
        }
        
        /// <remarks/>
        public descargarXMLsResponse(VelleLio.CFDI.PAC_SW.WS_DESC_SAT.resultado resultado) {
            this.resultado = resultado;
        }
    }
}
