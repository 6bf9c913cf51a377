/*
 * Describes one accounting entry (asiento contable) rule for a póliza: its accounting code and
 * concept, a movement type, the company, branch, purchase and sale accounts, bank, category,
 * payment and expense types it refers to, plus a set of boolean switches. No property interprets,
 * validates or derives anything; each one stores what it is given. Every property is a
 * [DataMember], so the whole rule, including the objects it references, is serialized together.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// All members below carry [DataMember], so a serialized copy holds the complete rule;
    /// referenced objects go along as nested graphs.
    /// </summary>
    [DataContract]
    public class AsientoContablePoliza
    {
        #region  ------------------------------------------ ATRIBUTOS --------------------------------------------

        /// <summary>
        /// Id and Clave are separate numbers; nothing here ties one to the other or checks that
        /// either is unique.
        /// </summary>
        private int _id;
        /// <summary>
        /// Kept as one string rather than a collection; any list format inside it is up to the code
        /// that writes and reads it.
        /// </summary>
        private string _articulos;
        private bool _esCuentaCartera;
        private int _clave;
        /// <summary>
        /// Orden is only stored; no sorting happens here, so ordering a list of entries by it is up
        /// to the caller.
        /// </summary>
        private int _orden;
        private ClaseArticulo _claseArticulo;
        /// <summary>
        /// Reference to the póliza definition this entry belongs to; several entries can hold the
        /// same PolizaGenerarDTO object, and a change made through one of them then shows in all.
        /// </summary>
        private PolizaGenerarDTO _polizaGenerar;
        /// <summary>
        /// AsientoContableTipoMovimiento is a class, so this stays null until assigned, and readers
        /// must test it before dereferencing.
        /// </summary>
        private AsientoContableTipoMovimiento _tipoMovimiento;
        private string _codigoContable;
        private bool _colocarSerieFactura;
        private string _concepto;
        private TipoImporte _tipoImporte;
        private SucursalDTO _sucursal;
        private EmpresaDTO _empresa;
        private CuentaCompra _cuentaCompra;
        private CuentaVenta _cuentaVenta;
        /// <summary>
        /// The boolean switches in this class default to false, so an entry built without setting
        /// them has every option off.
        /// </summary>
        private bool _centroIngresos;
        private bool _agrupar;
        private Banco _banco;
        private CuentaBancaria _cuentaBancaria;
        private PolizaConceptoEspecial _detalleConcepto;
        private bool _restar;
        /// <summary>
        /// The comprobante types and the concept filter are free text; this class neither parses
        /// nor validates them.
        /// </summary>
        private string _tiposComprobantes;
        private string _filtroConcepto;
        private PolizaTomarCuentaDe _polizaTomarCuentaDe;
        private CategoriaArticulo _categoria;
        private AsientoContableTipoPago _tipoPago;
        private TipoGasto _tipoGasto;
        private bool _esCapturaSAT;
        private bool _esRecuperacionIVA;
        private bool _esCarteraCXP;
        private bool _esPagosSAT;
        /// <summary>
        /// The cost center is held as a string here, unlike the object-typed links above.
        /// </summary>
        private string _centroCosto;
        private TipoNotaCredito _tipoNotaCredito;
        /// <summary>
        /// Only a flag, false by default; it converts no amount by itself.
        /// </summary>
        private bool _esDolares;

        #endregion

        #region ------------------------------------------- PROPIEDADES -----------------------------------------
        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public string Articulos
        {
            get { return _articulos; }
            set { _articulos = value; }
        }

        [DataMember]
        public bool EsCuentaCartera
        {
            get { return _esCuentaCartera; }
            set { _esCuentaCartera = value; }
        }

        [DataMember]
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }

        [DataMember]
        public int Orden
        {
            get { return _orden; }
            set { _orden = value; }
        }

        [DataMember]
        public ClaseArticulo ClaseArticulo
        {
            get { return _claseArticulo; }
            set { _claseArticulo = value; }
        }

        [DataMember]
        public PolizaGenerarDTO PolizaGenerar
        {
            get { return _polizaGenerar; }
            set { _polizaGenerar = value; }
        }

        /// <summary>
        /// Serializing this member pulls in AsientoContableTipoMovimiento, which has no
        /// [DataContract], so the serializer handles it by its implicit rules for plain types.
        /// </summary>
        [DataMember]
        public AsientoContableTipoMovimiento TipoMovimiento
        {
            get { return _tipoMovimiento; }
            set { _tipoMovimiento = value; }
        }

        [DataMember]
        public string CodigoContable
        {
            get { return _codigoContable; }
            set { _codigoContable = value; }
        }

        [DataMember]
        public bool ColocarSerieFactura
        {
            get { return _colocarSerieFactura; }
            set { _colocarSerieFactura = value; }
        }

        [DataMember]
        public string Concepto
        {
            get { return _concepto; }
            set { _concepto = value; }
        }

        [DataMember]
        public TipoImporte TipoImporte
        {
            get { return _tipoImporte; }
            set { _tipoImporte = value; }
        }

        /// <summary>
        /// Company and branch are held as whole objects, so serializing one entry also serializes
        /// whatever those objects reference.
        /// </summary>
        [DataMember]
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }

        [DataMember]
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }

        [DataMember]
        public CuentaCompra CuentaCompra
        {
            get { return _cuentaCompra; }
            set { _cuentaCompra = value; }
        }

        [DataMember]
        public CuentaVenta CuentaVenta
        {
            get { return _cuentaVenta; }
            set { _cuentaVenta = value; }
        }

        [DataMember]
        public bool CentroIngresos
        {
            get { return _centroIngresos; }
            set { _centroIngresos = value; }
        }

        [DataMember]
        public bool Agrupar
        {
            get { return _agrupar; }
            set { _agrupar = value; }
        }

        [DataMember]
        public Banco Banco
        {
            get { return _banco; }
            set { _banco = value; }
        }

        [DataMember]
        public CuentaBancaria CuentaBancaria
        {
            get { return _cuentaBancaria; }
            set { _cuentaBancaria = value; }
        }

        [DataMember]
        public PolizaConceptoEspecial DetalleConcepto
        {
            get { return _detalleConcepto; }
            set { _detalleConcepto = value; }
        }

        [DataMember]
        public bool Restar
        {
            get { return _restar; }
            set { _restar = value; }
        }

        [DataMember]
        public string TiposComprobantes
        {
            get { return _tiposComprobantes; }
            set { _tiposComprobantes = value; }
        }

        [DataMember]
        public string FiltroConcepto
        {
            get { return _filtroConcepto; }
            set { _filtroConcepto = value; }
        }

        [DataMember]
        public PolizaTomarCuentaDe PolizaTomarCuentaDe
        {
            get { return _polizaTomarCuentaDe; }
            set { _polizaTomarCuentaDe = value; }
        }

        [DataMember]
        public CategoriaArticulo Categoria
        {
            get { return _categoria; }
            set { _categoria = value; }
        }

        [DataMember]
        public AsientoContableTipoPago TipoPago
        {
            get { return _tipoPago; }
            set { _tipoPago = value; }
        }

        [DataMember]
        public TipoGasto TipoGasto
        {
            get { return _tipoGasto; }
            set { _tipoGasto = value; }
        }

        [DataMember]
        public bool EsCapturaSAT
        {
            get { return _esCapturaSAT; }
            set { _esCapturaSAT = value; }
        }

        [DataMember]
        public bool EsRecuperacionIVA
        {
            get { return _esRecuperacionIVA; }
            set { _esRecuperacionIVA = value; }
        }

        [DataMember]
        public bool EsCarteraCXP
        {
            get { return _esCarteraCXP; }
            set { _esCarteraCXP = value; }
        }

        [DataMember]
        public bool EsPagosSAT
        {
            get { return _esPagosSAT; }
            set { _esPagosSAT = value; }
        }

        [DataMember]
        public string CentroCosto
        {
            get { return _centroCosto; }
            set { _centroCosto = value; }
        }

        [DataMember]
        public TipoNotaCredito TipoNotaCredito
        {
            get { return _tipoNotaCredito; }
            set { _tipoNotaCredito = value; }
        }

        [DataMember]
        public bool EsDolares
        {
            get { return _esDolares; }
            set { _esDolares = value; }
        }
        #endregion
    }
}
