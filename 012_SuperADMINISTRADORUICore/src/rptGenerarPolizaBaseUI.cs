/*
 * Carries the parameters for generating an accounting voucher. These include the dates as
 * preformatted text, content and module choices, voucher type, number and format, concept texts,
 * several filters and prebuilt Where strings, consolidation and FacturasEnRojo flags, company and
 * branch, a ListaReposicionXMLDetalle, and supplier, series, folio, client, currency and state
 * values. Every property is marked DataMember, and every setter except ListaReposicionXMLDetalle's
 * passes its own name to the inherited RaisePropertyChange. ListarptGenerarPolizaBaseUI keeps
 * these parameter sets in an ObservableCollection.
 */
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.UI.Core
{
    public class rptGenerarPolizaBaseUI : PropertyChange
    {
         private decimal _importeMinimoProveedor;
         private string _fechaInicioRender;
         private string _fechaFinRender;
         private int _contenido;
         private int _idModuloGenerar;
         private string _tipoPoliza;
         private int _numeroPoliza;
         private string _fechaPolizaRender;
         private string _conceptoGeneral;
         private string _conceptoRenglon;
         private int _idFormato;
         private bool _contabilizarEmpresaSucursal;
         private string _filtroTipoComprobante;
         private int _idPolizaSiguiente;
         private string _where;
         private int _idPolizaGenerar;
         private int _tipoMovimiento;
         private string _filtroCodigoContable;
         private string _rangoFecha;
         private string _whereSegundaPoliza;
         private bool _consolidarCuentas;
         private bool _soloFacturasEnRojo;
         private bool _noMostrarFacturasEnRojo;
         private string _empresa;
         private string _sucursal;
        private ListaReposicionXMLDetalle _listaReposicionXMLDetalle;

        private int _proveedorId;
        private string _serie;
        private string _folio;
        private string _cliente;
        private string _moneda;
        private int _idEstado;
       
        /// <summary>
        /// The empty constructor leaves every field at its default: numbers are 0, flags are false,
        /// and strings and ListaReposicionXMLDetalle are null.
        /// </summary>
        public rptGenerarPolizaBaseUI() 
        {
        }

        /// <summary>
        /// ImporteMinimoProveedor is a decimal with no range check; it starts at 0, and negative
        /// values are stored as given.
        /// </summary>
        [DataMember()]
        public decimal ImporteMinimoProveedor
        {
            get { return _importeMinimoProveedor; }
            set { _importeMinimoProveedor = value; RaisePropertyChange("ImporteMinimoProveedor");  }
        }
        /// <summary>
        /// Dates arrive as already formatted strings, so this class neither parses nor compares
        /// them. FechaInicioRender and FechaFinRender can hold any text, including an end that
        /// comes before the start.
        /// </summary>
        [DataMember()]
        public string FechaInicioRender
        {
            get { return _fechaInicioRender; }
            set { _fechaInicioRender = value; RaisePropertyChange("FechaInicioRender");  }
        }
        [DataMember()]
        public string FechaFinRender
        {
            get { return _fechaFinRender; }
            set { _fechaFinRender = value; RaisePropertyChange("FechaFinRender");  }
        }
        /// <summary>
        /// Contenido, like TipoMovimiento, is a bare int with no range check.
        /// </summary>
        [DataMember()]
        public int Contenido
        {
            get { return _contenido; }
            set { _contenido = value; RaisePropertyChange("Contenido");  }
        }
        /// <summary>
        /// The notified name repeats the lowercase spelling, so anything that matches on property
        /// names must use "idModuloGenerar"; the same holds for "idFormato".
        /// </summary>
        [DataMember()]
        public int idModuloGenerar
        {
            get { return _idModuloGenerar; }
            set { _idModuloGenerar = value; RaisePropertyChange("idModuloGenerar");  }
        }
        [DataMember()]
        public string TipoPoliza
        {
            get { return _tipoPoliza; }
            set { _tipoPoliza = value; RaisePropertyChange("TipoPoliza");  }
        }
        [DataMember()]
        public int NumeroPoliza
        {
            get { return _numeroPoliza; }
            set { _numeroPoliza = value; RaisePropertyChange("NumeroPoliza");  }
        }
        [DataMember()]
        public string FechaPolizaRender
        {
            get { return _fechaPolizaRender; }
            set { _fechaPolizaRender = value; RaisePropertyChange("FechaPolizaRender");  }
        }
        [DataMember()]
        public string ConceptoGeneral
        {
            get { return _conceptoGeneral; }
            set { _conceptoGeneral = value; RaisePropertyChange("ConceptoGeneral");  }
        }
        [DataMember()]
        public string ConceptoRenglon
        {
            get { return _conceptoRenglon; }
            set { _conceptoRenglon = value; RaisePropertyChange("ConceptoRenglon");  }
        }
        [DataMember()]
        public int idFormato
        {
            get { return _idFormato; }
            set { _idFormato = value; RaisePropertyChange("idFormato");  }
        }
        [DataMember()]
        public bool ContabilizarEmpresaSucursal
        {
            get { return _contabilizarEmpresaSucursal; }
            set { _contabilizarEmpresaSucursal = value; RaisePropertyChange("ContabilizarEmpresaSucursal");  }
        }
        [DataMember()]
        public string FiltroTipoComprobante
        {
            get { return _filtroTipoComprobante; }
            set { _filtroTipoComprobante = value; RaisePropertyChange("FiltroTipoComprobante");  }
        }
        /// <summary>
        /// IdPolizaSiguiente and IdPolizaGenerar are independent ints. Neither is derived from
        /// NumeroPoliza or from the other here, so the caller must set each one.
        /// </summary>
        [DataMember()]
        public int IdPolizaSiguiente
        {
            get { return _idPolizaSiguiente; }
            set { _idPolizaSiguiente = value; RaisePropertyChange("IdPolizaSiguiente");  }
        }
        /// <summary>
        /// Where holds a filter condition as text and WhereSegundaPoliza holds a second one. Both
        /// are stored as given, with no building or checking in this class.
        /// </summary>
        [DataMember()]
        public string Where
        {
            get { return _where; }
            set { _where = value; RaisePropertyChange("Where");  }
        }
        [DataMember()]
        public int IdPolizaGenerar
        {
            get { return _idPolizaGenerar; }
            set { _idPolizaGenerar = value; RaisePropertyChange("IdPolizaGenerar");  }
        }
        [DataMember()]
        public int TipoMovimiento
        {
            get { return _tipoMovimiento; }
            set { _tipoMovimiento = value; RaisePropertyChange("TipoMovimiento");  }
        }
        [DataMember()]
        public string FiltroCodigoContable
        {
            get { return _filtroCodigoContable; }
            set { _filtroCodigoContable = value; RaisePropertyChange("FiltroCodigoContable");  }
        }
        [DataMember()]
        public string RangoFecha
        {
            get { return _rangoFecha; }
            set { _rangoFecha = value; RaisePropertyChange("RangoFecha");  }
        }
        [DataMember()]
        public string WhereSegundaPoliza
        {
            get { return _whereSegundaPoliza; }
            set { _whereSegundaPoliza = value; RaisePropertyChange("WhereSegundaPoliza");  }
        }
        [DataMember()]
        public bool ConsolidarCuentas
        {
            get { return _consolidarCuentas; }
            set { _consolidarCuentas = value; RaisePropertyChange("ConsolidarCuentas");  }
        }
        /// <summary>
        /// SoloFacturasEnRojo and NoMostrarFacturasEnRojo are stored separately, and nothing here
        /// keeps them from both being true at once.
        /// </summary>
        [DataMember()]
        public bool SoloFacturasEnRojo
        {
            get { return _soloFacturasEnRojo; }
            set { _soloFacturasEnRojo = value; RaisePropertyChange("SoloFacturasEnRojo");  }
        }
        [DataMember()]
        public bool NoMostrarFacturasEnRojo
        {
            get { return _noMostrarFacturasEnRojo; }
            set { _noMostrarFacturasEnRojo = value; RaisePropertyChange("NoMostrarFacturasEnRojo");  }
        }
        [DataMember()]
        public string Empresa
        {
            get { return _empresa; }
            set { _empresa = value; RaisePropertyChange("Empresa");  }
        }
        [DataMember()]
        public string Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; RaisePropertyChange("Sucursal");  }
        }
        /// <summary>
        /// Unlike every other property here, this setter raises no change notice, and the field
        /// starts null.
        /// </summary>
        [DataMember()]
        public ListaReposicionXMLDetalle ListaReposicionXMLDetalle
        {
            get { return _listaReposicionXMLDetalle; }
            set { _listaReposicionXMLDetalle = value; }
        }
        /// <summary>
        /// The properties from here on use DataMember without parentheses, which applies the same
        /// attribute.
        /// </summary>
        [DataMember]
        public int ProveedorId
        {
            get { return _proveedorId; }
            set { _proveedorId = value; RaisePropertyChange("ProveedorId"); }
        }
        [DataMember]
        public string Serie
        {
            get { return _serie; }
            set { _serie = value; RaisePropertyChange("Serie"); }
        }
        /// <summary>
        /// Folio is text here, while ImpresionComprobanteCargaEntrega keeps its Folio as a long. A
        /// value such as "00123" therefore keeps its leading zeros.
        /// </summary>
        [DataMember]
        public string Folio
        {
            get { return _folio; }
            set { _folio = value; RaisePropertyChange("Folio"); }
        }
        [DataMember]
        public string Cliente
        {
            get { return _cliente; }
            set { _cliente = value; RaisePropertyChange("Cliente"); }
        }
        [DataMember]
        public string Moneda
        {
            get { return _moneda; }
            set { _moneda = value; RaisePropertyChange("Moneda"); }
        }

        [DataMember]
        public int IdEstado
        {
            get { return _idEstado; }
            set { _idEstado = value; RaisePropertyChange("IdEstado"); }
        }
    }
    #region Collection
    /// <summary>
    /// Clase para una lista de rptGenerarPolizaBaseUI
    /// </summary>
    public class ListarptGenerarPolizaBaseUI : ObservableCollection<rptGenerarPolizaBaseUI>
    {
    }
    #endregion
}
