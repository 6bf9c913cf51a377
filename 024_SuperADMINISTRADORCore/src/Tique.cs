/*
 * Holds one Tique row: Folio is an auto-property and the other values sit in backing fields behind
 * plain get/set properties. Amounts, identifiers and the TiquetFacturado flag are all set by
 * callers and none is derived. Total is not computed from SubTotal, Iva and Ieps, and SerieFolio
 * is not built from Folio. The class has no data-contract attributes.
 */
using System;

namespace SuperADMINISTRADOR.Core
{
    public class Tique
    {
        public long Folio { get; set; }

        #region Declaraciones de variables
        /// <summary>
        /// A long stored per row; the class counts nothing itself.
        /// </summary>
        private long _totalRegistros;
        /// <summary>
        /// Stored as given; no property here subtracts it from SubTotal or Total.
        /// </summary>
        private decimal _totalDescuentoProrrateado;
        private int _claveEmpresa;
        private int _claveSucursal;
        private int _claveTipoComprobante;
        private string _serieFolio;
        private decimal _ieps;
        /// <summary>
        /// SerieFolioFactura and TiquetFacturado are separate values, and setting one leaves the
        /// other unchanged.
        /// </summary>
        private string _serieFolioFactura;
        /// <summary>
        /// Non-nullable, so an unset Fecha reads as DateTime.MinValue.
        /// </summary>
        private DateTime _fecha;
        private decimal _subTotal;
        private decimal _iva;
        private decimal _total;
        private long _idVenta;
        private bool _tiquetFacturado;
        #endregion

        #region Propiedades

        public long TotalRegistros
        {
            get { return _totalRegistros; }
            set { _totalRegistros = value; }
        }

        public decimal TotalDescuentoProrrateado
        {
            get { return _totalDescuentoProrrateado; }
            set { _totalDescuentoProrrateado = value; }
        }

        public int ClaveEmpresa
        {
            get { return _claveEmpresa; }
            set { _claveEmpresa = value; }
        }

        public int ClaveSucursal
        {
            get { return _claveSucursal; }
            set { _claveSucursal = value; }
        }

        public int ClaveTipoComprobante
        {
            get { return _claveTipoComprobante; }
            set { _claveTipoComprobante = value; }
        }

        public string SerieFolio
        {
            get { return _serieFolio; }
            set { _serieFolio = value; }
        }

        public decimal Ieps
        {
            get { return _ieps; }
            set { _ieps = value; }
        }

        public string SerieFolioFactura
        {
            get { return _serieFolioFactura; }
            set { _serieFolioFactura = value; }
        }

        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }

        public decimal SubTotal
        {
            get { return _subTotal; }
            set { _subTotal = value; }
        }

        public decimal Iva
        {
            get { return _iva; }
            set { _iva = value; }
        }

        public decimal Total
        {
            get { return _total; }
            set { _total = value; }
        }

        public long IdVenta
        {
            get { return _idVenta; }
            set { _idVenta = value; }
        }

        public bool TiquetFacturado
        {
            get { return _tiquetFacturado; }
            set { _tiquetFacturado = value; }
        }
        #endregion

    }
}
