/*
 * Defines two reduced views of a poliza-generation entry and two collection types.
 * PolizaGenerarDTO and PolizaGenerarCatalogo each repeat a subset of PolizaGenerar's properties as
 * plain get/set fields. Both link onward through a PolizaGenerarDTO rather than a full
 * PolizaGenerar, so past its first element a chain built from them carries only the DTO's members.
 * PolizaGenerarCatalogo holds more members than the DTO and starts with Visible true. The two list
 * classes add nothing to ObservableCollection, so they behave exactly as an ObservableCollection
 * of their element type.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Carries a subset of PolizaGenerar's members: it has no Serie, Contenido, AsientosContables
    /// or filters other than FiltroTipoComprobante, so values held only in those members have no
    /// place here.
    /// </summary>
    public class PolizaGenerarDTO
    {
        private int _id;
        private int _clave;
        private bool _visible;
        private bool _considerarCargos;
        private string _nombre;
        private PolizaModulo _modulo;
        private TipoPoliza _tipoPoliza;
        private long _numeroPoliza;
        private string _conceptoGeneral;
        private string _conceptoRenglon;
        private FormatoPoliza _formatoPoliza;
        private bool _contabilizarEmpresaSucursal;
        private string _filtroTipoComprobante;
        /// <summary>
        /// Self-typed link, so each next element is again a DTO with the same reduced member set;
        /// it defaults to null, and nothing guards against cycles.
        /// </summary>
        private PolizaGenerarDTO _polizaSiguiente;
        private bool _esPolizaCheque;
        /// <summary>
        /// SoloTomarCortesCaja and NoTomarCortesCaja are independent bools here too; no setter
        /// checks that they are not both true.
        /// </summary>
        private bool _soloTomarCortesCaja;
        private bool _noTomarCortesCaja; 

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

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; }
        }

        public bool ConsiderarCargos
        {
            get { return _considerarCargos; }
            set { _considerarCargos = value; }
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

        public PolizaGenerarDTO PolizaSiguiente
        {
            get { return _polizaSiguiente; }
            set { _polizaSiguiente = value; }
        }

        public bool EsPolizaCheque
        {
            get { return _esPolizaCheque; }
            set { _esPolizaCheque = value; }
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

    }

    /// <summary>
    /// Holds more of PolizaGenerar's members than PolizaGenerarDTO, adding Serie, Contenido,
    /// NoTomarFacturaGlobal, Transito and the account, concept, CXC-method and seller filters. It
    /// still lacks AsientosContables, IdPolizaSiguiente and every property that PolizaGenerar marks
    /// with [DataMember].
    /// </summary>
    public class PolizaGenerarCatalogo
    {
        private int _id;
        private bool _considerarCargos;
        /// <summary>
        /// The only initialized field in this file: a new catalog entry reports Visible true, while
        /// new PolizaGenerar and PolizaGenerarDTO instances report false until set.
        /// </summary>
        private bool _visible = true;
        private string _serie;


        private int _clave;
        private string _nombre;
        private PolizaModulo _modulo;
        private TipoPoliza _tipoPoliza;
        private long _numeroPoliza;
        private string _conceptoGeneral;
        private string _conceptoRenglon;
        private FormatoPoliza _formatoPoliza;
        private bool _contabilizarEmpresaSucursal;
        private string _filtroTipoComprobante;
        private bool _noTomarFacturaGlobal;
        private string _filtroCuenta;
        private string _filtroConcepto;
        private string _filtroMetodoCXC;
        private bool _transito;
        /// <summary>
        /// Typed as PolizaGenerarDTO rather than PolizaGenerarCatalogo, so the next entry exposes
        /// only the DTO's members; for example, it has no Serie, Contenido or FiltroVendedor.
        /// </summary>
        private PolizaGenerarDTO _polizaSiguiente;
        private bool _esPolizaCheque;
        private bool _soloTomarCortesCaja;
        private bool _noTomarCortesCaja;
        /// <summary>
        /// Same PolizaGenerarContenido type that PolizaGenerar uses; the setter keeps the assigned
        /// reference, so two objects given the same instance share it.
        /// </summary>
        private PolizaGenerarContenido _contenido;
        private string _filtroVendedor;

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public bool ConsiderarCargos
        {
            get { return _considerarCargos; }
            set { _considerarCargos = value; }
        }

        public string Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }
        

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; }
        }

        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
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

        public bool NoTomarFacturaGlobal
        {
            get { return _noTomarFacturaGlobal; }
            set { _noTomarFacturaGlobal = value; }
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

        public PolizaGenerarDTO PolizaSiguiente
        {
            get { return _polizaSiguiente; }
            set { _polizaSiguiente = value; }
        }
        

        public bool EsPolizaCheque
        {
            get { return _esPolizaCheque; }
            set { _esPolizaCheque = value; }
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

        public PolizaGenerarContenido Contenido
        {
            get { return _contenido; }
            set { _contenido = value; }
        }

        public string FiltroVendedor
        {
            get { return _filtroVendedor; }
            set { _filtroVendedor = value; }
        }

    }

    /// <summary>
    /// Adds nothing to ObservableCollection, so it raises CollectionChanged on add, remove,
    /// replace, move and clear. PolizaGenerar implements no change notification, so editing a
    /// stored item's properties produces no event.
    /// </summary>
    public class ListaPolizaGenerar : ObservableCollection<PolizaGenerar>
    {

    }

    /// <summary>
    /// Same behaviour for catalog entries: adding, removing, moving, replacing or clearing items is
    /// reported, but property edits on an item are not.
    /// </summary>
    public class ListaPolizaGenerarCatalogo : ObservableCollection<PolizaGenerarCatalogo>
    {

    }

}
