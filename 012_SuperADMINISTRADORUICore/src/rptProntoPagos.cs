/*
 * Holds one row of report values: Empresa, Sucursal, TipoComprobante, Serie and Folio as strings;
 * ClaveProveedor, NombreProveedor and FacturaProveedor; and FechaVencimiento, PorcProntoPago,
 * Descuento and Total. Each setter stores the value and then passes the property's name to
 * RaisePropertyChange, with no check for an unchanged value.
 */
using System;

namespace SuperADMINISTRADOR.UI.Core
{
    public class rptProntoPagos : PropertyChange
    {
        #region Atributos

        private string _empresa;
        private string _sucursal;
        private string _tipoComprobante;
        private string _serie;
        /// <summary>
        /// Folio is kept as a string, unlike the numeric folio bounds in FolioCompra, so leading
        /// zeros or letters are kept exactly as given.
        /// </summary>
        private string _folio;
        private string _nombreProveedor;
        private int _claveProveedor;
        private string _facturaProveedor;
        /// <summary>
        /// FechaVencimiento is not nullable, so until it is set it holds DateTime.MinValue, the
        /// default for the type.
        /// </summary>
        private DateTime _fechaVencimiento;
        /// <summary>
        /// PorcProntoPago, Descuento and Total are independent fields. Nothing here computes
        /// Descuento from the percentage or checks it against Total, so keeping the three
        /// consistent is up to whoever fills them.
        /// </summary>
        private decimal _porcProntoPago;
        private decimal _descuento;
        private decimal _total;
        #endregion

        #region Constructor

        public rptProntoPagos()
        {
        }

        #endregion

        #region Propiedades

        public string Empresa
        {
            get {return _empresa;}
            set { _empresa = value;RaisePropertyChange("Empresa");}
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
        public int ClaveProveedor
        {
            get { return _claveProveedor; }
            set { _claveProveedor = value; RaisePropertyChange("ClaveProveedor"); }
        }
        public string NombreProveedor
        {
            get { return _nombreProveedor; }
            set { _nombreProveedor = value; RaisePropertyChange("NombreProveedor"); }
        }
        public string FacturaProveedor
        {
            get { return _facturaProveedor; }
            set { _facturaProveedor = value; RaisePropertyChange("FacturaProveedor"); }
        }
        public DateTime FechaVencimiento
        {
            get { return _fechaVencimiento; }
            set { _fechaVencimiento = value; RaisePropertyChange("FechaVencimiento"); }
        }
        public decimal PorcProntoPago
        {
            get { return _porcProntoPago; }
            set { _porcProntoPago = value; RaisePropertyChange("PorcProntoPago"); }
        }
        public decimal Descuento
        {
            get { return _descuento; }
            set { _descuento = value; RaisePropertyChange("Descuento"); }
        }
        public decimal Total
        {
            get { return _total; }
            set { _total = value; RaisePropertyChange("Total"); }
        }
        #endregion 
    }
}
