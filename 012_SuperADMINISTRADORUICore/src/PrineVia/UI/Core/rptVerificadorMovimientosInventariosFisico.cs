/*
 * Holds the options chosen for a physical-inventory movement verification report. These cover a
 * name, a date range, a content choice, three sort keys and page-break flags. They also include
 * text filters for company, branch, account, folio, line, subline, article and category, plus
 * display switches. Every property is a plain stored value with a change notification. Nothing in
 * the class validates the values or relates them to each other.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;

namespace PrineVia.UI.Core
{
    public class rptVerificadorMovimientosInventariosFisico : PropertyChange
    {
        private string _nombreReporte;
        /// <summary>
        /// Both dates are nullable and independent: FechaFin may be earlier than FechaInicio, and
        /// either may be left null.
        /// </summary>
        private DateTime? _fechaInicio;
        private DateTime? _fechaFin;
        /// <summary>
        /// The content choice and the three sort keys are plain integers with no range check. They
        /// start at 0.
        /// </summary>
        private Int32 _contenido;
        private Int32 _ordenado1;
        private Int32 _ordenado2;
        private Int32 _ordenado3;
        /// <summary>
        /// The three page-break flags start false.
        /// </summary>
        private bool _saltoFolio;
        private bool _saltoCuenta;
        private bool _saltoEmpresaSucursal;
        private string _empresa;
        private string _sucursal;
        private string _cuenta;
        private string _folio;
        /// <summary>
        /// The list starts null and the constructor does not create it. Assigning a new list raises
        /// "LineasFiltro", but adding to or removing from the current List&lt;String&gt; raises
        /// nothing.
        /// </summary>
        private List<String> _lineaFiltro;
        private string _linea;
        private string _sublinea;
        private string _articulo;
        /// <summary>
        /// The count and the unit cost are kept as text, not numbers, and are stored exactly as
        /// given with no parsing.
        /// </summary>
        private string _conteoFisico;
        private string _costoUnitario;
        private string _categoriaArticulo;
        private bool _noGlobal;
        private bool _mostarCapturadosConExistencia;
        private bool _mostarHistoricodeAjustes;

        /// <summary>
        /// Does nothing, so strings, dates and the list stay null, integers 0 and flags false until
        /// set.
        /// </summary>
        public rptVerificadorMovimientosInventariosFisico()
        {
        }
        public string NombreReporte
        {
            get { return _nombreReporte; }
            set { _nombreReporte = value; RaisePropertyChange("NombreReporte"); }
        }
        public DateTime? FechaInicio
        {
            get { return _fechaInicio; }
            set { _fechaInicio = value; RaisePropertyChange("FechaInicio"); }
        }
        public DateTime? FechaFin
        {
            get { return _fechaFin; }
            set { _fechaFin = value; RaisePropertyChange("FechaFin"); }
        }
        public Int32 Contenido { get { return _contenido; } set { _contenido = value; RaisePropertyChange("Contenido"); } }
        public Int32 Ordenado1 { get { return _ordenado1; } set { _ordenado1 = value; RaisePropertyChange("Ordenado1"); } }
        public Int32 Ordenado2 { get { return _ordenado2; } set { _ordenado2 = value; RaisePropertyChange("Ordenado2"); } }
        public Int32 Ordenado3 { get { return _ordenado3; } set { _ordenado3 = value; RaisePropertyChange("Ordenado3"); } }
        public bool SaltoFolio { get { return _saltoFolio; } set { _saltoFolio = value; RaisePropertyChange("SaltoFolio"); } }
        public bool SaltoCuenta { get { return _saltoCuenta; } set { _saltoCuenta = value; RaisePropertyChange("SaltoCuenta"); } }
        public bool SaltoEmpresaSucursal { get { return _saltoEmpresaSucursal; } set { _saltoEmpresaSucursal = value; RaisePropertyChange("SaltoEmpresaSucursal"); } }
        public string Empresa { get { return _empresa; } set { _empresa = value; RaisePropertyChange("Empresa"); } }
        public string Sucursal { get { return _sucursal; } set { _sucursal = value; RaisePropertyChange("Sucursal"); } }
        public string Cuenta { get { return _cuenta; } set { _cuenta = value; RaisePropertyChange("Cuenta"); } }
        public string Folio { get { return _folio; } set { _folio = value; RaisePropertyChange("Folio"); } }
        public List<String> LineasFiltro { get { return _lineaFiltro; } set { _lineaFiltro = value; RaisePropertyChange("LineasFiltro"); } }
        public string Linea { get { return _linea; } set { _linea = value; RaisePropertyChange("Linea"); } }
        public string Sublinea { get { return _sublinea; } set { _sublinea = value; RaisePropertyChange("Sublinea"); } }
        public string Articulo { get { return _articulo; } set { _articulo = value; RaisePropertyChange("Articulo"); } }
        public string ConteoFisico { get { return _conteoFisico; } set { _conteoFisico = value; RaisePropertyChange("ConteoFisico"); } }
        public string CostoUnitario { get { return _costoUnitario; } set { _costoUnitario = value; RaisePropertyChange("CostoUnitario"); } }
        public string CategoriaArticulo { get { return _categoriaArticulo; } set { _categoriaArticulo = value; RaisePropertyChange("CategoriaArticulo"); } }
        public bool NoGlobal { get { return _noGlobal; } set { _noGlobal = value; RaisePropertyChange("NoGlobal"); } }
        /// <summary>
        /// The notification names repeat the property spelling "Mostar", so bindings by name must
        /// use that exact spelling.
        /// </summary>
        public bool MostarCapturadosConExistencia { get { return _mostarCapturadosConExistencia; } set { _mostarCapturadosConExistencia = value; RaisePropertyChange("MostarCapturadosConExistencia"); } }
        public bool MostarHistoricodeAjustes { get { return _mostarHistoricodeAjustes; } set { _mostarHistoricodeAjustes = value; RaisePropertyChange("MostarHistoricodeAjustes"); } }
    }

    /// <summary>
    /// Adds no members to ObservableCollection of rptVerificadorMovimientosInventariosFisico.
    /// </summary>
    public class ListarptVerificadorMovimientosInventariosFisico : ObservableCollection<rptVerificadorMovimientosInventariosFisico>
    {
    }
}
