/*
 * Holds the filter and layout choices for the global inventory control report as bindable
 * properties, and declares an observable collection type for sets of them. Each setter stores the
 * value and then calls RaisePropertyChange from the PropertyChange base, passing the property's
 * name as a literal string. Renaming a property without also editing its literal leaves the passed
 * name out of step with the property. Setters never compare against the old value, so assigning
 * the same value still makes the call. No property validates or adjusts another, and the class
 * does no filtering itself.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
    /// Clase contenedora de propiedades para el filtrado de los reportes
    /// </summary>
    public class rptControlGlobaldeInventarios : PropertyChange
    {
        public rptControlGlobaldeInventarios() { }

        #region Reportes Kardex General

        /// <summary>
        /// Null until assigned; the setter accepts any string, empty included, without checks.
        /// </summary>
        private string _nombreReporte;
        /// <summary>
        /// Obtiene o establece nombre del filtrado de reporte.
        /// </summary>
        public string NombreReporte
        {
            get { return _nombreReporte; }
            set { _nombreReporte = value; RaisePropertyChange("NombreReporte"); }
        }

        /// <summary>
        /// Fecha inicio
        /// </summary>
        private System.DateTime _fechaInicio;
        /// <summary>
        /// Both dates start at DateTime.MinValue until set. Neither setter looks at the other, so a
        /// range with FechaFin before FechaInicio is stored as given.
        /// </summary>
        public System.DateTime FechaInicio
        {
            get { return _fechaInicio; }
            set { _fechaInicio = value; RaisePropertyChange("FechaInicio"); }
        }


        /// <summary>
        /// Fecha fin
        /// </summary>
        private System.DateTime _fechaFin;
        public System.DateTime FechaFin
        {
            get { return _fechaFin; }
            set { _fechaFin = value; RaisePropertyChange("FechaFin"); }
        }

        /// <summary>
        /// The three Ordenado values start at 0 and accept any int, negatives included; this class
        /// gives the numbers no meaning of its own.
        /// </summary>
        private int _ordenado1;

        public int Ordenado1
        {
            get { return _ordenado1; }
            set { _ordenado1 = value; RaisePropertyChange("Ordenado1"); }
        }

        private int _ordenado2;

        public int Ordenado2
        {
            get { return _ordenado2; }
            set { _ordenado2 = value; RaisePropertyChange("Ordenado2"); }
        }


        private int _ordenado3;

        public int Ordenado3
        {
            get { return _ordenado3; }
            set { _ordenado3 = value; RaisePropertyChange("Ordenado3"); }
        }


        /// <summary>
        /// All four flags start false and are independent, so setting SaltoCategoria leaves
        /// SaltoCuenta, TotalizadoEntradaSalida and SaltoEmpresaSucursal unchanged.
        /// </summary>
        private bool _saltoCategoria;

        public bool SaltoCategoria
        {
            get { return _saltoCategoria; }
            set { _saltoCategoria = value; RaisePropertyChange("SaltoCategoria"); }
        }

        private bool _saltoCuenta;

        public bool SaltoCuenta
        {
            get { return _saltoCuenta; }
            set { _saltoCuenta = value; RaisePropertyChange("SaltoCuenta"); }
        }

        private bool _totalizadoEntradaSalida;

        public bool TotalizadoEntradaSalida
        {
            get { return _totalizadoEntradaSalida; }
            set { _totalizadoEntradaSalida = value; RaisePropertyChange("TotalizadoEntradaSalida"); }
        }

        private bool _saltoEmpresaSucursal;

        public bool SaltoEmpresaSucursal
        {
            get { return _saltoEmpresaSucursal; }
            set { _saltoEmpresaSucursal = value; RaisePropertyChange("SaltoEmpresaSucursal"); }
        }

        /// <summary>
        /// Empresa, Sucursal, Cuenta, Linea, Sublinea, Articulo, Concepto and Categoria are plain
        /// strings, null until assigned, with no trimming or format checks.
        /// </summary>
        private string _empresa;
        /// <summary>
        /// Obtiene o establece la Empresa para filtrado.
        /// </summary>
        public string Empresa
        {
            get { return _empresa; }
            set { _empresa = value; RaisePropertyChange("Empresa"); }
        }

        #region Sucursal

        private string _sucursal;
        public string Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; RaisePropertyChange("Sucursal"); }
        }

        #endregion

        #region Cuenta

        private string _cuenta;
        public string Cuenta
        {
            get { return _cuenta; }
            set { _cuenta = value; RaisePropertyChange("Cuenta"); }
        }

        #endregion

        #region Linea

        private string _linea;
        public string Linea
        {
            get { return _linea; }
            set { _linea = value; RaisePropertyChange("Linea"); }
        }

        #endregion

        #region Sublinea

        private string _sublinea;
        /// <summary>
        /// Obtiene o establece la Sublinea para filtrado.
        /// </summary>
        public string Sublinea
        {
            get { return _sublinea; }
            set { _sublinea = value; RaisePropertyChange("Sublinea"); }
        }

        #endregion

        #region Articulo

        private string _articulo;
        public string Articulo
        {
            get { return _articulo; }
            set { _articulo = value; RaisePropertyChange("Articulo"); }
        }

        #endregion

        #region Concepto

        private string _concepto;
        /// <summary>
        /// Obtiene o establece el Concepto para filtrado.
        /// </summary>
        public string Concepto
        {
            get { return _concepto; }
            set { _concepto = value; RaisePropertyChange("Concepto"); }
        }

        #endregion

        #region Categoria

        private string _categoria;
        /// <summary>
        /// Obtiene ó establece la Categoía para filtrado
        /// </summary>
        public string Categoria
        {
            get { return _categoria; }
            set { _categoria = value; RaisePropertyChange("Categoria"); }
        }

        #endregion

        /// <summary>
        /// Only replacing the whole list calls RaisePropertyChange. Adding to or removing from the
        /// same List&lt;string&gt; raises nothing, because List&lt;T&gt; has no change
        /// notification, so assign a new list to have the change reported. Null until assigned.
        /// </summary>
        private List<string> _lineasFiltro;
        public List<string> LineasFiltro
        {
            get { return _lineasFiltro; }
            set { _lineasFiltro = value; RaisePropertyChange("LineasFiltro"); }
        }

        #endregion
    }

    /// <summary>
    /// ObservableCollection raises CollectionChanged when filter sets are added, removed or
    /// replaced, but not when a property of an item already in it changes.
    /// </summary>
    public class ListarptControlGlobaldeInventarios : ObservableCollection<rptControlGlobaldeInventarios>
    {
    }
}
