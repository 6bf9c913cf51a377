/*
 * Holds the loading and delivery settings for one IdEmpresa and IdSucursal: the unit of measure,
 * the client vehicle, four SerieFolioDocumento series, logo data, comprobante and category
 * strings, and many on/off flags. Most setters call RaisePropertyChange with the property's own
 * name, while a few only store the value. The constructor turns the two filter strings from null
 * into empty strings. ParametrosVehiculo is a separate plain pair of a vehicle-load id and one
 * flag. ListaConfiguracionCargaEntrega collects settings records in an ObservableCollection.
 */
using System;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core {
    public class ConfiguracionCargaEntrega : PropertyChange {
        #region Propiedades
        private int _id;
        public int Id {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }
        /// <summary>
        /// IdEmpresa and IdSucursal are plain integer ids, not EmpresaDTO or SucursalDTO objects as
        /// in other records of this namespace, so this record holds no company or branch object of
        /// its own.
        /// </summary>
        private int _idEmpresa;
        public int IdEmpresa {
            get { return _idEmpresa; }
            set { _idEmpresa = value; RaisePropertyChange("IdEmpresa"); }
        }
        private int _idSucursal;
        public int IdSucursal {
            get { return _idSucursal; }
            set { _idSucursal = value; RaisePropertyChange("IdSucursal"); }
        }
        private UnidadMedida _unidadMedida;
        public UnidadMedida UnidadMedida {
            get { return _unidadMedida; }
            set { _unidadMedida = value; RaisePropertyChange("UnidadMedida"); }
        }
        private Vehiculo _vehiculoCliente;
        public Vehiculo VehiculoCliente {
            get { return _vehiculoCliente; }
            set { _vehiculoCliente = value; RaisePropertyChange("VehiculoCliente"); }
        }
        /// <summary>
        /// There are four separate SerieFolioDocumento slots. Each starts null and is set on its
        /// own, so code reading any one of them must allow for null.
        /// </summary>
        private SerieFolioDocumento _serie;
        public SerieFolioDocumento Serie {
            get { return _serie; }
            set { _serie = value; RaisePropertyChange("Serie"); }
        }
        private SerieFolioDocumento _serieRegresaMaterial;
        public SerieFolioDocumento SerieRegresaMaterial {
            get { return _serieRegresaMaterial; }
            set { _serieRegresaMaterial = value; RaisePropertyChange("SerieRegresaMaterial"); }
        }
        private SerieFolioDocumento _serieSurteMaterial;
        public SerieFolioDocumento SerieSurteMaterial {
            get { return _serieSurteMaterial; }
            set { _serieSurteMaterial = value; RaisePropertyChange("SerieSurteMaterial"); }
        }
        private SerieFolioDocumento _serieRegresa;
        public SerieFolioDocumento SerieRegresa {
            get { return _serieRegresa; }
            set { _serieRegresa = value; RaisePropertyChange("SerieRegresa"); }
        }
        private string _logotipo;
        public string Logotipo {
            get { return _logotipo; }
            set { _logotipo = value; RaisePropertyChange("Logotipo"); }
        }
        /// <summary>
        /// Logotipo and LogotipoRuta are two independent strings; setting one leaves the other
        /// unchanged.
        /// </summary>
        private string _logotipoRuta;
        public string LogotipoRuta {
            get { return _logotipoRuta; }
            set { _logotipoRuta = value; RaisePropertyChange("LogotipoRuta"); }
        }
        /// <summary>
        /// Tipo is a bare int with no checks; its values aren't defined in this record.
        /// </summary>
        private int _tipo;
        public int Tipo {
            get { return _tipo; }
            set { _tipo = value; RaisePropertyChange("Tipo"); }
        }
        /// <summary>
        /// Stored as one string without parsing here; the constructor makes it empty rather than
        /// null.
        /// </summary>
        private string _tiposComprobantes;
        public string TiposComprobantes {
            get { return _tiposComprobantes; }
            set { _tiposComprobantes = value; RaisePropertyChange("TiposComprobantes"); }
        }
        private string _categoriasExcluir;
        public string CategoriasExcluir {
            get { return _categoriasExcluir; }
            set { _categoriasExcluir = value; RaisePropertyChange("CategoriasExcluir"); }
        }

        private bool _noRecargarAutomatico;
        public bool NoRecargarAutomatico {
            get { return _noRecargarAutomatico; }
            set { _noRecargarAutomatico = value; RaisePropertyChange("NoRecargarAutomatico"); }
        }

        /// <summary>
        /// There is no range check, so zero or negative minutes are stored as given. The value is
        /// kept even when NoRecargarAutomatico is true.
        /// </summary>
        private int _minutosParaRecargar;
        public int MinutosParaRecargar {
            get { return _minutosParaRecargar; }
            set { _minutosParaRecargar = value; RaisePropertyChange("MinutosParaRecargar"); }
        }

        private bool _noGenerarOrdenDeCarga;
        public bool NoGenerarOrdenDeCarga {
            get { return _noGenerarOrdenDeCarga; }
            set { _noGenerarOrdenDeCarga = value; RaisePropertyChange("NoGenerarOrdenDeCarga"); }
        }

        private bool _imprimirEnPdf;
        public bool ImprimirEnPdf {
            get { return _imprimirEnPdf; }
            set { _imprimirEnPdf = value; RaisePropertyChange("ImprimirEnPdf"); }
        }
        /// <summary>
        /// This setter only stores the flag and calls no RaisePropertyChange, so a change made here
        /// is not announced through the base class. ParametrosVehiculo carries a flag of the same
        /// name separately.
        /// </summary>
        private bool _noGenerarSalidasPorVenta;
        public bool NoGenerarSalidasPorVenta {
            get { return _noGenerarSalidasPorVenta; }
            set { _noGenerarSalidasPorVenta = value; }
        }
        private bool _manejaSalidaEntradaVehiculos;
        public bool ManejaSalidaEntradaVehiculos {
            get { return _manejaSalidaEntradaVehiculos; }
            set { _manejaSalidaEntradaVehiculos = value; RaisePropertyChange("ManejaSalidaEntradaVehiculos"); }
        }
        private bool _vehiculoConEntradaPendiente;
        public bool VehiculoConEntradaPendiente {
            get { return _vehiculoConEntradaPendiente; }
            set { _vehiculoConEntradaPendiente = value; RaisePropertyChange("VehiculoConEntradaPendiente"); }
        }
        private bool _noAfectaNCSaldoFactura;
        public bool NoAfectaNCSaldoFactura {
            get { return _noAfectaNCSaldoFactura; }
            set { _noAfectaNCSaldoFactura = value; RaisePropertyChange("NoAfectaNCSaldoFactura"); }
        }
        /// <summary>
        /// Like NoGenerarSalidasPorVenta, this setter stores the value without RaisePropertyChange;
        /// the same holds for MostrarChoferAyudanteOdometro and
        /// NoMostrarPantallaComprobantesImprimir below.
        /// </summary>
        private bool _recalcularAlCargar;
        public bool RecalcularAlCargar {
            get { return _recalcularAlCargar; }
            set { _recalcularAlCargar = value; }
        }
        private bool _motivoObligatorio;

        public bool MotivoObligatorio {
            get { return _motivoObligatorio; }
            set { _motivoObligatorio = value; RaisePropertyChange("MotivoObligatorio"); }
        }
        private bool _mostrarChoferAyudanteOdometro;
        public bool MostrarChoferAyudanteOdometro {
            get { return _mostrarChoferAyudanteOdometro; }
            set { _mostrarChoferAyudanteOdometro = value; }
        }
        private bool _noMostrarPantallaComprobantesImprimir;
        public bool NoMostrarPantallaComprobantesImprimir {
            get { return _noMostrarPantallaComprobantesImprimir; }
            set { _noMostrarPantallaComprobantesImprimir = value; }
        }
        private bool _marcarImpresa;
        public bool MarcarImpresa {
            get { return _marcarImpresa; }
            set { _marcarImpresa = value; RaisePropertyChange("MarcarImpresa"); }
        }
        private bool _mandarCorreoCliente;

        public bool MandarCorreoCliente {
            get { return _mandarCorreoCliente; }
            set { _mandarCorreoCliente = value; RaisePropertyChange("MandarCorreoCliente"); }
        }
        /// <summary>
        /// Kept apart from MandarCorreoCliente: nothing here requires a body when the flag is set,
        /// or clears it when the flag is cleared.
        /// </summary>
        private string _cuerpoCorreoCliente;

        public string CuerpoCorreoCliente {
            get { return _cuerpoCorreoCliente; }
            set { _cuerpoCorreoCliente = value; RaisePropertyChange("CuerpoCorreoCliente"); }
        }
        #endregion

        #region Contructor
        /// <summary>
        /// Fields are still null when this runs, so both checks pass on every new instance and
        /// leave TiposComprobantes and CategoriasExcluir as empty strings. Because the assignments
        /// go through the setters, RaisePropertyChange is called twice during construction. The
        /// other strings, such as Logotipo, stay null.
        /// </summary>
        public ConfiguracionCargaEntrega() {
            if (TiposComprobantes == null)
                TiposComprobantes = "";
            if (CategoriasExcluir == null)
                CategoriasExcluir = "";
        }
        #endregion
    }
    /// <summary>
    /// A plain pair of auto-properties with no change notification: a 64-bit IdCargaVehiculo plus
    /// its own NoGenerarSalidasPorVenta flag, which is not linked to the flag on
    /// ConfiguracionCargaEntrega.
    /// </summary>
    public class ParametrosVehiculo {
        public Int64 IdCargaVehiculo { get; set; }
        public bool NoGenerarSalidasPorVenta { get; set; }
    }
    public class ListaConfiguracionCargaEntrega : ObservableCollection<ConfiguracionCargaEntrega> { }
}
