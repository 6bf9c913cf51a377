/*
 * Holds the settings of one series record: identity values (id, key, series, name), company and
 * branch, document type, folio history and last folio, tax and retention flags, print formats,
 * authorization data, logo names and two catalog choices. Almost every setter stores the value and
 * then passes a property name to RaisePropertyChange from PropertyChange. The constructor fills
 * Sucursal, Empresa, TipoComprobante, InformacionGenerica and Esquema with new empty objects and
 * FormatoImpresion with an empty string, so these are non-null right after construction.
 * ObtenerTipoComprobanteCompra returns either the filter type or a new object built from the
 * series' own type.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Runtime.Serialization;


namespace SuperADMINISTRADOR.UI.Core
{
    public class SerieFolioComprobanteCompra : PropertyChange 
    {
        /// <summary>
        /// Id and Clave are separate integers. Nothing in this class derives one from the other or
        /// keeps them in step.
        /// </summary>
        private int _id;
        private int _clave;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private TipoComprobanteCompra _tipoComprobanteCompra;
        private string _serie;
        private string _nombre;
        private Esquema _esquema;
        /// <summary>
        /// This class raises the HistFolios change only when a different list is assigned. Adding
        /// or removing folios inside the list is not announced by it.
        /// </summary>
        private IList<Folio> _histFolios;
        /// <summary>
        /// Starts at 0 and changes only by assignment. Nothing here increments it, reads it from
        /// HistFolios or checks it against earlier folios.
        /// </summary>
        private long _ultimoFolio;
        private ImpuestoVentaCompra _impuesto;
        /// <summary>
        /// The filters, formats, reasons, logo names and other text settings are free strings that
        /// start null. Two differ: FormatoImpresion, which the constructor sets to empty, and
        /// FormatoAvisoPago, whose getter turns null into empty.
        /// </summary>
        private string _filtroSucursales;
        private string _filtroTipoDoctos;
        private string _formatoImpresion;
        private string _segundoFormatoImpresion;
        private bool _razonarComprobantes;
        private string _razonesComprobantes;
        private string _razonProveedor;
        private bool _retenerISR;
        private bool _retenerIVA;
        private bool _imprimirPagare;
        private bool _otrosCargos;
        private string _pagare;
        private bool _imprimirObservaciones;
        private string _observaciones;
        private bool _cartaPorte;
        private InformacionGenerica _informacionGenerica;
        private int _numeroRegistrosPagina;
        /// <summary>
        /// Null unless assigned. When non-null it takes precedence over _tipoComprobanteCompra in
        /// ObtenerTipoComprobanteCompra.
        /// </summary>
        private TipoComprobanteCompra _tipoDoctoFiltro;
        private CuentaInventario _cuentaSAInventario;
        private string _numeroAutorizacion;
        /// <summary>
        /// Nullable, so null stands for no date having been set rather than for DateTime.MinValue.
        /// </summary>
        private DateTime? _fechaAutorizacion;
        private string _leyendaAutorizacion;
        private string _nombreLogotipo;
        private string _nombreLogotipoTiquetera;
        private string _nombreCedula;
        private string _lema;
        private RegimenFiscal _regimen;
        private string _tiposAsignadosPorSerieCompra;
        private bool _solicitarDepartamentoDetalle;
        private bool _noPermitirCapturarRenglones;
        private bool _esParaEnvioPlataforma;
        private bool _cuentaContableObligatoria;
        private string _cuerpoCorreo;
        private string _origenesDestinosPermitidos;
        private string _formatoAvisoPago;
        private c_RegimenFiscal _regimenSAT;
        private GenerarPolizaCatalogo _generarPolizaCatalogo;
        /// <summary>
        /// Second catalog choice, held and notified separately from _generarPolizaCatalogo. Neither
        /// one is derived from the other.
        /// </summary>
        private GenerarPolizaCatalogo _generarPolizaCatalogo2;
        private bool _solicitarDatosMedicos;


        #region Propiedades

        /// <summary>
        /// Like every bool here it is false until assigned. The setter does not compare old and new
        /// values, so it raises the change even when the same value is assigned again.
        /// </summary>
        public bool NoPermitirCapturarRenglones
        {
            get { return _noPermitirCapturarRenglones; }
            set
            {
                _noPermitirCapturarRenglones = value;
                RaisePropertyChange("NoPermitirCapturarRenglones");
            }
        }

        public bool EsParaEnvioPlataforma
        {
            get { return _esParaEnvioPlataforma; }
            set
            {
                _esParaEnvioPlataforma = value;
                RaisePropertyChange("EsParaEnvioPlataforma");
            }
        }


        public bool CuentaContableObligatoria
        {
            get { return _cuentaContableObligatoria; }
            set
            {
                _cuentaContableObligatoria = value;
                RaisePropertyChange("CuentaContableObligatoria");
            }
        }

        /// <summary>
        /// Stored as given, with no trimming or length limit, and null is allowed.
        /// </summary>
        public string CuerpoCorreo
        {
            get { return _cuerpoCorreo; }
            set
            {
                _cuerpoCorreo = value;
                RaisePropertyChange("CuerpoCorreo");
            }
        }

        public int Id
        {
            get { return _id; }
            set 
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }

        public int Clave
        {
            get { return _clave; }
            set 
            {
                _clave = value;
                RaisePropertyChange("Clave");
            }
        }

        /// <summary>
        /// The constructor assigns a new, empty EmpresaDTO, so a read right after construction
        /// returns an object rather than null. A later assignment of null is stored as it is.
        /// </summary>
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set 
            {
                _empresa = value;
                RaisePropertyChange("Empresa");
            }
        }

        /// <summary>
        /// Gets a new, empty SucursalDTO in the constructor, so it is non-null right after
        /// construction.
        /// </summary>
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set 
            {
                _sucursal = value;
                RaisePropertyChange("Sucursal");
            }
        }

        /// <summary>
        /// Backed by _tipoComprobanteCompra, which the constructor sets to a new empty
        /// TipoComprobanteCompra. ObtenerTipoComprobanteCompra reads from it whenever no filter
        /// type is set, so assigning null here makes that method throw.
        /// </summary>
        public TipoComprobanteCompra TipoComprobante
        {
            get { return _tipoComprobanteCompra; }
            set 
            {
                _tipoComprobanteCompra = value;
                RaisePropertyChange("TipoComprobanteCompra");
            }
        }

        /// <summary>
        /// Serie and Nombre are independent strings. Nothing here combines or validates them.
        /// </summary>
        public string Serie
        {
            get { return _serie; }
            set 
            {
                _serie = value;
                RaisePropertyChange("Serie"); 
            }
        }

        public string Nombre
        {
            get { return _nombre; }
            set 
            {
                _nombre = value;
                RaisePropertyChange("Nombre");
            }
        }

        public Esquema Esquema
        {
            get { return _esquema; }
            set 
            {
                _esquema = value;
                RaisePropertyChange("Esquema");
            }
        }

        public IList<Folio> HistFolios
        {
            get { return _histFolios; }
            set 
            {
                _histFolios = value;
                RaisePropertyChange("HistFolios");
            }
        }

        public long UltimoFolio
        {
            get { return _ultimoFolio; }
            set 
            {
                _ultimoFolio = value;
                RaisePropertyChange("UltimoFolio");
            }
        }

        public string OrigenesDestinosPermitidos
        {
            get { return _origenesDestinosPermitidos; }
            set 
            {
                _origenesDestinosPermitidos = value;
                RaisePropertyChange("OrigenesDestinosPermitidos");
            }
        }

        /// <summary>
        /// The getter maps null to an empty string, so callers never get null, even before anything
        /// is assigned. Assigning null stores null and raises the change, but reads still return
        /// "".
        /// </summary>
        public string FormatoAvisoPago
        {
            get 
            {
                if (_formatoAvisoPago != null)
                {
                    return _formatoAvisoPago;
                }
                return ""; 
            }
            set 
            {
                _formatoAvisoPago = value;
                RaisePropertyChange("FormatoAvisoPago");
            }
        }

        #region Propiedades de ComprobanteCompraConfiguracion

        /// <summary>
        /// Reference to a tax object that stays null until assigned. The constructor creates no
        /// default for it.
        /// </summary>
        public ImpuestoVentaCompra Impuesto
        {
            get { return _impuesto; }
            set
            {
                _impuesto = value;
                this.RaisePropertyChange("Impuesto");
            }
        }


        /// <summary>
        /// Starts at 0 because the constructor leaves it alone. No lower bound is enforced, so 0 or
        /// a negative count is stored as given.
        /// </summary>
        public int NumeroRegistrosPagina
        {
            get { return _numeroRegistrosPagina; }
            set 
            {
                _numeroRegistrosPagina = value;
                this.RaisePropertyChange("NumeroRegistrosPagina");
            }
        }

        public string FiltroSucursales
        {
            get { return _filtroSucursales; }
            set
            {
                _filtroSucursales = value;
                this.RaisePropertyChange("FiltroSucursales");
            }
        }

        public string FiltroTipoDoctos
        {
            get { return _filtroTipoDoctos; }
            set
            {
                _filtroTipoDoctos = value;
                this.RaisePropertyChange("FiltroTipoDoctos");
            }
        }

        /// <summary>
        /// The constructor sets this to string.Empty, so it starts non-null.
        /// SegundoFormatoImpresion has no such default and starts null.
        /// </summary>
        public string FormatoImpresion
        {
            get { return _formatoImpresion; }
            set
            {
                _formatoImpresion = value;
                this.RaisePropertyChange("FormatoImpresion");
            }
        }

        public string SegundoFormatoImpresion
        {
            get { return _segundoFormatoImpresion; }
            set
            {
                _segundoFormatoImpresion = value;
                this.RaisePropertyChange("SegundoFormatoImpresion");
            }
        }

        /// <summary>
        /// Stores the value without calling RaisePropertyChange, so listeners are not told when it
        /// changes. RazonesComprobantes and RazonProveedor behave the same way.
        /// </summary>
        public bool RazonarComprobantes
        {
            get { return _razonarComprobantes; }
            set
            {
                _razonarComprobantes = value;
            }
        }

        public string RazonesComprobantes
        {
            get { return _razonesComprobantes; }
            set
            {
                _razonesComprobantes = value;
            }
        }

        public string RazonProveedor
        {
            get { return _razonProveedor; }
            set
            {
                _razonProveedor = value;
            }
        }

        /// <summary>
        /// RetenerISR and RetenerIVA are separate flags, and setting one does not touch the other.
        /// </summary>
        public bool RetenerISR
        {
            get { return _retenerISR; }
            set
            {
                _retenerISR = value;
                this.RaisePropertyChange("RetenerISR");
            }
        }

        public bool RetenerIVA
        {
            get { return _retenerIVA; }
            set
            {
                _retenerIVA = value;
                this.RaisePropertyChange("RetenerIVA");
            }
        }

        public bool ImprimirPagare
        {
            get { return _imprimirPagare; }
            set
            {
                _imprimirPagare = value;
                this.RaisePropertyChange("ImprimirPagare");
            }
        }

        public bool OtrosCargos
        {
            get { return _otrosCargos; }
            set
            {
                _otrosCargos = value;
                this.RaisePropertyChange("OtrosCargos");
            }
        }

        /// <summary>
        /// The Pagare text is kept whether ImprimirPagare is true or false. The two are not linked
        /// in this class.
        /// </summary>
        public string Pagare
        {
            get { return _pagare; }
            set
            {
                _pagare = value;
                this.RaisePropertyChange("Pagare");
            }
        }

        public bool ImprimirObservaciones
        {
            get { return _imprimirObservaciones; }
            set
            {
                _imprimirObservaciones = value;
                this.RaisePropertyChange("ImprimirObservaciones");
            }
        }

        /// <summary>
        /// Observaciones keeps its text whatever the value of ImprimirObservaciones. Neither
        /// property updates the other.
        /// </summary>
        public string Observaciones
        {
            get { return _observaciones; }
            set
            {
                _observaciones = value;
                this.RaisePropertyChange("Observaciones");
            }
        }

        public bool CartaPorte
        {
            get { return _cartaPorte; }
            set
            {
                _cartaPorte = value;
                this.RaisePropertyChange("CartaPorte");
            }
        }

        /// <summary>
        /// The constructor supplies a new InformacionGenerica, so this is non-null after
        /// construction unless null is assigned later.
        /// </summary>
        public InformacionGenerica InformacionGenerica
        {
            get { return _informacionGenerica; }
            set
            {
                _informacionGenerica = value;
                this.RaisePropertyChange("InformacionGenerica");
            }
        }

        /// <summary>
        /// Changes what ObtenerTipoComprobanteCompra returns: a non-null value here is returned as
        /// it is, ahead of TipoComprobante.
        /// </summary>
        public TipoComprobanteCompra TipoDoctoFiltro
        {
            get { return _tipoDoctoFiltro; }
            set
            {
                _tipoDoctoFiltro = value;
                this.RaisePropertyChange("TipoDoctoFiltro");
            }
        }

        public CuentaInventario CuentaSAInventario
        {
            get { return _cuentaSAInventario; }
            set
            {
                _cuentaSAInventario = value;
                this.RaisePropertyChange("CuentaSAInventario");
            }
        }

        public string NumeroAutorizacion
        {
            get { return _numeroAutorizacion; }
            set 
            {
                _numeroAutorizacion = value;
                this.RaisePropertyChange("NumeroAutorizacion");
            }
        }

        /// <summary>
        /// Null means no authorization date. A set value is stored with no range check.
        /// </summary>
        public DateTime? FechaAutorizacion
        {
            get { return _fechaAutorizacion; }
            set
            {
                _fechaAutorizacion = value;
                this.RaisePropertyChange("FechaAutorizacion");
            }
        }

        public string LeyendaAutorizacion
        {
            get { return _leyendaAutorizacion; }
            set 
            {
                _leyendaAutorizacion = value;
                this.RaisePropertyChange("LeyendaAutorizacion");
            }
        }

        public string NombreLogotipo
        {
            get { return _nombreLogotipo; }
            set 
            {
                _nombreLogotipo = value;
                this.RaisePropertyChange("NombreLogotipo");
            }
        }

        public string NombreLogotipoTiquetera
        {
            get { return _nombreLogotipoTiquetera; }
            set
            {
                _nombreLogotipoTiquetera = value;
                this.RaisePropertyChange("NombreLogotipoTiquetera");
            }
        }

        public string NombreCedula
        {
            get { return _nombreCedula; }
            set
            {
                _nombreCedula = value;
                this.RaisePropertyChange("NombreCedula");
            }
        }

        public string Lema
        {
            get { return _lema; }
            set
            {
                _lema = value;
                RaisePropertyChange("Lema");
            }
        }

        /// <summary>
        /// Regimen and RegimenSAT are two separate properties of different types. Assigning one
        /// leaves the other unchanged.
        /// </summary>
        public RegimenFiscal Regimen
        {
            get { return _regimen; }
            set
            {
                _regimen = value;
                this.RaisePropertyChange("Regimen");
            }
        }


        public string TiposAsignadosPorSerieCompra
        {
            get { return _tiposAsignadosPorSerieCompra; }
            set
            {
                _tiposAsignadosPorSerieCompra = value;
                this.RaisePropertyChange("TiposAsignadosPorSerieCompra");
            }
        }


        public bool SolicitarDepartamentoDetalle
        {
            get { return _solicitarDepartamentoDetalle; }
            set
            {
                _solicitarDepartamentoDetalle = value;
                this.RaisePropertyChange("SolicitarDepartamentoDetalle");
            }
        }

        public c_RegimenFiscal RegimenSAT
        {
            get { return _regimenSAT; }
            set 
            {
                _regimenSAT = value;
                this.RaisePropertyChange("RegimenSAT");
            }
        }

        /// <summary>
        /// GenerarPolizaCatalogo and GenerarPolizaCatalogo2 carry [DataMember], while the other
        /// properties of this class carry none.
        /// </summary>
        [DataMember]
        public GenerarPolizaCatalogo GenerarPolizaCatalogo
        {
            get { return _generarPolizaCatalogo; }
            set { 
                _generarPolizaCatalogo = value;
                RaisePropertyChange("GenerarPolizaCatalogo");
            }
        }
        [DataMember]
        public GenerarPolizaCatalogo GenerarPolizaCatalogo2
        {
            get { return _generarPolizaCatalogo2; }
            set { 
                _generarPolizaCatalogo2 = value;
                RaisePropertyChange("GenerarPolizaCatalogo2");
            }
        }

        public bool SolicitarDatosMedicos
        {
            get { return _solicitarDatosMedicos; }
            set { _solicitarDatosMedicos = value;
                  RaisePropertyChange("SolicitarDatosMedicos");
            }
        }
        #endregion

        #endregion


        /// <summary>
        /// When TipoDoctoFiltro is non-null, returns that same instance. Otherwise it builds a new
        /// TipoComprobanteCompra and copies Id, Clave, Nombre, Efecto and Tipo from
        /// TipoComprobante. Efecto and Tipo on the result end up referring to whatever the source
        /// holds.
        /// </summary>
        public TipoComprobanteCompra ObtenerTipoComprobanteCompra()
        {
            if( _tipoDoctoFiltro != null )
            {
                   return _tipoDoctoFiltro;
            }
            else
            {
                TipoComprobanteCompra tipo = new TipoComprobanteCompra();
               
                // Reads _tipoComprobanteCompra with no null check. The constructor makes it
                // non-null, but assigning null to TipoComprobante later makes this line throw
                // NullReferenceException.
                tipo.Id = _tipoComprobanteCompra.Id;
                tipo.Clave = _tipoComprobanteCompra.Clave;
                tipo.Nombre = _tipoComprobanteCompra.Nombre;
                tipo.Efecto = new EfectoCFD();
                tipo.Efecto = _tipoComprobanteCompra.Efecto;
                tipo.Tipo = new ComprobanteTipoCompra();
                tipo.Tipo = _tipoComprobanteCompra.Tipo;

                return tipo;
            }
            
        }


        /// <summary>
        /// Every backing field is still at its default here, so each null check is true and all six
        /// members get defaults. These are assigned through the properties, so RaisePropertyChange
        /// runs for each one while the object is still being built.
        /// </summary>
        public SerieFolioComprobanteCompra()
        {
            if (this.Sucursal == null)
            {
                this.Sucursal = new SucursalDTO();
            }

            if (this.Empresa == null)
            {
                this.Empresa = new EmpresaDTO();
            }

            if (this.TipoComprobante == null)
            {
                this.TipoComprobante = new TipoComprobanteCompra();

            }

            if (this.FormatoImpresion == null)
            {
                this.FormatoImpresion = string.Empty;
            }

            if (this.InformacionGenerica == null)
            {
                this.InformacionGenerica = new InformacionGenerica();
            }

            // Esquema is the last default set here. HistFolios, Impuesto, Regimen, RegimenSAT,
            // CuentaSAInventario, TipoDoctoFiltro and both catalog choices are left null.
            if (this.Esquema == null)
            {
                this.Esquema = new Esquema();
            }
        }
    }
    public class ListaSerieFolioComprobanteCompra : ObservableCollection<SerieFolioComprobanteCompra>
    {
        public ListaSerieFolioComprobanteCompra()
        {}
    }
}
