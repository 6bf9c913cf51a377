namespace VelleLio.Services.WCF_Recibos {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ClienteDTO", Namespace="http://schemas.datacontract.org/2004/07/SuperADMINISTRADOR.Core")]
    [System.SerializableAttribute()]
    public partial class ClienteDTO : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AddendaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AplicarDescuentoGlobalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private VelleLio.Services.WCF_Recibos.Banco BancoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private SuperADMINISTRADOR.Core.ClaseCliente ClaseField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ClaveField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private VelleLio.Services.WCF_Recibos.ClienteDTO ClienteCabeceraField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private SuperADMINISTRADOR.Core.UsuarioDTO CobradorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CodigoContableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CodigoContable2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CodigoContable3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CodigoNominaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CodigoRutaVentaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CodigoTarjetaPuntosField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private SuperADMINISTRADOR.Core.Contacto[] ContactosField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private SuperADMINISTRADOR.Core.ContactoCotizacion[] ContactosCotizacionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CorreosCRMField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CurpField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DatosContactoUnoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescuentoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private SuperADMINISTRADOR.Core.Direccion DireccionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private SuperADMINISTRADOR.Core.FormaPago FormaPagoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private SuperADMINISTRADOR.Core.Grupo GrupoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal ImporteVentaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private SuperADMINISTRADOR.Core.InformacionGenerica InformacionGenericaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IvaIncluidoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> LimiteCreditoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> LimiteVentaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private SuperADMINISTRADOR.Core.ListaDePrecio ListaDePrecioField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private SuperADMINISTRADOR.Core.ListaDePrecio ListaDePrecio2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private SuperADMINISTRADOR.Core.MetodoPago MetodoPagoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private SuperADMINISTRADOR.Core.MetodoPago MetodoPago2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private SuperADMINISTRADOR.Core.Moneda Moneda2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private SuperADMINISTRADOR.Core.Moneda MonedaNormalVentaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NoCalcularIvaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NoPermitirMovimientosDeAnticipoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NombreField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NombreCortoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NumeroCuentaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NumeroCuenta2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NumeroCuenta3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NumeroCuentaBancoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private SuperADMINISTRADOR.Core.Region RegionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RfcField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SolicitaDepartamentoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SuspenderCreditoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TelefonosCRMField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private SuperADMINISTRADOR.Core.TipoPersonaSAT TiposPersonasSATField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private SuperADMINISTRADOR.Core.TotalReporte TotalReporteField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool UsarLayoutField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private SuperADMINISTRADOR.Core.c_UsoCFDI UsoCFDIField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private SuperADMINISTRADOR.Core.UsuarioDTO VendedorAsignadoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private SuperADMINISTRADOR.Core.UsuarioDTO VendedorAsignado2Field;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Addenda {
            get {
                return this.AddendaField;
            }
            set {
                if ((object.ReferenceEquals(this.AddendaField, value) != true)) {
                    this.AddendaField = value;
                    this.RaisePropertyChanged("Addenda");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AplicarDescuentoGlobal {
            get {
                return this.AplicarDescuentoGlobalField;
            }
            set {
                if ((this.AplicarDescuentoGlobalField.Equals(value) != true)) {
                    this.AplicarDescuentoGlobalField = value;
                    this.RaisePropertyChanged("AplicarDescuentoGlobal");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public VelleLio.Services.WCF_Recibos.Banco Banco {
            get {
                return this.BancoField;
            }
            set {
                if ((object.ReferenceEquals(this.BancoField, value) != true)) {
                    this.BancoField = value;
                    this.RaisePropertyChanged("Banco");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SuperADMINISTRADOR.Core.ClaseCliente Clase {
            get {
                return this.ClaseField;
            }
            set {
                if ((object.ReferenceEquals(this.ClaseField, value) != true)) {
                    this.ClaseField = value;
                    this.RaisePropertyChanged("Clase");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Clave {
            get {
                return this.ClaveField;
            }
            set {
                if ((this.ClaveField.Equals(value) != true)) {
                    this.ClaveField = value;
                    this.RaisePropertyChanged("Clave");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public VelleLio.Services.WCF_Recibos.ClienteDTO ClienteCabecera {
            get {
                return this.ClienteCabeceraField;
            }
            set {
                if ((object.ReferenceEquals(this.ClienteCabeceraField, value) != true)) {
                    this.ClienteCabeceraField = value;
                    this.RaisePropertyChanged("ClienteCabecera");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SuperADMINISTRADOR.Core.UsuarioDTO Cobrador {
            get {
                return this.CobradorField;
            }
            set {
                if ((object.ReferenceEquals(this.CobradorField, value) != true)) {
                    this.CobradorField = value;
                    this.RaisePropertyChanged("Cobrador");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CodigoContable {
            get {
                return this.CodigoContableField;
            }
            set {
                if ((object.ReferenceEquals(this.CodigoContableField, value) != true)) {
                    this.CodigoContableField = value;
                    this.RaisePropertyChanged("CodigoContable");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CodigoContable2 {
            get {
                return this.CodigoContable2Field;
            }
            set {
                if ((object.ReferenceEquals(this.CodigoContable2Field, value) != true)) {
                    this.CodigoContable2Field = value;
                    this.RaisePropertyChanged("CodigoContable2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CodigoContable3 {
            get {
                return this.CodigoContable3Field;
            }
            set {
                if ((object.ReferenceEquals(this.CodigoContable3Field, value) != true)) {
                    this.CodigoContable3Field = value;
                    this.RaisePropertyChanged("CodigoContable3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CodigoNomina {
            get {
                return this.CodigoNominaField;
            }
            set {
                if ((object.ReferenceEquals(this.CodigoNominaField, value) != true)) {
                    this.CodigoNominaField = value;
                    this.RaisePropertyChanged("CodigoNomina");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CodigoRutaVenta {
            get {
                return this.CodigoRutaVentaField;
            }
            set {
                if ((object.ReferenceEquals(this.CodigoRutaVentaField, value) != true)) {
                    this.CodigoRutaVentaField = value;
                    this.RaisePropertyChanged("CodigoRutaVenta");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CodigoTarjetaPuntos {
            get {
                return this.CodigoTarjetaPuntosField;
            }
            set {
                if ((object.ReferenceEquals(this.CodigoTarjetaPuntosField, value) != true)) {
                    this.CodigoTarjetaPuntosField = value;
                    this.RaisePropertyChanged("CodigoTarjetaPuntos");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SuperADMINISTRADOR.Core.Contacto[] Contactos {
            get {
                return this.ContactosField;
            }
            set {
                if ((object.ReferenceEquals(this.ContactosField, value) != true)) {
                    this.ContactosField = value;
                    this.RaisePropertyChanged("Contactos");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SuperADMINISTRADOR.Core.ContactoCotizacion[] ContactosCotizacion {
            get {
                return this.ContactosCotizacionField;
            }
            set {
                if ((object.ReferenceEquals(this.ContactosCotizacionField, value) != true)) {
                    this.ContactosCotizacionField = value;
                    this.RaisePropertyChanged("ContactosCotizacion");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CorreosCRM {
            get {
                return this.CorreosCRMField;
            }
            set {
                if ((object.ReferenceEquals(this.CorreosCRMField, value) != true)) {
                    this.CorreosCRMField = value;
                    this.RaisePropertyChanged("CorreosCRM");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Curp {
            get {
                return this.CurpField;
            }
            set {
                if ((object.ReferenceEquals(this.CurpField, value) != true)) {
                    this.CurpField = value;
                    this.RaisePropertyChanged("Curp");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DatosContactoUno {
            get {
                return this.DatosContactoUnoField;
            }
            set {
                if ((object.ReferenceEquals(this.DatosContactoUnoField, value) != true)) {
                    this.DatosContactoUnoField = value;
                    this.RaisePropertyChanged("DatosContactoUno");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Descuento {
            get {
                return this.DescuentoField;
            }
            set {
                if ((object.ReferenceEquals(this.DescuentoField, value) != true)) {
                    this.DescuentoField = value;
                    this.RaisePropertyChanged("Descuento");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SuperADMINISTRADOR.Core.Direccion Direccion {
            get {
                return this.DireccionField;
            }
            set {
                if ((object.ReferenceEquals(this.DireccionField, value) != true)) {
                    this.DireccionField = value;
                    this.RaisePropertyChanged("Direccion");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SuperADMINISTRADOR.Core.FormaPago FormaPago {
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SuperADMINISTRADOR.Core.Grupo Grupo {
            get {
                return this.GrupoField;
            }
            set {
                if ((object.ReferenceEquals(this.GrupoField, value) != true)) {
                    this.GrupoField = value;
                    this.RaisePropertyChanged("Grupo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Id {
            get {
                return this.IdField;
            }
            set {
                if ((this.IdField.Equals(value) != true)) {
                    this.IdField = value;
                    this.RaisePropertyChanged("Id");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal ImporteVenta {
            get {
                return this.ImporteVentaField;
            }
            set {
                if ((this.ImporteVentaField.Equals(value) != true)) {
                    this.ImporteVentaField = value;
                    this.RaisePropertyChanged("ImporteVenta");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SuperADMINISTRADOR.Core.InformacionGenerica InformacionGenerica {
            get {
                return this.InformacionGenericaField;
            }
            set {
                if ((object.ReferenceEquals(this.InformacionGenericaField, value) != true)) {
                    this.InformacionGenericaField = value;
                    this.RaisePropertyChanged("InformacionGenerica");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IvaIncluido {
            get {
                return this.IvaIncluidoField;
            }
            set {
                if ((this.IvaIncluidoField.Equals(value) != true)) {
                    this.IvaIncluidoField = value;
                    this.RaisePropertyChanged("IvaIncluido");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> LimiteCredito {
            get {
                return this.LimiteCreditoField;
            }
            set {
                if ((this.LimiteCreditoField.Equals(value) != true)) {
                    this.LimiteCreditoField = value;
                    this.RaisePropertyChanged("LimiteCredito");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> LimiteVenta {
            get {
                return this.LimiteVentaField;
            }
            set {
                if ((this.LimiteVentaField.Equals(value) != true)) {
                    this.LimiteVentaField = value;
                    this.RaisePropertyChanged("LimiteVenta");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SuperADMINISTRADOR.Core.ListaDePrecio ListaDePrecio {
            get {
                return this.ListaDePrecioField;
            }
            set {
                if ((object.ReferenceEquals(this.ListaDePrecioField, value) != true)) {
                    this.ListaDePrecioField = value;
                    this.RaisePropertyChanged("ListaDePrecio");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SuperADMINISTRADOR.Core.ListaDePrecio ListaDePrecio2 {
            get {
                return this.ListaDePrecio2Field;
            }
            set {
                if ((object.ReferenceEquals(this.ListaDePrecio2Field, value) != true)) {
                    this.ListaDePrecio2Field = value;
                    this.RaisePropertyChanged("ListaDePrecio2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SuperADMINISTRADOR.Core.MetodoPago MetodoPago {
            get {
                return this.MetodoPagoField;
            }
            set {
                if ((object.ReferenceEquals(this.MetodoPagoField, value) != true)) {
                    this.MetodoPagoField = value;
                    this.RaisePropertyChanged("MetodoPago");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SuperADMINISTRADOR.Core.MetodoPago MetodoPago2 {
            get {
                return this.MetodoPago2Field;
            }
            set {
                if ((object.ReferenceEquals(this.MetodoPago2Field, value) != true)) {
                    this.MetodoPago2Field = value;
                    this.RaisePropertyChanged("MetodoPago2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SuperADMINISTRADOR.Core.Moneda Moneda2 {
            get {
                return this.Moneda2Field;
            }
            set {
                if ((object.ReferenceEquals(this.Moneda2Field, value) != true)) {
                    this.Moneda2Field = value;
                    this.RaisePropertyChanged("Moneda2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SuperADMINISTRADOR.Core.Moneda MonedaNormalVenta {
            get {
                return this.MonedaNormalVentaField;
            }
            set {
                if ((object.ReferenceEquals(this.MonedaNormalVentaField, value) != true)) {
                    this.MonedaNormalVentaField = value;
                    this.RaisePropertyChanged("MonedaNormalVenta");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NoCalcularIva {
            get {
                return this.NoCalcularIvaField;
            }
            set {
                if ((this.NoCalcularIvaField.Equals(value) != true)) {
                    this.NoCalcularIvaField = value;
                    this.RaisePropertyChanged("NoCalcularIva");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NoPermitirMovimientosDeAnticipo {
            get {
                return this.NoPermitirMovimientosDeAnticipoField;
            }
            set {
                if ((this.NoPermitirMovimientosDeAnticipoField.Equals(value) != true)) {
                    this.NoPermitirMovimientosDeAnticipoField = value;
                    this.RaisePropertyChanged("NoPermitirMovimientosDeAnticipo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Nombre {
            get {
                return this.NombreField;
            }
            set {
                if ((object.ReferenceEquals(this.NombreField, value) != true)) {
                    this.NombreField = value;
                    this.RaisePropertyChanged("Nombre");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NombreCorto {
            get {
                return this.NombreCortoField;
            }
            set {
                if ((object.ReferenceEquals(this.NombreCortoField, value) != true)) {
                    this.NombreCortoField = value;
                    this.RaisePropertyChanged("NombreCorto");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NumeroCuenta {
            get {
                return this.NumeroCuentaField;
            }
            set {
                if ((object.ReferenceEquals(this.NumeroCuentaField, value) != true)) {
                    this.NumeroCuentaField = value;
                    this.RaisePropertyChanged("NumeroCuenta");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NumeroCuenta2 {
            get {
                return this.NumeroCuenta2Field;
            }
            set {
                if ((object.ReferenceEquals(this.NumeroCuenta2Field, value) != true)) {
                    this.NumeroCuenta2Field = value;
                    this.RaisePropertyChanged("NumeroCuenta2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NumeroCuenta3 {
            get {
                return this.NumeroCuenta3Field;
            }
            set {
                if ((object.ReferenceEquals(this.NumeroCuenta3Field, value) != true)) {
                    this.NumeroCuenta3Field = value;
                    this.RaisePropertyChanged("NumeroCuenta3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NumeroCuentaBanco {
            get {
                return this.NumeroCuentaBancoField;
            }
            set {
                if ((object.ReferenceEquals(this.NumeroCuentaBancoField, value) != true)) {
                    this.NumeroCuentaBancoField = value;
                    this.RaisePropertyChanged("NumeroCuentaBanco");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SuperADMINISTRADOR.Core.Region Region {
            get {
                return this.RegionField;
            }
            set {
                if ((object.ReferenceEquals(this.RegionField, value) != true)) {
                    this.RegionField = value;
                    this.RaisePropertyChanged("Region");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Rfc {
            get {
                return this.RfcField;
            }
            set {
                if ((object.ReferenceEquals(this.RfcField, value) != true)) {
                    this.RfcField = value;
                    this.RaisePropertyChanged("Rfc");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SolicitaDepartamento {
            get {
                return this.SolicitaDepartamentoField;
            }
            set {
                if ((this.SolicitaDepartamentoField.Equals(value) != true)) {
                    this.SolicitaDepartamentoField = value;
                    this.RaisePropertyChanged("SolicitaDepartamento");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SuspenderCredito {
            get {
                return this.SuspenderCreditoField;
            }
            set {
                if ((this.SuspenderCreditoField.Equals(value) != true)) {
                    this.SuspenderCreditoField = value;
                    this.RaisePropertyChanged("SuspenderCredito");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TelefonosCRM {
            get {
                return this.TelefonosCRMField;
            }
            set {
                if ((object.ReferenceEquals(this.TelefonosCRMField, value) != true)) {
                    this.TelefonosCRMField = value;
                    this.RaisePropertyChanged("TelefonosCRM");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SuperADMINISTRADOR.Core.TipoPersonaSAT TiposPersonasSAT {
            get {
                return this.TiposPersonasSATField;
            }
            set {
                if ((object.ReferenceEquals(this.TiposPersonasSATField, value) != true)) {
                    this.TiposPersonasSATField = value;
                    this.RaisePropertyChanged("TiposPersonasSAT");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SuperADMINISTRADOR.Core.TotalReporte TotalReporte {
            get {
                return this.TotalReporteField;
            }
            set {
                if ((object.ReferenceEquals(this.TotalReporteField, value) != true)) {
                    this.TotalReporteField = value;
                    this.RaisePropertyChanged("TotalReporte");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UsarLayout {
            get {
                return this.UsarLayoutField;
            }
            set {
                if ((this.UsarLayoutField.Equals(value) != true)) {
                    this.UsarLayoutField = value;
                    this.RaisePropertyChanged("UsarLayout");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SuperADMINISTRADOR.Core.c_UsoCFDI UsoCFDI {
            get {
                return this.UsoCFDIField;
            }
            set {
                if ((object.ReferenceEquals(this.UsoCFDIField, value) != true)) {
                    this.UsoCFDIField = value;
                    this.RaisePropertyChanged("UsoCFDI");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SuperADMINISTRADOR.Core.UsuarioDTO VendedorAsignado {
            get {
                return this.VendedorAsignadoField;
            }
            set {
                if ((object.ReferenceEquals(this.VendedorAsignadoField, value) != true)) {
                    this.VendedorAsignadoField = value;
                    this.RaisePropertyChanged("VendedorAsignado");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SuperADMINISTRADOR.Core.UsuarioDTO VendedorAsignado2 {
            get {
                return this.VendedorAsignado2Field;
            }
            set {
                if ((object.ReferenceEquals(this.VendedorAsignado2Field, value) != true)) {
                    this.VendedorAsignado2Field = value;
                    this.RaisePropertyChanged("VendedorAsignado2");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Banco", Namespace="http://schemas.datacontract.org/2004/07/SuperADMINISTRADOR.Core")]
    [System.SerializableAttribute()]
    public partial class Banco : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AbreviacionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private VelleLio.Services.WCF_Recibos.Banco BancoSATField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ClaveField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CodigoContableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DadoBajaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private SuperADMINISTRADOR.Core.InformacionGenerica InformacionGenericaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NombreField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RfcField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int TipoField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Abreviacion {
            get {
                return this.AbreviacionField;
            }
            set {
                if ((object.ReferenceEquals(this.AbreviacionField, value) != true)) {
                    this.AbreviacionField = value;
                    this.RaisePropertyChanged("Abreviacion");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public VelleLio.Services.WCF_Recibos.Banco BancoSAT {
            get {
                return this.BancoSATField;
            }
            set {
                if ((object.ReferenceEquals(this.BancoSATField, value) != true)) {
                    this.BancoSATField = value;
                    this.RaisePropertyChanged("BancoSAT");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Clave {
            get {
                return this.ClaveField;
            }
            set {
                if ((this.ClaveField.Equals(value) != true)) {
                    this.ClaveField = value;
                    this.RaisePropertyChanged("Clave");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CodigoContable {
            get {
                return this.CodigoContableField;
            }
            set {
                if ((object.ReferenceEquals(this.CodigoContableField, value) != true)) {
                    this.CodigoContableField = value;
                    this.RaisePropertyChanged("CodigoContable");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DadoBaja {
            get {
                return this.DadoBajaField;
            }
            set {
                if ((this.DadoBajaField.Equals(value) != true)) {
                    this.DadoBajaField = value;
                    this.RaisePropertyChanged("DadoBaja");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Id {
            get {
                return this.IdField;
            }
            set {
                if ((this.IdField.Equals(value) != true)) {
                    this.IdField = value;
                    this.RaisePropertyChanged("Id");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SuperADMINISTRADOR.Core.InformacionGenerica InformacionGenerica {
            get {
                return this.InformacionGenericaField;
            }
            set {
                if ((object.ReferenceEquals(this.InformacionGenericaField, value) != true)) {
                    this.InformacionGenericaField = value;
                    this.RaisePropertyChanged("InformacionGenerica");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Nombre {
            get {
                return this.NombreField;
            }
            set {
                if ((object.ReferenceEquals(this.NombreField, value) != true)) {
                    this.NombreField = value;
                    this.RaisePropertyChanged("Nombre");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Rfc {
            get {
                return this.RfcField;
            }
            set {
                if ((object.ReferenceEquals(this.RfcField, value) != true)) {
                    this.RfcField = value;
                    this.RaisePropertyChanged("Rfc");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Tipo {
            get {
                return this.TipoField;
            }
            set {
                if ((this.TipoField.Equals(value) != true)) {
                    this.TipoField = value;
                    this.RaisePropertyChanged("Tipo");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
