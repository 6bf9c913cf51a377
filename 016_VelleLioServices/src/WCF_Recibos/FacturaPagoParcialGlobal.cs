namespace VelleLio.Services.WCF_Recibos {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="FacturaPagoParcialGlobal", Namespace="http://schemas.datacontract.org/2004/07/SuperADMINISTRADOR.Core")]
    public partial class FacturaPagoParcialGlobal : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CuentaBancariaClienteField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CuentaBancariaEmpresaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.IList<VelleLio.Services.Core.FacturaPagoParcialGlobalDetalle> DetalleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private SuperADMINISTRADOR.Core.EmpresaDTO EmpresaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime FechaAbonoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FormaPagoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HoraPagoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int IdClienteField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int IdCondicionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int IdEmpresaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int IdMetodoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int IdMonedaPagoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int IdSucursalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal ImporteAbonadoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal ImporteAbonadoOriginalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MonedaPagoSatField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NombreBancoClienteField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NombreClienteField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ObservacionesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RfcBancoClienteField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RfcBancoEmpresaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RfcReceptorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private SuperADMINISTRADOR.Core.SucursalDTO SucursalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal TipoCambioPagoField;
        
        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent;
        
        /// <remarks/>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CuentaBancariaCliente {
            get {
                return this.CuentaBancariaClienteField;
            }
            set {
                if ((object.ReferenceEquals(this.CuentaBancariaClienteField, value) != true)) {
                    this.CuentaBancariaClienteField = value;
                    this.RaisePropertyChanged("CuentaBancariaCliente");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CuentaBancariaEmpresa {
            get {
                return this.CuentaBancariaEmpresaField;
            }
            set {
                if ((object.ReferenceEquals(this.CuentaBancariaEmpresaField, value) != true)) {
                    this.CuentaBancariaEmpresaField = value;
                    this.RaisePropertyChanged("CuentaBancariaEmpresa");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<VelleLio.Services.Core.FacturaPagoParcialGlobalDetalle> Detalle {
            get {
                return this.DetalleField;
            }
            set {
                if ((object.ReferenceEquals(this.DetalleField, value) != true)) {
                    this.DetalleField = value;
                    this.RaisePropertyChanged("Detalle");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SuperADMINISTRADOR.Core.EmpresaDTO Empresa {
            get {
                return this.EmpresaField;
            }
            set {
                if ((object.ReferenceEquals(this.EmpresaField, value) != true)) {
                    this.EmpresaField = value;
                    this.RaisePropertyChanged("Empresa");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime FechaAbono {
            get {
                return this.FechaAbonoField;
            }
            set {
                if ((this.FechaAbonoField.Equals(value) != true)) {
                    this.FechaAbonoField = value;
                    this.RaisePropertyChanged("FechaAbono");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FormaPago {
            get {
                return this.FormaPagoField;
            }
            set {
                if ((object.ReferenceEquals(this.FormaPagoField, value) != true)) {
                    this.FormaPagoField = value;
                    this.RaisePropertyChanged("FormaPago");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HoraPago {
            get {
                return this.HoraPagoField;
            }
            set {
                if ((object.ReferenceEquals(this.HoraPagoField, value) != true)) {
                    this.HoraPagoField = value;
                    this.RaisePropertyChanged("HoraPago");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int IdCliente {
            get {
                return this.IdClienteField;
            }
            set {
                if ((this.IdClienteField.Equals(value) != true)) {
                    this.IdClienteField = value;
                    this.RaisePropertyChanged("IdCliente");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int IdCondicion {
            get {
                return this.IdCondicionField;
            }
            set {
                if ((this.IdCondicionField.Equals(value) != true)) {
                    this.IdCondicionField = value;
                    this.RaisePropertyChanged("IdCondicion");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int IdEmpresa {
            get {
                return this.IdEmpresaField;
            }
            set {
                if ((this.IdEmpresaField.Equals(value) != true)) {
                    this.IdEmpresaField = value;
                    this.RaisePropertyChanged("IdEmpresa");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int IdMetodo {
            get {
                return this.IdMetodoField;
            }
            set {
                if ((this.IdMetodoField.Equals(value) != true)) {
                    this.IdMetodoField = value;
                    this.RaisePropertyChanged("IdMetodo");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int IdMonedaPago {
            get {
                return this.IdMonedaPagoField;
            }
            set {
                if ((this.IdMonedaPagoField.Equals(value) != true)) {
                    this.IdMonedaPagoField = value;
                    this.RaisePropertyChanged("IdMonedaPago");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int IdSucursal {
            get {
                return this.IdSucursalField;
            }
            set {
                if ((this.IdSucursalField.Equals(value) != true)) {
                    this.IdSucursalField = value;
                    this.RaisePropertyChanged("IdSucursal");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal ImporteAbonado {
            get {
                return this.ImporteAbonadoField;
            }
            set {
                if ((this.ImporteAbonadoField.Equals(value) != true)) {
                    this.ImporteAbonadoField = value;
                    this.RaisePropertyChanged("ImporteAbonado");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal ImporteAbonadoOriginal {
            get {
                return this.ImporteAbonadoOriginalField;
            }
            set {
                if ((this.ImporteAbonadoOriginalField.Equals(value) != true)) {
                    this.ImporteAbonadoOriginalField = value;
                    this.RaisePropertyChanged("ImporteAbonadoOriginal");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MonedaPagoSat {
            get {
                return this.MonedaPagoSatField;
            }
            set {
                if ((object.ReferenceEquals(this.MonedaPagoSatField, value) != true)) {
                    this.MonedaPagoSatField = value;
                    this.RaisePropertyChanged("MonedaPagoSat");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NombreBancoCliente {
            get {
                return this.NombreBancoClienteField;
            }
            set {
                if ((object.ReferenceEquals(this.NombreBancoClienteField, value) != true)) {
                    this.NombreBancoClienteField = value;
                    this.RaisePropertyChanged("NombreBancoCliente");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NombreCliente {
            get {
                return this.NombreClienteField;
            }
            set {
                if ((object.ReferenceEquals(this.NombreClienteField, value) != true)) {
                    this.NombreClienteField = value;
                    this.RaisePropertyChanged("NombreCliente");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Observaciones {
            get {
                return this.ObservacionesField;
            }
            set {
                if ((object.ReferenceEquals(this.ObservacionesField, value) != true)) {
                    this.ObservacionesField = value;
                    this.RaisePropertyChanged("Observaciones");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RfcBancoCliente {
            get {
                return this.RfcBancoClienteField;
            }
            set {
                if ((object.ReferenceEquals(this.RfcBancoClienteField, value) != true)) {
                    this.RfcBancoClienteField = value;
                    this.RaisePropertyChanged("RfcBancoCliente");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RfcBancoEmpresa {
            get {
                return this.RfcBancoEmpresaField;
            }
            set {
                if ((object.ReferenceEquals(this.RfcBancoEmpresaField, value) != true)) {
                    this.RfcBancoEmpresaField = value;
                    this.RaisePropertyChanged("RfcBancoEmpresa");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RfcReceptor {
            get {
                return this.RfcReceptorField;
            }
            set {
                if ((object.ReferenceEquals(this.RfcReceptorField, value) != true)) {
                    this.RfcReceptorField = value;
                    this.RaisePropertyChanged("RfcReceptor");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SuperADMINISTRADOR.Core.SucursalDTO Sucursal {
            get {
                return this.SucursalField;
            }
            set {
                if ((object.ReferenceEquals(this.SucursalField, value) != true)) {
                    this.SucursalField = value;
                    this.RaisePropertyChanged("Sucursal");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TipoCambioPago {
            get {
                return this.TipoCambioPagoField;
            }
            set {
                if ((this.TipoCambioPagoField.Equals(value) != true)) {
                    this.TipoCambioPagoField = value;
                    this.RaisePropertyChanged("TipoCambioPago");
                }
            }
        }
        
        /// <remarks/>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler PropertyChangedEventHandler1 = this.PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler PropertyChangedEventHandler2;
                do {
                    PropertyChangedEventHandler2 = PropertyChangedEventHandler1;
                    System.ComponentModel.PropertyChangedEventHandler PropertyChangedEventHandler3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(PropertyChangedEventHandler2, value)));
                    PropertyChangedEventHandler1 = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, PropertyChangedEventHandler3, PropertyChangedEventHandler2);
                }
                    while ((object.ReferenceEquals(PropertyChangedEventHandler1, PropertyChangedEventHandler2) != true));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler PropertyChangedEventHandler1 = this.PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler PropertyChangedEventHandler2;
                do {
                    PropertyChangedEventHandler2 = PropertyChangedEventHandler1;
                    System.ComponentModel.PropertyChangedEventHandler PropertyChangedEventHandler3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(PropertyChangedEventHandler2, value)));
                    PropertyChangedEventHandler1 = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, PropertyChangedEventHandler3, PropertyChangedEventHandler2);
                }
                    while ((object.ReferenceEquals(PropertyChangedEventHandler1, PropertyChangedEventHandler2) != true));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedEvent;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
