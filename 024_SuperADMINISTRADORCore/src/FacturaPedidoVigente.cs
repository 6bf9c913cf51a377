/*
 * Holds the data of one invoice or order document as a plain in-memory record: its validity
 * window, total, customer, overdue days and two authorization flags. Every property reads or
 * writes its own backing field directly, with no validation, conversion or change notification, so
 * values keep whatever a caller sets. No constructor is declared, so a new instance starts with
 * zeros, false flags, null strings and DateTime.MinValue for the emission date until each property
 * is assigned.
 */
using System;

namespace SuperADMINISTRADOR.Core
{
    public class FacturaPedidoVigente
    {
        #region Miembros
        /// <summary>
        /// The document key is a 64-bit value, as is Folio, while the customer key below is a
        /// 32-bit int.
        /// </summary>
        private long _idDocto;
        private string _surtido;
        private DateTime _fechaEmision;
        private int _idTipoComprobante;
        private string _serie;
        private long _folio;
        /// <summary>
        /// Validity is counted in whole hours; there is no range check, so zero or negative values
        /// are stored as given.
        /// </summary>
        private int _horasVigencia;
        private string _tipo;
        /// <summary>
        /// Stored as decimal, so amounts keep exact base-10 cents without binary rounding.
        /// </summary>
        private decimal _total;
        private int _idCliente;
        /// <summary>
        /// The overdue day count is held on its own and is not recomputed here from FechaEmision.
        /// </summary>
        private int _diasVencidos;
        /// <summary>
        /// These two flags are independent; setting one never changes the other.
        /// </summary>
        private bool _solicitaAutorizacion;
        private bool _solicitarAutorizacionFacturar;
        private string _claveNombreCliente;
        #endregion

        #region Propiedades
        public long IdDocto
        {
            get { return this._idDocto; }
            set { this._idDocto = value; }
        }
        public string Surtido
        {
            get { return this._surtido; }
            set { this._surtido = value; }
        }
        public DateTime FechaEmision
        {
            get { return this._fechaEmision; }
            set { this._fechaEmision = value; }
        }
        public int IdTipoComprobante
        {
            get { return this._idTipoComprobante; }
            set { this._idTipoComprobante = value; }
        }
        public string Serie
        {
            get { return this._serie; }
            set { this._serie = value; }
        }
        public long Folio
        {
            get { return this._folio; }
            set { this._folio = value; }
        }
        public int HorasVigencia
        {
            get { return this._horasVigencia; }
            set { this._horasVigencia = value; }
        }
        public string Tipo
        {
            get { return this._tipo; }
            set { this._tipo = value; }
        }
        public decimal Total
        {
            get { return this._total; }
            set { this._total = value; }
        }
        public int IdCliente
        {
            get { return this._idCliente; }
            set { this._idCliente = value; }
        }
        public int DiasVencidos
        {
            get { return this._diasVencidos; }
            set { this._diasVencidos = value; }
        }
        public bool SolicitaAutorizacion
        {
            get { return this._solicitaAutorizacion; }
            set { this._solicitaAutorizacion = value; }
        }
        public bool SolicitarAutorizacionFacturar
        {
            get { return this._solicitarAutorizacionFacturar; }
            set { this._solicitarAutorizacionFacturar = value; }
        }
        public string ClaveNombreCliente
        {
            get { return this._claveNombreCliente; }
            set { this._claveNombreCliente = value; }
        }
        #endregion
    }
}
