namespace VelleLio.CFD.WSVAL {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ResultadoValidacion", Namespace="http://tempuri.org/")]
    public class ResultadoValidacion : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int EstatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MensajeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ResultadoValicacionXML[] ResultadosCFDsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ResultadoValicacionXML[] ResultadosCFDIsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ResultadoValicacionXML[] ResultadosErrorField;
        
        private System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int Estatus {
            get {
                return this.EstatusField;
            }
            set {
                if ((this.EstatusField.Equals(value) != true)) {
                    this.EstatusField = value;
                    this.RaisePropertyChanged("Estatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Mensaje {
            get {
                return this.MensajeField;
            }
            set {
                if ((object.ReferenceEquals(this.MensajeField, value) != true)) {
                    this.MensajeField = value;
                    this.RaisePropertyChanged("Mensaje");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public ResultadoValicacionXML[] ResultadosCFDs {
            get {
                return this.ResultadosCFDsField;
            }
            set {
                if ((object.ReferenceEquals(this.ResultadosCFDsField, value) != true)) {
                    this.ResultadosCFDsField = value;
                    this.RaisePropertyChanged("ResultadosCFDs");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public ResultadoValicacionXML[] ResultadosCFDIs {
            get {
                return this.ResultadosCFDIsField;
            }
            set {
                if ((object.ReferenceEquals(this.ResultadosCFDIsField, value) != true)) {
                    this.ResultadosCFDIsField = value;
                    this.RaisePropertyChanged("ResultadosCFDIs");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public ResultadoValicacionXML[] ResultadosError {
            get {
                return this.ResultadosErrorField;
            }
            set {
                if ((object.ReferenceEquals(this.ResultadosErrorField, value) != true)) {
                    this.ResultadosErrorField = value;
                    this.RaisePropertyChanged("ResultadosError");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler previous;
                System.ComponentModel.PropertyChangedEventHandler current = this.propertyChangedHandler;
                do {
                    previous = current;
                    System.ComponentModel.PropertyChangedEventHandler combined = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedHandler, combined, previous);
                } while ((current != previous));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler previous;
                System.ComponentModel.PropertyChangedEventHandler current = this.propertyChangedHandler;
                do {
                    previous = current;
                    System.ComponentModel.PropertyChangedEventHandler removed = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedHandler, removed, previous);
                } while ((current != previous));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChangedHandler;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ResultadoValicacionXML", Namespace="http://tempuri.org/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ResultadoValicacionXML : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NombreArchivoField;
        
        private bool SerieFolioField;
        
        private bool NoAnioAprobacionField;
        
        private bool NoCertificadoField;
        
        private bool FechaEmisionCertificadoField;
        
        private bool SchemaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EstatusCertificadoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SchemaMessageField;
        
        private enumTipoComprobante TipoComprobanteField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RFCEmisorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SerieField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FolioField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RFCReceptorField;
        
        private System.DateTime FechaEmisionField;
        
        private System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string NombreArchivo {
            get {
                return this.NombreArchivoField;
            }
            set {
                if ((object.ReferenceEquals(this.NombreArchivoField, value) != true)) {
                    this.NombreArchivoField = value;
                    this.RaisePropertyChanged("NombreArchivo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool SerieFolio {
            get {
                return this.SerieFolioField;
            }
            set {
                if ((this.SerieFolioField.Equals(value) != true)) {
                    this.SerieFolioField = value;
                    this.RaisePropertyChanged("SerieFolio");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
        public bool NoAnioAprobacion {
            get {
                return this.NoAnioAprobacionField;
            }
            set {
                if ((this.NoAnioAprobacionField.Equals(value) != true)) {
                    this.NoAnioAprobacionField = value;
                    this.RaisePropertyChanged("NoAnioAprobacion");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        public bool NoCertificado {
            get {
                return this.NoCertificadoField;
            }
            set {
                if ((this.NoCertificadoField.Equals(value) != true)) {
                    this.NoCertificadoField = value;
                    this.RaisePropertyChanged("NoCertificado");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=4)]
        public bool FechaEmisionCertificado {
            get {
                return this.FechaEmisionCertificadoField;
            }
            set {
                if ((this.FechaEmisionCertificadoField.Equals(value) != true)) {
                    this.FechaEmisionCertificadoField = value;
                    this.RaisePropertyChanged("FechaEmisionCertificado");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=5)]
        public bool Schema {
            get {
                return this.SchemaField;
            }
            set {
                if ((this.SchemaField.Equals(value) != true)) {
                    this.SchemaField = value;
                    this.RaisePropertyChanged("Schema");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string EstatusCertificado {
            get {
                return this.EstatusCertificadoField;
            }
            set {
                if ((object.ReferenceEquals(this.EstatusCertificadoField, value) != true)) {
                    this.EstatusCertificadoField = value;
                    this.RaisePropertyChanged("EstatusCertificado");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string SchemaMessage {
            get {
                return this.SchemaMessageField;
            }
            set {
                if ((object.ReferenceEquals(this.SchemaMessageField, value) != true)) {
                    this.SchemaMessageField = value;
                    this.RaisePropertyChanged("SchemaMessage");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=8)]
        public enumTipoComprobante TipoComprobante {
            get {
                return this.TipoComprobanteField;
            }
            set {
                if ((this.TipoComprobanteField.Equals(value) != true)) {
                    this.TipoComprobanteField = value;
                    this.RaisePropertyChanged("TipoComprobante");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public string RFCEmisor {
            get {
                return this.RFCEmisorField;
            }
            set {
                if ((object.ReferenceEquals(this.RFCEmisorField, value) != true)) {
                    this.RFCEmisorField = value;
                    this.RaisePropertyChanged("RFCEmisor");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=10)]
        public string Serie {
            get {
                return this.SerieField;
            }
            set {
                if ((object.ReferenceEquals(this.SerieField, value) != true)) {
                    this.SerieField = value;
                    this.RaisePropertyChanged("Serie");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=11)]
        public string Folio {
            get {
                return this.FolioField;
            }
            set {
                if ((object.ReferenceEquals(this.FolioField, value) != true)) {
                    this.FolioField = value;
                    this.RaisePropertyChanged("Folio");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=12)]
        public string RFCReceptor {
            get {
                return this.RFCReceptorField;
            }
            set {
                if ((object.ReferenceEquals(this.RFCReceptorField, value) != true)) {
                    this.RFCReceptorField = value;
                    this.RaisePropertyChanged("RFCReceptor");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=13)]
        public System.DateTime FechaEmision {
            get {
                return this.FechaEmisionField;
            }
            set {
                if ((this.FechaEmisionField.Equals(value) != true)) {
                    this.FechaEmisionField = value;
                    this.RaisePropertyChanged("FechaEmision");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler previous;
                System.ComponentModel.PropertyChangedEventHandler current = this.propertyChangedHandler;
                do {
                    previous = current;
                    System.ComponentModel.PropertyChangedEventHandler combined = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedHandler, combined, previous);
                } while ((current != previous));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler previous;
                System.ComponentModel.PropertyChangedEventHandler current = this.propertyChangedHandler;
                do {
                    previous = current;
                    System.ComponentModel.PropertyChangedEventHandler removed = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedHandler, removed, previous);
                } while ((current != previous));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChangedHandler;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
