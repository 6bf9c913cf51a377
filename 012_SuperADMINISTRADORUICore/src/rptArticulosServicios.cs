/*
 * Carries the parameters for an articles-and-services report. These include the report name, a
 * date range, sort and content options, and text filters such as company, branch, line, client,
 * currency and SAT fields. Every setter stores its value and calls RaisePropertyChange with the
 * property's name. Nothing here validates the values or checks how they relate to each other.
 * ListarptArticulosServicios holds several such parameter sets.
 */
using System;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.UI.Core
{
    public class rptArticulosServicios : PropertyChange
    {
        #region Atributos
        private string _nombreReporte;
        /// <summary>
        /// Both range dates are nullable, so either end of the range can be left unset. Nothing
        /// here checks that FechaInicio is not later than FechaFin.
        /// </summary>
        private DateTime? _fechaInicio;
        private DateTime? _fechaFin;
        /// <summary>
        /// Nullable like the range dates, so a missing value stays null rather than becoming
        /// DateTime.MinValue.
        /// </summary>
        private DateTime? _fechaBaja;
        /// <summary>
        /// Contenido, Orden and both OrdenadoPor fields are plain integers that start at 0; no
        /// range is checked here.
        /// </summary>
        private int _contenido;
        private int _orden;
        private int _ordenadoPor1;
        private int _ordenadoPor2;
        /// <summary>
        /// The filters from here on are strings, even folio and subtotal, so numeric values arrive
        /// as raw text and are not parsed.
        /// </summary>
        private string _empresa;
        private string _sucursal;
        private string _linea;
        private string _subLinea;
        private string _folio;
        private string _estadoSAT;
        private string _cliente;
        private string _moneda;
        private string _vendedor;
        private string _trabajador;
        private string _articulo;
        private string _nombreArticulo;
        private string _subtotal;
        private string _usuario;
        private string _proveedor;
        private string _categoria;
        private List<String> _lineasFiltro;
        private string _claveSAT;
        #endregion
        /// <summary>
        /// Leaves every member at its default: strings, dates and LineasFiltro are null, and the
        /// integers are 0.
        /// </summary>
        public rptArticulosServicios() { }
        #region Propiedades
        public string NombreReporte
        {
            get { return _nombreReporte; }
            set 
            { 
                _nombreReporte = value;
                RaisePropertyChange("NombreReporte");
            }
        }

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

        public DateTime? FechaBaja
        {
            get { return _fechaBaja; }
            set 
            { 
                _fechaBaja = value;
                RaisePropertyChange("FechaBaja");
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

        public string Folio
        {
            get { return _folio; }
            set 
            { 
                _folio = value;
                RaisePropertyChange("Folio");
            }
        }

        public string EstadoSAT
        {
            get { return _estadoSAT; }
            set 
            { 
                _estadoSAT = value;
                RaisePropertyChange("EstadoSAT");
            }
        }

        public string Cliente
        {
            get { return _cliente; }
            set 
            { 
                _cliente = value;
                RaisePropertyChange("Cliente");
            }
        }

        public string Moneda
        {
            get { return _moneda; }
            set 
            { 
                _moneda = value;
                RaisePropertyChange("Moneda");
            }
        }

        public string Vendedor
        {
            get { return _vendedor; }
            set 
            { 
                _vendedor = value;
                RaisePropertyChange("Vendedor");
            }
        }

        public string Trabajador
        {
            get { return _trabajador; }
            set 
            { 
                _trabajador = value;
                RaisePropertyChange("Trabajador");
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

        public string NombreArticulo
        {
            get { return _nombreArticulo; }
            set 
            { 
                _nombreArticulo = value;
                RaisePropertyChange("NombreArticulo");
            }
        }

        /// <summary>
        /// Subtotal is also text, so it is passed along as typed and is not converted to a decimal
        /// here.
        /// </summary>
        public string Subtotal
        {
            get { return _subtotal; }
            set 
            { 
                _subtotal = value;
                RaisePropertyChange("Subtotal");
            }
        }

        public string Usuario
        {
            get { return _usuario; }
            set 
            { 
                _usuario = value;
                RaisePropertyChange("Usuario");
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

        public string Categoria
        {
            get { return _categoria; }
            set 
            { 
                _categoria = value;
                RaisePropertyChange("Categoria");
            }
        }

        /// <summary>
        /// Assigning a new list calls RaisePropertyChange. Adding to or removing from the existing
        /// List&lt;String&gt; does not, because List&lt;T&gt; raises no change events, so replace
        /// the list whenever a notification is needed.
        /// </summary>
        public List<String> LineasFiltro
        {
            get { return _lineasFiltro; }
            set 
            { 
                _lineasFiltro = value;
                RaisePropertyChange("LineasFiltro");
            }
        }

        public string ClaveSAT
        {
            get { return _claveSAT; }
            set 
            { 
                _claveSAT = value;
                RaisePropertyChange("ClaveSAT");
            }
        }
        #endregion
    }

    /// <summary>
    /// A bindable collection of report parameter sets with only an empty constructor.
    /// </summary>
    public class ListarptArticulosServicios : System.Collections.ObjectModel.ObservableCollection<rptArticulosServicios>
    {
        public ListarptArticulosServicios()
        {

        }
    }
}
