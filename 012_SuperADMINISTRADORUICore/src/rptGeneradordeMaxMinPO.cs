/*
 * Holds the parameter set for one report run, and provides an observable list type for several
 * such sets. The parameter class mixes nullable date bounds, integer ordering and content codes,
 * boolean switches and string filters. Every setter stores the value and then calls
 * RaisePropertyChange with the property's name. No property derives from another and none is
 * validated; for example, nothing here checks that FechaInicio is not later than FechaFin.
 */
using System;
using System.Collections.ObjectModel;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Core
{
    public class rptGeneradordeMaxMinPO : PropertyChange
    {

        /// <summary>
        /// An integer code stored as given, defaulting to 0 like the other ordering fields.
        /// </summary>
        private int _ordenadoEspecial;
        public int OrdenadoEspecial
        {
            get { return _ordenadoEspecial; }
            set { _ordenadoEspecial = value; RaisePropertyChange("OrdenadoEspecial"); }
        }

        private string _nombreReporte;
        public string NombreReporte 
        {
            get { return _nombreReporte; }
            set { _nombreReporte = value; RaisePropertyChange("NombreReporte"); }
        }

        /// <summary>
        /// Nullable, so an unset bound stays null rather than DateTime.MinValue; readers must
        /// handle null for either bound.
        /// </summary>
        private DateTime? _fechaInicio;
        public DateTime? FechaInicio
        {
            get { return _fechaInicio; }
            set { _fechaInicio = value; RaisePropertyChange("FechaInicio"); }
        }

        private DateTime? _fechaFin;
        public DateTime? FechaFin
        {
            get { return _fechaFin; }
            set { _fechaFin = value; RaisePropertyChange("FechaFin"); }
        }
        

        /// <summary>
        /// Contenido, Orden, OrdenadoPor1 and OrdenadoPor2 are plain integers with no range check,
        /// and 0 is their unset value.
        /// </summary>
        private int _contenido;
        public int Contenido
        {
            get { return _contenido; }
            set { _contenido = value; RaisePropertyChange("Contenido"); }
        }

        private int _orden;
        public int Orden
        {
            get { return _orden; }
            set { _orden = value; RaisePropertyChange("Orden"); }
        }

        private int _ordenadoPor1;
        public int OrdenadoPor1
        {
            get { return _ordenadoPor1; }
            set { _ordenadoPor1 = value; RaisePropertyChange("OrdenadoPor1"); }
        }

        private int _ordenadoPor2;
        public int OrdenadoPor2
        {
            get { return _ordenadoPor2; }
            set { _ordenadoPor2 = value; RaisePropertyChange("OrdenadoPor2"); }
        }

        /// <summary>
        /// This and the boolean switches that follow default to false until set.
        /// </summary>
        private bool _saltoEmpresa;
        public bool SaltoEmpresa
        {
            get { return _saltoEmpresa; }
            set { _saltoEmpresa = value; RaisePropertyChange("SaltoEmpresa"); }
        }

        private bool _saltoSucursal;
        public bool SaltoSucursal
        {
            get { return _saltoSucursal; }
            set { _saltoSucursal = value; RaisePropertyChange("SaltoSucursal"); }
        }

        /// <summary>
        /// Independent of SaltoEmpresa and SaltoSucursal; this class allows any combination of the
        /// three.
        /// </summary>
        private bool _consolidadoSucursalColumna;
        public bool ConsolidadoSucursalColumna
        {
            get { return _consolidadoSucursalColumna; }
            set { _consolidadoSucursalColumna = value; RaisePropertyChange("ConsolidadoSucursalColumna"); }
        }

        private bool _todosLosArticulos;
        public bool TodosLosArticulos
        {
            get { return _todosLosArticulos; }
            set { _todosLosArticulos = value; RaisePropertyChange("TodosLosArticulos"); }
        }

        /// <summary>
        /// SoloNegativos, SoloConExistencia and EnCeros are separate flags; nothing here stops them
        /// from being set together.
        /// </summary>
        private bool _soloNegativos;
        public bool SoloNegativos
        {
            get { return _soloNegativos; }
            set { _soloNegativos = value; RaisePropertyChange("SoloNegativos"); }
        }

        private bool _soloConExistencia;
        public bool SoloConExistencia
        {
            get { return _soloConExistencia; }
            set { _soloConExistencia = value; RaisePropertyChange("SoloConExistencia"); }
        }

        private bool _enCeros;
        public bool EnCeros
        {
            get { return _enCeros; }
            set { _enCeros = value; RaisePropertyChange("EnCeros"); }
        }

        private bool _costoUltimaCompra;
        public bool CostoUltimaCompra
        {
            get { return _costoUltimaCompra; }
            set { _costoUltimaCompra = value; RaisePropertyChange("CostoUltimaCompra"); }
        }

        private bool _mostrarUnidadAdicional;
        public bool MostrarUnidadAdicional
        {
            get { return _mostrarUnidadAdicional; }
            set { _mostrarUnidadAdicional = value; RaisePropertyChange("MostrarUnidadAdicional"); }
        }

        /// <summary>
        /// The property is named ExistenicasResguardosDisponibles, and RaisePropertyChange receives
        /// that same string, so bindings and callers must use this exact spelling.
        /// </summary>
        private bool _existenicasResguardosDisponibles;
        public bool ExistenicasResguardosDisponibles
        {
            get { return _existenicasResguardosDisponibles; }
            set { _existenicasResguardosDisponibles = value; RaisePropertyChange("ExistenicasResguardosDisponibles"); }
        }

        /// <summary>
        /// The filter fields from here on are strings with null as their unset value, and any list
        /// format inside them is not parsed here.
        /// </summary>
        private string _empresa;
        public string Empresa
        {
            get { return _empresa; }
            set { _empresa = value; RaisePropertyChange("Empresa"); }
        }

        private string _sucursal;
        public string Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; RaisePropertyChange("Sucursal"); }
        }

        private string _cuentaInventario;
        public string CuentaInventario
        {
            get { return _cuentaInventario; }
            set { _cuentaInventario = value; RaisePropertyChange("CuentaInventario"); }
        }

        private string _linea;
        public string Linea
        {
            get { return _linea; }
            set { _linea = value; RaisePropertyChange("Linea"); }
        }

        private string _subLinea;
        public string SubLinea
        {
            get { return _subLinea; }
            set { _subLinea = value; RaisePropertyChange("SubLinea"); }
        }

        private string _articulo;
        public string Articulo
        {
            get { return _articulo; }
            set { _articulo = value; RaisePropertyChange("Articulo"); }
        }

        private string _categorias;
        public string Categorias
        {
            get { return _categorias; }
            set { _categorias = value; RaisePropertyChange("Categorias"); }
        }

        private string _proveedor;
        public string Proveedor
        {
            get { return _proveedor; }
            set { _proveedor = value; RaisePropertyChange("Proveedor"); }
        }

        /// <summary>
        /// A separate string from Articulo; setting one does not change the other.
        /// </summary>
        private string _articuloNombre;

        public string ArticuloNombre
        {
            get { return _articuloNombre; }
            set { _articuloNombre = value; RaisePropertyChange("ArticuloNombre"); }
        }

        /// <summary>
        /// Held as a string, not a number, so no numeric parsing or range check happens here.
        /// </summary>
        private string _porcentajeVenta;
        public string PorcentajeVenta
        {
            get { return _porcentajeVenta; }
            set { _porcentajeVenta = value; RaisePropertyChange("PorcentajeVenta"); }
        }

        /// <summary>
        /// Also a string, so any count or list it holds is read elsewhere.
        /// </summary>
        private string _mesesAConsiderar;
        public string MesesAConsiderar
        {
            get { return _mesesAConsiderar; }
            set { _mesesAConsiderar = value; RaisePropertyChange("MesesAConsiderar"); }
        }

        private string _conceptosES;
        public string ConceptosES
        {
            get { return _conceptosES; }
            set { _conceptosES = value; RaisePropertyChange("ConceptosES"); }
        }

        /// <summary>
        /// Declared last, but defaults to false like the other boolean switches.
        /// </summary>
        private bool _soloConCompra;
        public bool SoloConCompra
        {
            get { return _soloConCompra; }
            set { _soloConCompra = value; RaisePropertyChange("SoloConCompra"); }
        }
        
    }

    /// <summary>
    /// Observable list of complete parameter sets. Adding or removing a set raises
    /// collection-change notifications, while edits inside a set go through that item's own
    /// RaisePropertyChange.
    /// </summary>
    public class ListarptGeneradordeMaxMinPO : ObservableCollection<rptGeneradordeMaxMinPO>
    {
    }
}
