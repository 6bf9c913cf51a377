/*
 * Holds the options for the rptVerificadordeProducciones report as bindable properties: an
 * optional date range, integer sort and content choices, yes/no switches, and text filters such as
 * Empresa, Sucursal, Linea, Articulo and Proveedor. Every setter stores the value and then calls
 * RaisePropertyChange with the property name, on every set even when the value is unchanged.
 * Nothing here validates or combines the values; the class only carries them.
 * ListarptVerificadordeProducciones collects instances in an ObservableCollection.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class rptVerificadordeProducciones : PropertyChange
    {
        #region Propiedades privados
        /// <summary>
        /// Integer selectors like this one, _contenido, _orden and the two _ordenadoPor fields
        /// start at 0 and are not range-checked, so any int a caller sets is kept.
        /// </summary>
        private int _ordenadoEspecial;
        private string _nombreReporte;
        /// <summary>
        /// Nullable, so an unset start or end date is null instead of DateTime.MinValue; the class
        /// does not check that FechaInicio comes before FechaFin.
        /// </summary>
        private DateTime? _fechaInicio;
        private DateTime? _fechaFin;
        private int _contenido;
        private int _orden;
        /// <summary>
        /// Two sort keys held separately; nothing stops both from holding the same value.
        /// </summary>
        private int _ordenadoPor1;
        private int _ordenadoPor2;
        /// <summary>
        /// All boolean switches start false, so a new instance has every option off until one is
        /// set.
        /// </summary>
        private bool _soloConExistencia;
        private bool _soloAplicadas;
        private bool _saltoEmpresa;
        private bool _saltoSucursal;
        private bool _consolidadoSucursalColumna;
        private bool _todosLosArticulos;
        private bool _soloNegativos;
        private bool _enCeros;
        private bool _costoUltimaCompra;
        private bool _mostrarUnidadAdicional;
        /// <summary>
        /// The spelling is used the same way in the field, the property and the RaisePropertyChange
        /// string, so any rename must change all three.
        /// </summary>
        private bool _existenicasResguardosDisponibles;
        /// <summary>
        /// String filters start null; null and empty strings are both kept as given, with no
        /// trimming or normalisation.
        /// </summary>
        private string _empresa;
        private string _sucursal;
        private string _cuentaInventario;
        private string _linea;
        private string _subLinea;
        private string _articulo;
        private string _categorias;
        private string _proveedor;
        private string _articuloNombre;
        /// <summary>
        /// Starts null; no list is created here.
        /// </summary>
        private List<string> _lineasFiltro;
        #endregion

        #region Propiedades publicas

        /// <summary>
        /// Every setter follows the same pattern: assign the field, then pass the property name as
        /// a string literal to RaisePropertyChange, which the compiler does not check against the
        /// property.
        /// </summary>
        public int OrdenadoEspecial
        {
            get { return _ordenadoEspecial; }
            set
            {
                _ordenadoEspecial = value;
                RaisePropertyChange("OrdenadoEspecial");
            }
        }

        /// <summary>
        /// NombreReporte is only stored and notified; nothing here derives it from the other
        /// options.
        /// </summary>
        public string NombreReporte
        {
            get { return _nombreReporte; }
            set
            {
                _nombreReporte = value;
                RaisePropertyChange("NombreReporte");
            }
        }

        /// <summary>
        /// Setting null clears the date and still raises a notification.
        /// </summary>
        public DateTime? FechaInicio
        {
            get { return _fechaInicio; }
            set
            {
                _fechaInicio = value;
                RaisePropertyChange("FechaInicio");
            }
        }

        public DateTime? FechaFin
        {
            get { return _fechaFin; }
            set
            {
                _fechaFin = value;
                RaisePropertyChange("FechaFin");
            }
        }

        public int Contenido
        {
            get { return _contenido; }
            set
            {
                _contenido = value;
                RaisePropertyChange("Contenido");
            }
        }

        public int Orden
        {
            get { return _orden; }
            set
            {
                _orden = value;
                RaisePropertyChange("Orden");
            }
        }

        public int OrdenadoPor1
        {
            get { return _ordenadoPor1; }
            set
            {
                _ordenadoPor1 = value;
                RaisePropertyChange("OrdenadoPor1");
            }
        }

        public int OrdenadoPor2
        {
            get { return _ordenadoPor2; }
            set
            {
                _ordenadoPor2 = value;
                RaisePropertyChange("OrdenadoPor2");
            }
        }

        public bool SoloConExistencia
        {
            get { return _soloConExistencia; }
            set
            {
                _soloConExistencia = value;
                RaisePropertyChange("SoloConExistencia");
            }
        }

        public bool SoloAplicadas
        {
            get { return _soloAplicadas; }
            set
            {
                _soloAplicadas = value;
                RaisePropertyChange("SoloAplicadas");
            }
        }

        public bool SaltoEmpresa
        {
            get { return _saltoEmpresa; }
            set
            {
                _saltoEmpresa = value;
                RaisePropertyChange("SaltoEmpresa");
            }
        }

        public bool SaltoSucursal
        {
            get { return _saltoSucursal; }
            set
            {
                _saltoSucursal = value;
                RaisePropertyChange("SaltoSucursal");
            }
        }

        public bool ConsolidadoSucursalColumna
        {
            get { return _consolidadoSucursalColumna; }
            set
            {
                _consolidadoSucursalColumna = value;
                RaisePropertyChange("ConsolidadoSucursalColumna");
            }
        }

        public bool TodosLosArticulos
        {
            get { return _todosLosArticulos; }
            set
            {
                _todosLosArticulos = value;
                RaisePropertyChange("TodosLosArticulos");
            }
        }

        public bool SoloNegativos
        {
            get { return _soloNegativos; }
            set
            {
                _soloNegativos = value;
                RaisePropertyChange("SoloNegativos");
            }
        }

        public bool EnCeros
        {
            get { return _enCeros; }
            set
            {
                _enCeros = value;
                RaisePropertyChange("EnCeros");
            }
        }

        public bool CostoUltimaCompra
        {
            get { return _costoUltimaCompra; }
            set
            {
                _costoUltimaCompra = value;
                RaisePropertyChange("CostoUltimaCompra");
            }
        }

        public bool MostrarUnidadAdicional
        {
            get { return _mostrarUnidadAdicional; }
            set
            {
                _mostrarUnidadAdicional = value;
                RaisePropertyChange("MostrarUnidadAdicional");
            }
        }

        public bool ExistenicasResguardosDisponibles
        {
            get { return _existenicasResguardosDisponibles; }
            set
            {
                _existenicasResguardosDisponibles = value;
                RaisePropertyChange("ExistenicasResguardosDisponibles");
            }
        }

        /// <summary>
        /// Filters such as Empresa are single strings, while LineasFiltro holds many strings as a
        /// list; Linea and LineasFiltro can both be set at once and nothing here reconciles them.
        /// </summary>
        public string Empresa
        {
            get { return _empresa; }
            set
            {
                _empresa = value;
                RaisePropertyChange("Empresa");
            }
        }

        public string Sucursal
        {
            get { return _sucursal; }
            set
            {
                _sucursal = value;
                RaisePropertyChange("Sucursal");
            }
        }

        public string CuentaInventario
        {
            get { return _cuentaInventario; }
            set
            {
                _cuentaInventario = value;
                RaisePropertyChange("CuentaInventario");
            }
        }

        public string Linea
        {
            get { return _linea; }
            set
            {
                _linea = value;
                RaisePropertyChange("Linea");
            }
        }

        public string SubLinea
        {
            get { return _subLinea; }
            set
            {
                _subLinea = value;
                RaisePropertyChange("SubLinea");
            }
        }

        public string Articulo
        {
            get { return _articulo; }
            set
            {
                _articulo = value;
                RaisePropertyChange("Articulo");
            }
        }

        public string Categorias
        {
            get { return _categorias; }
            set
            {
                _categorias = value;
                RaisePropertyChange("Categorias");
            }
        }

        public string Proveedor
        {
            get { return _proveedor; }
            set
            {
                _proveedor = value;
                RaisePropertyChange("Proveedor");
            }
        }

        public string ArticuloNombre
        {
            get { return _articuloNombre; }
            set
            {
                _articuloNombre = value;
                RaisePropertyChange("ArticuloNombre");
            }
        }

        /// <summary>
        /// Only replacing the whole list raises a notification; adding or removing strings in the
        /// existing List&lt;string&gt; does not, because List&lt;string&gt; has no change events.
        /// </summary>
        public List<string> LineasFiltro
        {
            get { return _lineasFiltro; }
            set
            {
                _lineasFiltro = value;
                RaisePropertyChange("LineasFiltro");
            }
        }
        #endregion
    }

    /// <summary>
    /// Observable collection of these option sets with only a parameterless constructor.
    /// </summary>
    public class ListarptVerificadordeProducciones : ObservableCollection<rptVerificadordeProducciones>
    {
        public ListarptVerificadordeProducciones()
        { }
    }
}
