/*
 * Plain grid row of stored values plus read-only properties that turn the amount and three dates
 * into display text, and two fixed labels. Setters only store values and notify nothing.
 */
using System;

namespace SuperADMINISTRADOR.UI.Core
{
    public class VentaRepCanceldo
    {
        private long _idVenta;
        private long _idCfd;
        private bool _seleccionadoGrid;
        private string _uuid;
        /// <summary>
        /// Stored here as ready-made text, not built from separate Serie and Folio values.
        /// </summary>
        private string _serieFolio;
        private decimal _total;
        private DateTime _fechaEmision;
        private DateTime _fechaCancelacion;
        /// <summary>
        /// All three dates are non-nullable, so an unset one is DateTime.MinValue, and its Render
        /// property shows 01/01/0001.
        /// </summary>
        private DateTime _fechaPago;
        private string _formaPago;

        public long IdVenta
        {
            get { return _idVenta; }
            set { _idVenta = value; }
        }

        public long IdCfd
        {
            get { return _idCfd; }
            set { _idCfd = value; }
        }
        public bool SeleccionadoGrid
        {
            get { return _seleccionadoGrid; }
            set { _seleccionadoGrid = value; }
        }
        public string Uuid
        {
            get { return _uuid; }
            set { _uuid = value; }
        }
        public string SerieFolio
        {
            get { return _serieFolio; }
            set { _serieFolio = value; }
        }
        public decimal Total
        {
            get { return _total; }
            set { _total = value; }
        }
        public DateTime FechaEmision
        {
            get { return _fechaEmision; }
            set { _fechaEmision = value; }
        }
        public DateTime FechaCancelacion
        {
            get { return _fechaCancelacion; }
            set { _fechaCancelacion = value; }
        }
        public DateTime FechaPago
        {
            get { return _fechaPago; }
            set { _fechaPago = value; }
        }
        /// <summary>
        /// Two to six decimals with culture grouping: 2500 gives 2,500.00 and 0.1234567 gives
        /// 0.123457.
        /// </summary>
        public string TotalRender { get { return Total.ToString("#,##0.00####"); } }
        /// <summary>
        /// The slash is the current culture's date separator, so the output can differ between
        /// cultures.
        /// </summary>
        public string FechaCancelacionRender { get { return FechaCancelacion.ToString("dd/MM/yyyy"); } }
        public string FechaPagoRender { get { return FechaPago.ToString("dd/MM/yyyy"); } }
        public string FechaEmisionRender { get { return FechaEmision.ToString("dd/MM/yyyy"); } }
        public string VerPdf { get { return "PDF"; } }
        public string VerXml { get { return "XML"; } }
        /// <summary>
        /// Held as text and stored as given.
        /// </summary>
        public string FormaPago
        {
            get { return _formaPago; }
            set { _formaPago = value; }
        }
    }
}
