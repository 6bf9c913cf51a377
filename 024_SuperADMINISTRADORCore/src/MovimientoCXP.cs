/*
 * Defines the WCF data contract for one detail line of a MovimientoCXP, plus an observable list of
 * such lines. Almost every member is a plain field-backed property marked [DataMember], so
 * DataContractSerializer carries it across the service boundary. The one computed value is
 * Importe, which each read rebuilds from CargoAbono and either ImporteCargo or ImporteAbono, so
 * those must be set before Importe is read or serialized. MovimientoCXP is the only property left
 * out of the contract, so a line received through the service arrives without its parent object.
 * ListaMovimientoCXPDetalle adds no members to ObservableCollection.
 */
using System;
using System.ServiceModel;
using System.Runtime.Serialization;
using VelleLio.Base;
using NHibernate;
using NHibernate.Cfg;
using NHibernate.Criterion;
using NHibernate.Transaction;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;
namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Because the class opts in with [DataContract], DataContractSerializer skips any property
    /// that lacks [DataMember], which is how MovimientoCXP further down stays out of the serialized
    /// form.
    /// </summary>
    [DataContract]
    public class MovimientoCXPDetalle
    {
        /// <summary>
        /// El Folio de las notas de Cargo
        /// </summary>
        private long _id;
        [DataMember]
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }

        private TipoComprobanteCompra _tipoComprobante;
        [DataMember]
        public TipoComprobanteCompra TipoComprobante
        {
            get { return _tipoComprobante; }
            set { _tipoComprobante = value; }
        }
        /// <summary>
        /// Holds a full object rather than a key, so its whole content is serialized with the line;
        /// nothing here keeps it consistent with Proveedor or the numeric Id fields.
        /// </summary>
        private CuentaDeCuentaPorPagar _CXP;
        [DataMember]
        public CuentaDeCuentaPorPagar CXP
        {
            get { return _CXP; }
            set { _CXP = value; }
        }

        private ProveedorDTO _proveedor;
        [DataMember]
        public ProveedorDTO Proveedor
        {
            get { return _proveedor; }
            set { _proveedor = value; }
        }

        /// <summary>
        /// Plain int keys with no object behind them; an unset line carries 0 in both IdEmpresa and
        /// IdSucursal.
        /// </summary>
        private int _idEmpresa;
        [DataMember]
        public int IdEmpresa
        {
            get { return _idEmpresa; }
            set { _idEmpresa = value; }
        }

        private int _idSucursal;
        [DataMember]
        public int IdSucursal
        {
            get { return _idSucursal; }
            set { _idSucursal = value; }
        }

        private ConceptoCargoAbonoCuentaPorPagar _conceptoCargoAbono;
        [DataMember]
        public ConceptoCargoAbonoCuentaPorPagar ConceptoCargoAbonoCXP
        {
            get { return _conceptoCargoAbono; }
            set { _conceptoCargoAbono = value; }
        }
        /// <summary>
        /// The series is stored as a string and the number as a long, in separate properties;
        /// nothing here combines or validates the pair, and the DocuAfecta pair below has the same
        /// shape.
        /// </summary>
        private string _docuSerie;
        [DataMember]
        public string DocuSerie
        {
            get { return _docuSerie; }
            set { _docuSerie = value; }
        }

        private long _docuNumero;
        [DataMember]
        public long DocuNumero
        {
            get { return _docuNumero; }
            set { _docuNumero = value; }
        }
        private bool _movimientoAutomatico;
        [DataMember]
        public bool MovimientoAutomatico
        {
            get { return _movimientoAutomatico; }
            set { _movimientoAutomatico = value; }
        }
        private string _docuAfectaSerie;
        [DataMember]
        public string DocuAfectaSerie
        {
            get { return _docuAfectaSerie; }
            set { _docuAfectaSerie = value; }
        }

        private long _docuAfectaNumero;
        [DataMember]
        public long DocuAfectaNumero
        {
            get { return _docuAfectaNumero; }
            set { _docuAfectaNumero = value; }
        }

        /// <summary>
        /// One of the two amounts Importe chooses between; it is returned only when CargoAbono is
        /// exactly "C".
        /// </summary>
        private decimal _importeCargo;
        [DataMember]
        public decimal ImporteCargo
        {
            get { return _importeCargo; }
            set { _importeCargo = value; }
        }
        private decimal _subtotal;
        [DataMember]
        public decimal Subtotal
        {
            get { return _subtotal; }
            set { _subtotal = value; }
        }
        private decimal _iva;
        [DataMember]
        public decimal Iva
        {
            get { return _iva; }
            set { _iva = value; }
        }
        /// <summary>
        /// Returned by Importe for every CargoAbono other than "C", including null and a lowercase
        /// "c".
        /// </summary>
        private decimal _importeAbono;
        [DataMember]
        public decimal ImporteAbono
        {
            get { return _importeAbono; }
            set { _importeAbono = value; }
        }


        private CompraCXPDetalle _compra;
        [DataMember]
        public CompraCXPDetalle Compra
        {
            get { return _compra; }
            set { _compra = value; }
        }
        /// <summary>
        /// The Importe getter overwrites this field on each read, so a value stored through the
        /// setter lasts only until the next get.
        /// </summary>
        private decimal _importe;
        [DataMember]
        public decimal Importe
        {
            // Worked case: with CargoAbono "C", ImporteCargo 150.00 and ImporteAbono 0, the result
            // is 150.00; if CargoAbono becomes "A", the same object returns 0. The comparison is
            // ordinal and case-sensitive.
            get
            {
                if (this.CargoAbono == "C")
                {
                    _importe = ImporteCargo;
                }
                else
                {
                    _importe = ImporteAbono;
                }
                return _importe;
            }
            // Keeps the property writable, which DataContractSerializer needs in order to
            // deserialize a [DataMember] property; the stored value is discarded on the next read.
            set { _importe = value; }
        }
        /// <summary>
        /// Stored as given; nothing in this class derives it from Importe and TipoCambio or checks
        /// that the three agree.
        /// </summary>
        private decimal _impMonedaExtranjera;
        [DataMember]
        public decimal ImpMonedaExtranjera
        {
            get { return _impMonedaExtranjera; }
            set { _impMonedaExtranjera = value; }
        }
        private Moneda _moneda;
        [DataMember]
        public Moneda Moneda
        {
            get { return _moneda; }
            set { _moneda = value; }
        }

        private UsuarioDTO _usuario;
        [DataMember]
        public UsuarioDTO Usuario
        {
            get { return _usuario; }
            set { _usuario = value; }
        }

        private int _numPagos;
        [DataMember]
        public int NumPagos
        {
            get { return _numPagos; }
            set { _numPagos = value; }
        }

        private int _numRel;
        [DataMember]
        public int NumRel
        {
            get { return _numRel; }
            set { _numRel = value; }
        }

        private bool _estado;
        [DataMember]
        public bool Estado
        {
            get { return _estado; }
            set { _estado = value; }
        }
        private bool _programado;
        [DataMember]
        public bool Programado
        {
            get { return _programado; }
            set { _programado = value; }
        }
        private decimal _diferencia;
        [DataMember]
        public decimal Diferencia
        {
            get { return _diferencia; }
            set { _diferencia = value; }
        }

        private decimal _importeFactura;
        [DataMember]
        public decimal ImporteFactura
        {
            get { return _importeFactura; }
            set { _importeFactura = value; }
        }
        private Banco _banco;
        [DataMember]
        public Banco Banco
        {
            get { return _banco; }
            set { _banco = value; }
        }

        /// <summary>
        /// Nullable, so a line can carry no due date; a null value is serialized as an explicit nil
        /// rather than as DateTime.MinValue.
        /// </summary>
        private Nullable<DateTime> _fechaVencimiento;
        [DataMember]
        public Nullable<DateTime> FechaVencimiento
        {
            get { return _fechaVencimiento; }
            set { _fechaVencimiento = value; }
        }

        private Nullable<DateTime> _fechaEmisionProveedor;
        [DataMember]
        public Nullable<DateTime> FechaEmisionProveedor
        {
            get { return _fechaEmisionProveedor; }
            set { _fechaEmisionProveedor = value; }
        }


        private decimal _importePagar;
        [DataMember]
        public decimal ImportePagar
        {
            get { return _importePagar; }
            set { _importePagar = value; }
        }
        /// <summary>
        /// Has no [DataMember], so it exists only in the local object graph and is null on a
        /// deserialized line. IdMovimientoCXP is the serialized numeric field, and nothing here
        /// keeps the two in step.
        /// </summary>
        private MovimientoCXP _movimientoCXP;
        public MovimientoCXP MovimientoCXP
        {
            get { return _movimientoCXP; }
            set { _movimientoCXP = value; }
        }

        /// <summary>
        /// Selects which amount Importe returns. Only the exact string "C" picks ImporteCargo; any
        /// other value, null included, picks ImporteAbono.
        /// </summary>
        private string _cargoAbono;
        [DataMember]
        public string CargoAbono
        {
            get { return _cargoAbono; }
            set { _cargoAbono = value; }
        }

        /// <summary>
        /// Nullable, so a line with no order assigned holds null rather than 0.
        /// </summary>
        private Nullable<int> _orden;
        [DataMember]
        public Nullable<int> Orden
        {
            get { return _orden; }
            set { _orden = value; }
        }
        private decimal _importeAbonado;
        [DataMember]
        public decimal ImporteAbonado
        {
            get { return _importeAbonado; }
            set { _importeAbonado = value; }
        }
        private ChequeDTO _cheque;
        [DataMember]
        public ChequeDTO Cheque
        {
            get { return _cheque; }
            set { _cheque = value; }
        }
        private Gasto _gasto;
        [DataMember]
        public Gasto Gasto
        {
            get { return _gasto; }
            set { _gasto = value; }
        }
        private CuentaTesoreriaNivel _cuentaTesoreria;
        [DataMember]
        public CuentaTesoreriaNivel CuentaTesoreria
        {
            get { return _cuentaTesoreria; }
            set { _cuentaTesoreria = value; }
        }
        private string _formaPago;
        [DataMember]
        public string FormaPago
        {
            get { return _formaPago; }
            set { _formaPago = value; }
        }
        private string _facturaProveedor;
        [DataMember]
        public string FacturaProveedor
        {
            get { return _facturaProveedor; }
            set { _facturaProveedor = value; }
        }

        private Nullable<DateTime> _fechaCancelacion;
        [DataMember]
        public Nullable<DateTime> FechaCancelacion
        {
            get { return _fechaCancelacion; }
            set { _fechaCancelacion = value; }
        }

        private decimal _porcProntoPago;
        [DataMember]
        public decimal PorcProntoPago
        {
            get { return _porcProntoPago; }
            set { _porcProntoPago = value; }
        }
        private string _codigoContableEmpresa;
        [DataMember]
        public string CodigoContableEmpresa
        {
            get { return _codigoContableEmpresa; }
            set { _codigoContableEmpresa = value; }
        }
        /// <summary>
        /// No code here copies TipoCambio into TipoCambioOriginalRespaldo or the reverse, so each
        /// keeps whatever value the caller last set.
        /// </summary>
        private decimal _tipoCambio;
        [DataMember]
        public decimal TipoCambio
        {
            get { return _tipoCambio; }
            set { _tipoCambio = value; }
        }
        private decimal _tipoCambioOriginalRespaldo;
        [DataMember]
        public decimal TipoCambioOriginalRespaldo
        {
            get { return _tipoCambioOriginalRespaldo; }
            set { _tipoCambioOriginalRespaldo = value; }
        }

        /// <summary>
        /// SubtotalGrabado and the tax amounts that follow are stored independently of Subtotal and
        /// Iva; the class neither adds them up nor checks that they match.
        /// </summary>
        private decimal _subtotalGrabado;
        [DataMember]
        public decimal SubtotalGrabado
        {
            get { return _subtotalGrabado; }
            set { _subtotalGrabado = value; }
        }
        private decimal _ivaGrabado;
        [DataMember]
        public decimal IvaGrabado
        {
            get { return _ivaGrabado; }
            set { _ivaGrabado = value; }
        }
        private decimal _ivaRetenido;
        [DataMember]
        public decimal IvaRetenido
        {
            get { return _ivaRetenido; }
            set { _ivaRetenido = value; }
        }

        private decimal _isrRetenido;
        [DataMember]
        public decimal IsrRetenido
        {
            get { return _isrRetenido; }
            set { _isrRetenido = value; }
        }

        private decimal _subtotalTasa0;
        [DataMember]
        public decimal SubtotalTasa0
        {
            get { return _subtotalTasa0; }
            set { _subtotalTasa0 = value; }
        }
        private decimal _subtotalExento;
        [DataMember]
        public decimal SubtotalExento
        {
            get { return _subtotalExento; }
            set { _subtotalExento = value; }
        }
        private decimal _ieps;
        [DataMember]
        public decimal Ieps
        {
            get { return _ieps; }
            set { _ieps = value; }
        }

        /// <summary>
        /// Independent of PorcProntoPago; nothing in this class computes a discount from the date
        /// and the percentage.
        /// </summary>
        private Nullable<DateTime> _fechaProntoPago;
        [DataMember]
        public Nullable<DateTime> FechaProntoPago
        {
            get { return _fechaProntoPago; }
            set { _fechaProntoPago = value; }
        }
        private string _uUID;
        [DataMember]
        public string UUID
        {
            get { return _uUID; }
            set { _uUID = value; }
        }
        /// <summary>
        /// An int key, while the line's own Id is a long; it is kept separate from the
        /// non-serialized MovimientoCXP reference.
        /// </summary>
        private int _idMovimientoCXP;
        [DataMember]
        public int IdMovimientoCXP
        {
            get { return _idMovimientoCXP; }
            set { _idMovimientoCXP = value; }
        }
        private int _idComisionVentaGenerada;
        [DataMember]
        public int IdComisionVentaGenerada
        {
            get { return _idComisionVentaGenerada; }
            set { _idComisionVentaGenerada = value; }
        }
        private long _idCFD;
        [DataMember]
        public long IdCFD
        {
            get { return _idCFD; }
            set { _idCFD = value; }
        }
        /// <summary>
        /// A stored flag, not derived from Cheque being non-null, so the two can disagree unless
        /// the caller sets both.
        /// </summary>
        private bool _tieneCheque;
        [DataMember]
        public bool TieneCheque
        {
            get { return _tieneCheque; }
            set { _tieneCheque = value; }
        }
    }
    /// <summary>
    /// ObservableCollection raises CollectionChanged when items are added, removed, replaced or
    /// moved. Editing a line's properties raises nothing, because MovimientoCXPDetalle does not
    /// implement INotifyPropertyChanged.
    /// </summary>
    public class ListaMovimientoCXPDetalle : System.Collections.ObjectModel.ObservableCollection<SuperADMINISTRADOR.Core.MovimientoCXPDetalle>
    {
        public ListaMovimientoCXPDetalle()
            : base()
        {
        }
    }
}
