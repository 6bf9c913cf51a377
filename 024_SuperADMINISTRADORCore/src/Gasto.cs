/*
 * Holds one expense record as a data contract: company and branch, supplier and creditor, invoice
 * amounts split by tax treatment, currency and exchange rate, approval and review flags, and
 * payment data. Almost every member is a plain field-backed property marked DataMember, so it
 * travels through data contract serialization. The members without DataMember stay local. The
 * Render properties and ProveedorClave read other members to build display text. AutorizadoRep,
 * TipoClave and CategoriaClave are ordinary stored strings that are not serialized.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using VelleLio.Base;


namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Under DataContract only members marked DataMember are serialized, so the unmarked properties
    /// below are skipped by DataContractSerializer.
    /// </summary>
    [DataContract]
    public class Gasto: EntidadBase
    {
        private int _id;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private int _clave;
        private string _nombre;
        private string _factura;
        private int _idTipoTasa;
        private CuentaTesoreriaNivel _ct;
        /// <summary>
        /// _fecha is a non-nullable DateTime and reads DateTime.MinValue when it was never set. The
        /// other dates in this class are all nullable and read null instead.
        /// </summary>
        private DateTime _fecha;
        private DateTime? _fechaVecimiento;
        private DateTime? _fechaAplicacion;
        private bool _estado;
        private bool _xml;
        /// <summary>
        /// These amounts are decimals that start at 0. Nothing in this class keeps Subtotal, Iva
        /// and Total consistent with one another, so each one holds whatever was last assigned to
        /// it.
        /// </summary>
        private decimal _subtotal;
        private decimal _iva;
        private decimal _total;
        private ProveedorDTO _proveedor;
        private InformacionGenerica _informacionGenerica;
        private string _observacion;
        private Moneda _moneda;
        private decimal _tipoCambio;
        /// <summary>
        /// This is the tax breakdown of the invoice. Like the totals above, each amount is set on
        /// its own and is never cross-checked here.
        /// </summary>
        private decimal _subtotalGrabado;
        private decimal _ivaGrabado;
        private decimal _ivaRetenido;
        private decimal _isrRetenido;
        private decimal _subtotalTasa0;
        private decimal _subtotalExento;
        private decimal _subtotalNoAcreditable;
        private decimal _ivaNoAcreditable;
        private TipoGasto _tipo;
        private ClaseGasto _clase;

        /// <summary>
        /// _idCheque is a long, unlike the int Id, so it can hold values beyond the Int32 range.
        /// </summary>
        private long _idCheque;
        private string _FormaPago;
        private bool _autorizado;
        private string _autorizadoRep;
        /// <summary>
        /// This field stays null until a list is assigned, because no empty list is created.
        /// Readers must check for null before iterating it.
        /// </summary>
        private IList<AnticiposConSaldoCXP> _anticiposConSaldoCXP;
        private Vehiculo _vehiculo;
        private TipoServicioVehiculo _tipoServicioVehiculo;
        /// <summary>
        /// Solicita and Autoriza also feed the null-safe SolicitaRender and AutorizaRender
        /// properties.
        /// </summary>
        private UsuarioDTO _solicita;
        private UsuarioDTO _autoriza;
        private string _datosBancarios;
        private DateTime? _facturaFecha;
        private ConceptoIngresoEgresoTesoreria _conceptoIngresoEgresoTesoreria;
        private string _rutaPDF;
        private bool _revisado;
        private string _tipoClave;
        private string _categoriaClave;
        private string _usuario_autoriza_gasto;
        private DateTime? _fecha_autoriza_gasto;
        private bool _autoriza_gasto;
        private string _uUID;
        private string _codigoContableProveedor;
        private string _codigoContableAcreedor;
        private GastoCategoria _categoria;
        private ProveedorDTO _acreedor;

        [DataMember]
        public bool Autorizado
        {
            get { return _autorizado; }
            set { _autorizado = value; }
        }

        /// <summary>
        /// This property has no DataMember, so its value is lost when the object is serialized,
        /// while Autorizado is kept.
        /// </summary>
        public string AutorizadoRep
        {
            get { return _autorizadoRep; }
            set { _autorizadoRep = value; }
        }
        [DataMember]
        public Vehiculo Vehiculo
        {
            get { return _vehiculo; }
            set { _vehiculo = value; }
        }
        [DataMember]
        public TipoServicioVehiculo TipoServicioVehiculo
        {
            get { return _tipoServicioVehiculo; }
            set { _tipoServicioVehiculo = value; }
        }
        [DataMember]
        public UsuarioDTO Solicita
        {
            get { return _solicita; }
            set { _solicita = value; }
        }
        /// <summary>
        /// Builds display text for the requesting user: it returns Solicita.Nombre, or an empty
        /// string when Solicita is null. The setter throws away any value assigned to it, so the
        /// text always comes from Solicita. With no DataMember, it is not serialized.
        /// </summary>
        public string SolicitaRender
        {
            get
            {
                string SolicitaRender = "";
                if (Solicita != null)
                {
                    SolicitaRender = Solicita.Nombre;

                }
                return SolicitaRender;
            }
            set { }
        }
        [DataMember]
        public UsuarioDTO Autoriza
        {
            get { return _autoriza; }
            set { _autoriza = value; }
        }
        /// <summary>
        /// Follows the same pattern as SolicitaRender for the authorizing user: an empty string
        /// when Autoriza is null, otherwise Autoriza.Nombre. Assignments to it are ignored.
        /// </summary>
        public string AutorizaRender
        {
            get
            {
                string AutorizaRender = "";
                if (Autoriza != null)
                {
                    AutorizaRender = Autoriza.Nombre;

                }
                return AutorizaRender;
            }
            set { }
        }
        [DataMember]
        public string DatosBancarios
        {
            get { return _datosBancarios; }
            set { _datosBancarios = value; }
        }
        [DataMember]
        public DateTime? FacturaFecha
        {
            get { return _facturaFecha; }
            set { _facturaFecha = value; }
        }
        [DataMember]
        public ConceptoIngresoEgresoTesoreria ConceptoIngresoEgresoTesoreria
        {
            get { return _conceptoIngresoEgresoTesoreria; }
            set { _conceptoIngresoEgresoTesoreria = value; }
        }


        [DataMember]
        public string RutaPDF
        {
            get { return _rutaPDF; }
            set { _rutaPDF = value; }
        }


        [DataMember]
        public bool Revisado
        {
            get { return _revisado; }
            set { _revisado = value; }
        }


        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        [DataMember]
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }

        /// <summary>
        /// Read-only text of Empresa.Clave. Unlike SolicitaRender it does no null check, so Empresa
        /// must be set before this is read, or a NullReferenceException is thrown.
        /// </summary>
        public string EmpresaRender
        {
            get { return this.Empresa.Clave.ToString();}
        }
        [DataMember]
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }

        /// <summary>
        /// Works like EmpresaRender but for Sucursal.Clave, so Sucursal must be non-null whenever
        /// this is read.
        /// </summary>
        public string SucursalRender
        {
            get { return this.Sucursal.Clave.ToString(); }
        }
        [DataMember]
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }
        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }
        [DataMember]
        public string Factura
        {
            get { return _factura; }
            set { _factura = value; }
        }
        [DataMember]
        public int IdTipoTasa
        {
            get { return _idTipoTasa; }
            set { _idTipoTasa = value; }
        }
        [DataMember]
        public CuentaTesoreriaNivel CT
        {
            get { return _ct; }
            set { _ct = value; }
        }
        [DataMember]
        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }
        [DataMember]
        public DateTime? FechaVecimiento
        {
            get { return _fechaVecimiento; }
            set { _fechaVecimiento = value; }
        }
        [DataMember]
        public DateTime? FechaAplicacion
        {
            get { return _fechaAplicacion; }
            set { _fechaAplicacion = value; }
        }
        [DataMember]
        public bool Estado
        {
            get { return _estado; }
            set { _estado = value; }
        }
        [DataMember]
        public bool Xml
        {
            get { return _xml; }
            set { _xml = value; }
        }
        [DataMember]
        public decimal Subtotal
        {
            get { return _subtotal; }
            set { _subtotal = value; }
        }
        [DataMember]
        public decimal Iva
        {
            get { return _iva; }
            set { _iva = value; }
        }
        [DataMember]
        public decimal Total
        {
            get { return _total; }
            set { _total = value; }
        }
        [DataMember]
        public ProveedorDTO Proveedor
        {
            get { return _proveedor; }
            set { _proveedor = value; }
        }

        /// <summary>
        /// Returns Proveedor.Clave as text without a null check, so Proveedor must be assigned
        /// first. It is unrelated to CodigoContableProveedor, which is a separately stored string.
        /// </summary>
        public string ProveedorClave
        {
            get { return this.Proveedor.Clave.ToString(); }
        }

        [DataMember]
        public InformacionGenerica InformacionGenerica
        {
            get { return _informacionGenerica; }
            set { _informacionGenerica = value; }
        }


        [DataMember]
        public string Observacion
        {
            get { return _observacion; }
            set { _observacion = value; }
        }


        #region factura

        /// <summary>
        /// Invoice-level breakdown by tax treatment. These amounts, and the NoAcreditable amounts
        /// further down, are stored values and are not derived from Subtotal or Iva.
        /// </summary>
        [DataMember]
        public decimal SubtotalGrabado
        {
            get { return _subtotalGrabado; }
            set { _subtotalGrabado = value; }
        }
        [DataMember]
        public decimal IvaGrabado
        {
            get { return _ivaGrabado; }
            set { _ivaGrabado = value; }
        }
        [DataMember]
        public decimal IvaRetenido
        {
            get { return _ivaRetenido; }
            set { _ivaRetenido = value; }
        }
        [DataMember]
        public decimal IsrRetenido
        {
            get { return _isrRetenido; }
            set { _isrRetenido = value; }
        }
        [DataMember]
        public decimal SubtotalTasa0
        {
            get { return _subtotalTasa0; }
            set { _subtotalTasa0 = value; }
        }
        [DataMember]
        public decimal SubtotalExento
        {
            get { return _subtotalExento; }
            set { _subtotalExento = value; }
        }

        #endregion

        [DataMember]
        public Moneda Moneda
        {
            get { return _moneda; }
            set { _moneda = value; }
        }
         /// <summary>
         /// The exchange rate is stored beside Moneda. No conversion happens in this class, so
         /// amounts stay in whatever currency they were set in.
         /// </summary>
         [DataMember]
        public decimal TipoCambio
        {
            get { return _tipoCambio; }
            set { _tipoCambio = value; }
        }

         [DataMember]
         public long IdCheque
         {
             get { return _idCheque; }
             set { _idCheque = value; }
         }
         [DataMember]
         public string FormaPago
         {
             get { return _FormaPago; }
             set { _FormaPago = value; }
         }

         [DataMember]
         public IList<AnticiposConSaldoCXP> AnticiposConSaldoCXP
         {
             get { return _anticiposConSaldoCXP; }
             set { _anticiposConSaldoCXP = value; }
         }

         [DataMember]
         public ClaseGasto Clase
         {
             get { return _clase; }
             set { _clase = value; }
         }

         [DataMember]
         public TipoGasto Tipo
         {
             get { return _tipo; }
             set { _tipo = value; }
         }

        /// <summary>
        /// TipoClave and CategoriaClave are plain stored strings with no DataMember, kept apart
        /// from Tipo and Categoria. Setting one does not update the other.
        /// </summary>
        public string TipoClave
        {
            get { return _tipoClave; }
            set { _tipoClave = value; }
        }


        public string CategoriaClave
        {
            get { return _categoriaClave; }
            set { _categoriaClave = value; }
        }

         [DataMember]
         public decimal SubtotalNoAcreditable
         {
             get { return _subtotalNoAcreditable; }
             set { _subtotalNoAcreditable = value; }
         }
         [DataMember]
         public decimal IvaNoAcreditable
         {
             get { return _ivaNoAcreditable; }
             set { _ivaNoAcreditable = value; }
         }

         /// <summary>
         /// Together with the next two properties, this records who approved the expense, when, and
         /// whether it was approved. Fecha_autoriza_gasto is nullable, so it can stay null while
         /// Autoriza_gasto is false. Nothing here ties the three values together.
         /// </summary>
         [DataMember]
         public string Usuario_autoriza_gasto
         {
             get { return _usuario_autoriza_gasto; }
             set { _usuario_autoriza_gasto = value; }
         }
         [DataMember]
         public DateTime? Fecha_autoriza_gasto
         {
             get { return _fecha_autoriza_gasto; }
             set { _fecha_autoriza_gasto = value; }
         }
         [DataMember]
         public bool Autoriza_gasto
         {
             get { return _autoriza_gasto; }
             set { _autoriza_gasto = value; }
         }

         /// <summary>
         /// The UUID is held as a plain string, and no format check is applied in this class.
         /// </summary>
         [DataMember]
         public string UUID
         {
             get { return _uUID; }
             set { _uUID = value; }
         }

         [DataMember]
         public string CodigoContableProveedor
         {
             get { return _codigoContableProveedor; }
             set { _codigoContableProveedor = value; }
         }

         [DataMember]
         public string CodigoContableAcreedor
         {
             get { return _codigoContableAcreedor; }
             set { _codigoContableAcreedor = value; }
         }

         [DataMember]
         public GastoCategoria Categoria
         {
             get { return _categoria; }
             set { _categoria = value; }
         }

         /// <summary>
         /// Acreedor uses the same ProveedorDTO type as Proveedor but has its own field, so the
         /// supplier and the creditor can be different objects. The creditor's accounting code is
         /// held separately in CodigoContableAcreedor.
         /// </summary>
         [DataMember]
         public ProveedorDTO Acreedor
         {
             get { return _acreedor; }
             set { _acreedor = value; }
         }
    }
}
