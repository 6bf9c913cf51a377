/*
 * Holds one sales ticket row for display and selection. It carries company, branch and
 * voucher-type keys, identifiers (series-folio text, sale id, invoice series-folio), a date,
 * amounts and an invoiced flag. Setters only store values and the class has no change
 * notification. The ...Render properties format the stored values as text on each read.
 */
using System;


namespace SuperADMINISTRADOR.UI.Core
{
    public class Tique
    {
        /// <summary>
        /// Stored per ticket rather than computed from any collection; nothing in this class counts
        /// rows.
        /// </summary>
        private long _totalRegistros;
        public long TotalRegistros
        {
            get { return _totalRegistros; }
            set { _totalRegistros = value; }
        }

        /// <summary>
        /// Rendered below with the same "#,##0.00" pattern as the other amounts, so 12.5 gives
        /// "12.50".
        /// </summary>
        private decimal _totalDescuentoProrrateado;
        public decimal TotalDescuentoProrrateado
        {
            get { return _totalDescuentoProrrateado; }
            set { _totalDescuentoProrrateado = value; }
        }

        public string TotalDescuentoProrrateadoRender
        {
            get { return TotalDescuentoProrrateado.ToString("#,##0.00"); }
        }

        /// <summary>
        /// Initialized to true, so every new ticket starts selected; FacturaPorPagarCXP starts
        /// unselected instead.
        /// </summary>
        private bool _seleccionado = true;
        public bool Seleccionado
        {
            get { return _seleccionado; }
            set { _seleccionado = value; }
        }

        private int _claveEmpresa;
        public int ClaveEmpresa
        {
            get { return _claveEmpresa; }
            set { _claveEmpresa = value; }
        }

        private int _claveSucursal;
        public int ClaveSucursal
        {
            get { return _claveSucursal; }
            set { _claveSucursal = value; }
        }

        private int _claveTipoComprobante;
        public int ClaveTipoComprobante
        {
            get { return _claveTipoComprobante; }
            set { _claveTipoComprobante = value; }
        }

        /// <summary>
        /// Stored as ready-made text, unlike FacturaPorPagarCXP, which builds its SerieFolio from
        /// separate series and folio.
        /// </summary>
        private string _serieFolio;
        public string SerieFolio
        {
            get { return _serieFolio; }
            set { _serieFolio = value; }
        }

        private string _serieFolioFactura;
        public string SerieFolioFactura
        {
            get { return _serieFolioFactura; }
            set { _serieFolioFactura = value; }
        }

        private DateTime _fecha;
        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }

        private decimal _ieps;
        public decimal Ieps
        {
            get { return _ieps; }
            set { _ieps = value; }
        }

        private decimal _subTotal;
        public decimal SubTotal
        {
            get { return _subTotal; }
            set { _subTotal = value; }
        }

        private decimal _iva;
        public decimal Iva
        {
            get { return _iva; }
            set { _iva = value; }
        }

        /// <summary>
        /// Total is stored as given and not computed from SubTotal, Iva and Ieps.
        /// </summary>
        private decimal _total;
        public decimal Total
        {
            get { return _total; }
            set { _total = value; }
        }

        private long _idVenta;
        public long IdVenta
        {
            get { return _idVenta; }
            set { _idVenta = value; }
        }


        /// <summary>
        /// A plain flag; nothing here ties it to SerieFolioFactura being set.
        /// </summary>
        private bool _tiquetFacturado;
        public bool TiquetFacturado
        {
            get { return _tiquetFacturado; }
            set { _tiquetFacturado = value; }
        }

        /// <summary>
        /// Uses a four-digit year, "dd/MM/yyyy", whereas FacturaPorPagarCXP renders only two; the
        /// "/" follows the current culture's date separator.
        /// </summary>
        public string FechaRender
        {
            get
            {
                return Fecha.ToString("dd/MM/yyyy");
            }
        }

        public string SubtotalRender
        {
            get { return SubTotal.ToString("#,##0.00"); }
        }

        public string IvaRender
        {
            get { return Iva.ToString("#,##0.00"); }
        }

        public string IepsRender
        {
            get { return Ieps.ToString("#,##0.00"); }
        }

        public string TotalRender
        {
            get { return Total.ToString("#,##0.00"); }
        }
    }
}
