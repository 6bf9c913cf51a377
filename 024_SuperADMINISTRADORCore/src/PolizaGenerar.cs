/*
 * Holds the settings of one poliza-generation entry as a mutable property bag. It covers
 * identifying keys, a name and type, concept texts, string filters and boolean inclusion switches.
 * It also holds an adjustment amount with two account keys, a list of AsientoContablePoliza
 * entries and a link to a following entry. Every property is a plain get/set over its own private
 * field, with no validation, defaults or derived values. Unset members therefore keep the language
 * defaults: 0, false, null, or no value for the nullable IdPolizaSiguiente. No rule about which
 * flags may be combined is enforced here; whoever fills the object must keep it.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    public class PolizaGenerar
    {
        private int _id;
        private int _clave;
        /// <summary>
        /// Stored independently of _noTomarCortesCaja, and no setter checks one against the other,
        /// so both flags can be true at once and readers see whatever combination was set.
        /// </summary>
        private bool _soloTomarCortesCaja;
        private bool _noTomarCortesCaja;
        private bool _considerarCargos;
        /// <summary>
        /// Has no initializer, so a new instance reports Visible false until it is set, unlike
        /// PolizaGenerarCatalogo, whose Visible starts true.
        /// </summary>
        private bool _visible;
        private string _nombre;
        private PolizaModulo _modulo;
        private TipoPoliza _tipoPoliza;
        private long _numeroPoliza;
        private string _conceptoGeneral;
        private string _conceptoRenglon;
        private FormatoPoliza _formatoPoliza;
        private bool _contabilizarEmpresaSucursal;
        private string _filtroTipoComprobante;
        private string _filtroVendedor;
        private string _filtroCuenta;
        private string _filtroConcepto;
        private string _filtroMetodoCXC;
        private bool _transito;
        /// <summary>
        /// Object link to the next entry, which lets PolizaGenerar objects form a chain; it is null
        /// by default, and nothing here checks for a cycle or for an entry pointing to itself.
        /// </summary>
        private PolizaGenerar _polizaSiguiente;
        /// <summary>
        /// The setter keeps the assigned list reference, and the field is null on a new instance,
        /// so a list must be assigned before entries can be added through AsientosContables.
        /// </summary>
        private IList<AsientoContablePoliza> _asientosContables;
        private bool _esPolizaCheque;
        private string _serie;
        private PolizaGenerarContenido _contenido;
        private bool _noTomarFacturaGlobal;
        private string _filtroTipoMovimiento;
        private bool _soloAnticipos;
        private bool _omitirAnticipos;
        private int _anticiposAplicados;
        private bool _tomarSucursalPago;
        /// <summary>
        /// Kept apart from _polizaSiguiente, and the setters never synchronise the two, so the key
        /// and the linked object can disagree when only one of them is set.
        /// </summary>
        private int? _idPolizaSiguiente;
        private string _filtroClienteCategoria;
        /// <summary>
        /// Amount paired with _cuentaCargoCentavosAjuste and _cuentaAbonoCentavosAjuste; no sign or
        /// scale is enforced, and the default 0 cannot be told apart from an explicitly stored 0.
        /// </summary>
        private decimal _importeCentavosAjuste;
        private string _cuentaCargoCentavosAjuste;
        private string _cuentaAbonoCentavosAjuste;
        /// <summary>
        /// Plain int with no range check; this class gives its values no meaning of its own.
        /// </summary>
        private int _estado;

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }

        public bool SoloTomarCortesCaja
        {
            get { return _soloTomarCortesCaja; }
            set { _soloTomarCortesCaja = value; }
        }

        public bool NoTomarCortesCaja
        {
            get { return _noTomarCortesCaja; }
            set { _noTomarCortesCaja = value; }
        }

        public bool ConsiderarCargos
        {
            get { return _considerarCargos; }
            set { _considerarCargos = value; }
        }

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; }
        }

        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }

        public PolizaModulo Modulo
        {
            get { return _modulo; }
            set { _modulo = value; }
        }

        public TipoPoliza TipoPoliza
        {
            get { return _tipoPoliza; }
            set { _tipoPoliza = value; }
        }

        public long NumeroPoliza
        {
            get { return _numeroPoliza; }
            set { _numeroPoliza = value; }
        }

        public string ConceptoGeneral
        {
            get { return _conceptoGeneral; }
            set { _conceptoGeneral = value; }
        }

        public string ConceptoRenglon
        {
            get { return _conceptoRenglon; }
            set { _conceptoRenglon = value; }
        }

        public FormatoPoliza FormatoPoliza
        {
            get { return _formatoPoliza; }
            set { _formatoPoliza = value; }
        }

        public bool ContabilizarEmpresaSucursal
        {
            get { return _contabilizarEmpresaSucursal; }
            set { _contabilizarEmpresaSucursal = value; }
        }

        public string FiltroTipoComprobante
        {
            get { return _filtroTipoComprobante; }
            set { _filtroTipoComprobante = value; }
        }

        public string FiltroVendedor
        {
            get { return _filtroVendedor; }
            set { _filtroVendedor = value; }
        }

        public string FiltroCuenta
        {
            get { return _filtroCuenta; }
            set { _filtroCuenta = value; }
        }

        public string FiltroConcepto
        {
            get { return _filtroConcepto; }
            set { _filtroConcepto = value; }
        }

        public string FiltroMetodoCXC
        {
            get { return _filtroMetodoCXC; }
            set { _filtroMetodoCXC = value; }
        }

        public bool Transito
        {
            get { return _transito; }
            set { _transito = value; }
        }

        public PolizaGenerar PolizaSiguiente
        {
            get { return _polizaSiguiente; }
            set { _polizaSiguiente = value; }
        }

        public IList<AsientoContablePoliza> AsientosContables
        {
            get { return _asientosContables; }
            set { _asientosContables = value; }
        }

        public bool EsPolizaCheque
        {
            get { return _esPolizaCheque; }
            set { _esPolizaCheque = value; }
        }

        public string Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }
            
        public PolizaGenerarContenido Contenido
        {
            get { return _contenido; }
            set { _contenido = value; }
        }
            
        public bool NoTomarFacturaGlobal
        {
            get { return _noTomarFacturaGlobal; }
            set { _noTomarFacturaGlobal = value; }
        }

        /// <summary>
        /// From here down, every property except IdPolizaSiguiente carries [DataMember]; the
        /// properties above carry no serialization attribute.
        /// </summary>
        [DataMember]
        public string FiltroTipoMovimiento
        {
            get { return _filtroTipoMovimiento; }
            set { _filtroTipoMovimiento = value; }
        }

        /// <summary>
        /// SoloAnticipos and OmitirAnticipos are separate flags with no check between them, so both
        /// can be true together.
        /// </summary>
        [DataMember]
        public bool SoloAnticipos
        {
            get { return _soloAnticipos; }
            set { _soloAnticipos = value; }
        }

        [DataMember]
        public bool OmitirAnticipos
        {
            get { return _omitirAnticipos; }
            set { _omitirAnticipos = value; }
        }

        /// <summary>
        /// Plain int set independently of SoloAnticipos and OmitirAnticipos; negative values are
        /// accepted.
        /// </summary>
        [DataMember]
        public int AnticiposAplicados
        {
            get { return _anticiposAplicados; }
            set { _anticiposAplicados = value; }
        }

        [DataMember]
        public bool TomarSucursalPago
        {
            get { return _tomarSucursalPago; }
            set { _tomarSucursalPago = value; }
        }

        /// <summary>
        /// Nullable, so "no key set" (null) stays distinct from a key of 0, which a plain int could
        /// not express.
        /// </summary>
        public int? IdPolizaSiguiente
        {
            get { return _idPolizaSiguiente; }
            set { _idPolizaSiguiente = value; }
        }

        [DataMember]
        public string FiltroClienteCategoria
        {
            get { return _filtroClienteCategoria; }
            set { _filtroClienteCategoria = value; }
        }

        [DataMember]
        public decimal ImporteCentavosAjuste
        {
            get { return _importeCentavosAjuste; }
            set { _importeCentavosAjuste = value; }
        }

        [DataMember]
        public string CuentaCargoCentavosAjuste
        {
            get { return _cuentaCargoCentavosAjuste; }
            set { _cuentaCargoCentavosAjuste = value; }
        }

        [DataMember]
        public string CuentaAbonoCentavosAjuste
        {
            get { return _cuentaAbonoCentavosAjuste; }
            set { _cuentaAbonoCentavosAjuste = value; }
        }

        [DataMember]
        public int Estado
        {
            get { return _estado; }
            set { _estado = value; }
        }


    }
}
