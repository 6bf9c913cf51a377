/*
 * Holds bindable options for a pending purchase-order report. These are a name, an optional date
 * range, a content code and two ordering codes, page-break flags for company and branch, string
 * filters for company, branch, voucher type, series, folio and supplier, and an integer state.
 * Each setter stores its value and calls RaisePropertyChange with its property name, and none
 * validates. An observable list of these objects is declared after the class.
 */
using System;
using System.Windows;

namespace SuperADMINISTRADOR.UI.Core
{
    public class rptOrdenCompraPendienteDeSurtirUI : PropertyChange
    {
        public rptOrdenCompraPendienteDeSurtirUI()
        {}

        #region Variables

        private string _nombreReporte;
        /// <summary>
        /// Nullable dates; null means that end of the range was not given, and nothing checks that
        /// the start comes before the end.
        /// </summary>
        private DateTime? _fechaInicio;
        private DateTime? _fechaFin;
        /// <summary>
        /// _ordenado1 and _ordenado2 are independent integer codes, 0 by default; the class does
        /// not prevent both from holding the same value.
        /// </summary>
        private int _contenido, _ordenado1, _ordenado2;
        private bool _saltoEmpresa, _saltoSucursal;
        /// <summary>
        /// _tipoComprobante is a string here, while rptDiarioCFUI keeps TipoComprobante as an int,
        /// so values cannot be copied between the two without conversion.
        /// </summary>
        private string _empresa, _sucursal, _tipoComprobante, _serie, _folio;
        /// <summary>
        /// Integer state code with no range check, 0 until set.
        /// </summary>
        private int _estado;
        private string _proveedor;

        #endregion

        #region Propredades        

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
        public int Contenido
        {
            get { return _contenido; }
            set { _contenido = value; RaisePropertyChange("Contenido"); }
        }
        public int Ordenado1
        {
            get { return _ordenado1; }
            set { _ordenado1 = value; RaisePropertyChange("Ordenado1"); }
        }
        public int Ordenado2
        {
            get { return _ordenado2; }
            set { _ordenado2 = value; RaisePropertyChange("Ordenado2"); }
        }
        public bool SaltoEmpresa
        {
            get { return _saltoEmpresa; }
            set { _saltoEmpresa = value; RaisePropertyChange("SaltoEmpresa"); }
        }
        public bool SaltoSucursal
        {
            get { return _saltoSucursal; }
            set { _saltoSucursal = value; RaisePropertyChange("SaltoSucursal"); }
        }
        public string Empresa
        {
            get { return _empresa; }
            set { _empresa = value; RaisePropertyChange("Empresa"); }
        }
        public string Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; RaisePropertyChange("Sucursal"); }
        }
        public string TipoComprobante
        {
            get { return _tipoComprobante; }
            set { _tipoComprobante = value; RaisePropertyChange("TipoComprobante"); }
        }
        public string Serie
        {
            get { return _serie; }
            set { _serie = value; RaisePropertyChange("Serie"); }
        }
        public string Folio
        {
            get { return _folio; }
            set { _folio = value; RaisePropertyChange("Folio"); }
        }
        public int Estado
        {
            get { return _estado; }
            set { _estado = value; RaisePropertyChange("Estado"); }
        }
        public string Proveedor
        {
            get { return _proveedor; }
            set { _proveedor = value; RaisePropertyChange("Proveedor"); }
        }

        #endregion
    }


    public class ListarptOrdenCompraPendienteDeSurtirUI : System.Collections.ObjectModel.ObservableCollection<rptOrdenCompraPendienteDeSurtirUI>
    {
        public ListarptOrdenCompraPendienteDeSurtirUI(){}
    }
}
