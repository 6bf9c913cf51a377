/*
 * Gathers every option that a policy-generation request can carry into one data-contract object.
 * These include a minimum supplier amount, date texts already formatted for display, the module,
 * format and policy type, and the policy number and concepts. There are also filter strings and
 * flags for invoices in red, plus lists of repositions, bank commissions and fuel statement
 * concepts. Each member is a plain get/set over its own field, and nothing is computed, defaulted
 * or cross-checked here. IdCheque and IdCompra are the only members outside the data contract.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using VelleLio.CFD;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class rptGenerarPolizaBaseUI
    {
        /// <summary>
        /// A decimal defaulting to 0 when unset; the class sets no lower bound on it.
        /// </summary>
        private decimal _importeMinimoProveedor;
        [DataMember]
        public decimal ImporteMinimoProveedor { get { return this._importeMinimoProveedor; } set { this._importeMinimoProveedor = value; } }

        private bool _esPolizaSiguiente;
        [DataMember]
        public bool EsPolizaSiguiente { get { return this._esPolizaSiguiente; } set { this._esPolizaSiguiente = value; } }

        /// <summary>
        /// The date members are strings, already formatted text, so they are not parsed or compared
        /// as dates here; an unset value is null, not an empty range.
        /// </summary>
        private string _fechaInicioRender;
        [DataMember]
        public string FechaInicioRender { get { return this._fechaInicioRender; } set { this._fechaInicioRender = value; } }

        private string _fechaFinRender;
        [DataMember]
        public string FechaFinRender { get { return this._fechaFinRender; } set { this._fechaFinRender = value; } }

        private string _fechaPolizaRender;
        [DataMember]
        public string FechaPolizaRender { get { return this._fechaPolizaRender; } set { this._fechaPolizaRender = value; } }

        private int _contenido;
        [DataMember]
        public int Contenido { get { return this._contenido; } set { this._contenido = value; } }

        private int _idModuloGenerar;
        /// <summary>
        /// The serialized name follows the property name exactly, including its lowercase start, so
        /// renaming idModuloGenerar or idFormato changes the contract.
        /// </summary>
        [DataMember]
        public int idModuloGenerar { get { return this._idModuloGenerar; } set { this._idModuloGenerar = value; } }

        private int _claveModuloGenerar;
        [DataMember]
        public int ClaveModuloGenerar { get { return this._claveModuloGenerar; } set { this._claveModuloGenerar = value; } }

        private string _tipoPoliza;
        [DataMember]
        public string TipoPoliza { get { return this._tipoPoliza; } set { this._tipoPoliza = value; } }

        /// <summary>
        /// Int defaulting to 0; nothing here reserves or increments the number.
        /// </summary>
        private int _numeroPoliza;
        [DataMember]
        public int NumeroPoliza { get { return this._numeroPoliza; } set { this._numeroPoliza = value; } }

        private string _conceptoGeneral;
        [DataMember]
        public string ConceptoGeneral { get { return this._conceptoGeneral; } set { this._conceptoGeneral = value; } }

        private string _conceptoRenglon;
        [DataMember]
        public string ConceptoRenglon { get { return this._conceptoRenglon; } set { this._conceptoRenglon = value; } }

        private int _idFormato;
        [DataMember]
        public int idFormato { get { return this._idFormato; } set { this._idFormato = value; } }

        private bool _contabilizarEmpresaSucursal;
        [DataMember]
        public bool ContabilizarEmpresaSucursal { get { return this._contabilizarEmpresaSucursal; } set { this._contabilizarEmpresaSucursal = value; } }

        private string _filtroTipoComprobante;
        [DataMember]
        public string FiltroTipoComprobante { get { return this._filtroTipoComprobante; } set { this._filtroTipoComprobante = value; } }

        /// <summary>
        /// EsPolizaSiguiente, IdPolizaSiguiente and AsignarSiguientePoliza are three independent
        /// members; setting one does not change the others.
        /// </summary>
        private int _idPolizaSiguiente;
        [DataMember]
        public int IdPolizaSiguiente { get { return this._idPolizaSiguiente; } set { this._idPolizaSiguiente = value; } }

        /// <summary>
        /// Where and WhereSegundaPoliza are filter texts stored as given and not built or escaped
        /// in this class.
        /// </summary>
        private string _where;
        [DataMember]
        public string Where { get { return this._where; } set { this._where = value; } }

        private int _idPolizaGenerar;
        [DataMember]
        public int IdPolizaGenerar { get { return this._idPolizaGenerar; } set { this._idPolizaGenerar = value; } }

        private int _tipoMovimiento;
        [DataMember]
        public int TipoMovimiento { get { return this._tipoMovimiento; } set { this._tipoMovimiento = value; } }

        private string _filtroCodigoContable;
        [DataMember]
        public string FiltroCodigoContable { get { return this._filtroCodigoContable; } set { this._filtroCodigoContable = value; } }

        private string _rangoFecha;
        [DataMember]
        public string RangoFecha { get { return this._rangoFecha; } set { this._rangoFecha = value; } }

        private string _whereSegundaPoliza;
        [DataMember]
        public string WhereSegundaPoliza { get { return this._whereSegundaPoliza; } set { this._whereSegundaPoliza = value; } }
        
        private bool _consolidarCuentas;
        [DataMember]
        public bool ConsolidarCuentas { get {return this._consolidarCuentas;} set{this._consolidarCuentas =value;}}


        /// <summary>
        /// SoloFacturasEnRojo and NoMostrarFacturasEnRojo are separate flags, and the class does
        /// not stop both from being true at once.
        /// </summary>
        private bool _soloFacturasEnRojo;
        /// <summary>
        /// Especifica que solo se quieren tomar en cuenta las facturas que estén en rojo
        /// </summary>
        [DataMember]
        public bool SoloFacturasEnRojo { get { return this._soloFacturasEnRojo; } set { this._soloFacturasEnRojo = value; } }

        private bool _noMostrarFacturasEnRojo;
        /// <summary>
        /// Especifica que no se quieren tomar en cuenta las facturas que estén en rojo
        /// </summary>
        [DataMember]
        public bool NoMostrarFacturasEnRojo { get { return this._noMostrarFacturasEnRojo; } set { this._noMostrarFacturasEnRojo = value; } }
        

        /// <summary>
        /// IdCheque and IdCompra carry no [DataMember], so in this [DataContract] type they are not
        /// serialized; a copy that crosses the serializer reads 0 for both.
        /// </summary>
        private long _idCheque;
        /// <summary>
        /// Especifica el id del cheque al que se le está generando póliza
        /// </summary>

        public long IdCheque 
        {
            set { _idCheque = value; }
            get { return _idCheque; }
        }

        private long _idCompra;
        /// <summary>
        /// Especifica el id de la compra que se está contabilizando
        /// </summary>        
        public long IdCompra
        {
            set { _idCompra = value; }
            get { return _idCompra; }
        }
          
        /// <summary>
        /// Company and branch are text here, unlike the numeric ids in other request types.
        /// </summary>
        private string _empresa;
        [DataMember]
        public string Empresa { get { return this._empresa; } set { _empresa = value; } }
                
        private string _sucursal;
        [DataMember]
        public string Sucursal { get { return this._sucursal; } set { _sucursal = value; } }

        /// <summary>
        /// The three lists stay null until assigned; the class creates no empty list.
        /// </summary>
        private IList<ReposicionXMLDetalle> _listaReposicionXMLDetalle;
        [DataMember]
        public IList<ReposicionXMLDetalle> ListaReposicionXMLDetalle { get { return this._listaReposicionXMLDetalle; } set { this._listaReposicionXMLDetalle = value; } }

        private IList<ConciliacionBancaria> _listaComisionesBancarias;
        [DataMember]
        public IList<ConciliacionBancaria> ListaComisionesBancarias { get { return this._listaComisionesBancarias; } set { this._listaComisionesBancarias = value; } }

        private IList<ConceptoEstadoCuentaCombustible> _listaCombustibles;
        [DataMember]
        public IList<ConceptoEstadoCuentaCombustible> ListaCombustibles { get { return this._listaCombustibles; } set { this._listaCombustibles = value; } }

        private int _proveedorId;
        [DataMember]
        public int ProveedorId { get { return this._proveedorId; } set { this._proveedorId = value; } }

        private string _serie;
        [DataMember]
        public string Serie { get { return this._serie; } set { this._serie = value; } }

        private string _folio;
        [DataMember]
        public string Folio { get { return this._folio; } set { this._folio = value; } }

        private string _cliente;
        [DataMember]
        public string Cliente { get { return this._cliente; } set { this._cliente = value; } }

        
        private string _moneda;
        [DataMember]
        public string Moneda { get { return this._moneda; } set { this._moneda = value; } }

        private bool _asignarSiguientePoliza;
        [DataMember]
        public bool AsignarSiguientePoliza { get { return this._asignarSiguientePoliza; } set { this._asignarSiguientePoliza = value; } }

        /// <summary>
        /// IdEstado is a bare int with 0 as its unset value.
        /// </summary>
        private int _idEstado;
        [DataMember]
        public int IdEstado { get { return this._idEstado; } set { this._idEstado = value; } }


    }
}
