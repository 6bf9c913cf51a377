/*
 * Carries one detail row of a cash cut with the same fields as the other credit-note row: id, sent
 * and received flags, reception and deposit dates, cheque and account text, notes, sale id,
 * series-folio, amount, client name and a link to the parent CorteCajaGeneral. All stored
 * properties are plain fields with no checks and no change notification. The Render properties are
 * read-only and rebuild their text from those fields on every read, so they always match the
 * current values without any refresh step.
 */
using System;

namespace SuperADMINISTRADOR.UI.Core
{
    public class CorteCajaDetalleNotaCreditoContado
    {
        #region Propiedades
        private int _id;
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        private bool _enviada;
        public bool Enviada
        {
            get { return _enviada; }
            set { _enviada = value; }
        }

        private bool _recibida;
        public bool Recibida
        {
            get { return _recibida; }
            set { _recibida = value; }
        }

        /// <summary>
        /// Nullable; a new row starts as null here and in FechaDeposito, and both date Render
        /// properties then return empty text.
        /// </summary>
        private DateTime? _fechaRecepcion;
        public DateTime? FechaRecepcion
        {
            get { return (_fechaRecepcion); }
            set { _fechaRecepcion = value; }
        }

        private string _numCheque;
        public string NumCheque
        {
            get { return _numCheque; }
            set { _numCheque = value; }
        }

        private string _ctaProteccion;
        public string CtaProteccion
        {
            get { return _ctaProteccion; }
            set { _ctaProteccion = value; }
        }

        private DateTime? _fechaDeposito;
        public DateTime? FechaDeposito
        {
            get { return (_fechaDeposito); }
            set { _fechaDeposito = value; }
        }

        private string _observaciones;
        public string Observaciones
        {
            get { return _observaciones; }
            set { _observaciones = value; }
        }

        /// <summary>
        /// The sale id is a long while Id is an int, and nothing here ties the two together.
        /// </summary>
        private long _idVenta;
        public long IdVenta
        {
            get { return _idVenta; }
            set { _idVenta = value; }
        }

        private string _serieFolio;
        public string SerieFolio
        {
            get { return _serieFolio; }
            set { _serieFolio = value; }
        }

        private decimal _importe;
        public decimal Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }

        private string _nombreCliente;
        public string NombreCliente
        {
            get { return _nombreCliente; }
            set { _nombreCliente = value; }
        }

        private CorteCajaGeneral _corteCaja;
        public CorteCajaGeneral CorteCaja
        {
            get { return _corteCaja; }
            set
            {
                _corteCaja = value;
            }
        }

        public string FechaDepositoRender
        {
            get { return (FechaDeposito == null ? "" : FechaDeposito.Value.ToString("dd/MM/yyyy")); }
        }

        public string FechaRecepcionRender
        {
            get { return (FechaRecepcion == null ? "" : FechaRecepcion.Value.ToString("dd/MM/yyyy")); }
        }

        public string TotalRender
        {
            // Formats under the current culture, so separators can differ; with comma grouping,
            // 98765.432 rounds to two places and shows as "98,765.43".
            get { return (Importe.ToString("#,##0.00")); }
        }

        public string RecibidaRender
        {
            get { return (Recibida == false ? "No" : "Si"); }
        }

        public string EnviadaRender
        {
            get { return (Enviada == false ? "No" : "Si"); }
        }

        #endregion
    }
}
