namespace SuperADMINISTRADOR.Core
{
    using System;

    /// <summary>
    /// Contiene los datos del reporte de ventas canceladas
    /// </summary>
    public class VentaRepCanceldo
    {
        private long _idVenta;
        private long _idCfd;
        private string _uuid;
        /// <summary>
        /// Serie and folio already joined into one string; there are no separate parts to sort or
        /// filter on.
        /// </summary>
        private string _serieFolio;
        private decimal _total;
        private DateTime _fechaEmision;
        /// <summary>
        /// Non-nullable, unlike other cancellation dates in this namespace, so an unset value shows
        /// as DateTime.MinValue in the report.
        /// </summary>
        private DateTime _fechaCancelacion;
        /// <summary>
        /// Same as FechaCancelacion: no null, so a missing payment date appears as
        /// DateTime.MinValue.
        /// </summary>
        private DateTime _fechaPago;
        private string _formaPago;

        /// <summary>
        /// Obtiene o establece el ID de la venta
        /// </summary>
        public long IdVenta
        {
            get { return _idVenta; }
            set { _idVenta = value; }
        }

        /// <summary>
        /// Obtiene o establece el ID de la tabla CFDVenta
        /// </summary>
        public long IdCfd
        {
            get { return _idCfd; }
            set { _idCfd = value; }
        }

        /// <summary>
        /// Obtiene o establece el folio fiscal
        /// </summary>
        public string Uuid
        {
            get { return _uuid; }
            set { _uuid = value; }
        }

        /// <summary>
        /// Obtiene o establece la serie y el folio de la venta
        /// </summary>
        public string SerieFolio
        {
            get { return _serieFolio; }
            set { _serieFolio = value; }
        }

        /// <summary>
        /// Obtiene o establece el total de la venta
        /// </summary>
        public decimal Total
        {
            get { return _total; }
            set { _total = value; }
        }

        /// <summary>
        /// Obtiene o establece la fecha de emision de la venta
        /// </summary>
        public DateTime FechaEmision
        {
            get { return _fechaEmision; }
            set { _fechaEmision = value; }
        }

        /// <summary>
        /// Obtiene o establece la fecha de cancelacion de la venta
        /// </summary>
        public DateTime FechaCancelacion
        {
            get { return _fechaCancelacion; }
            set { _fechaCancelacion = value; }
        }

        /// <summary>
        /// Obtiene o establece la fecha de pago de la venta
        /// </summary>
        public DateTime FechaPago
        {
            get { return _fechaPago; }
            set { _fechaPago = value; }
        }

        /// <summary>
        /// Obtiene o establece la forma pago
        /// </summary>
        public string FormaPago
        {
            get { return _formaPago; }
            set { _formaPago = value; }
        }
    }
}
