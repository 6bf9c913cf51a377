/*
 * Holds one credit-note detail row of a cash cut with the same sale, amount, client, cheque,
 * account, flag and date fields as the credit detail row, but with no bank reference. Values sit
 * in plain fields with no validation or change notification. Display text comes from read-only
 * Render properties that are computed on each read: dates as day/month/year or empty text when
 * null, the amount with grouping and two decimals, and the two flags as "Si" or "No". CorteCaja
 * links the row back to its parent CorteCajaGeneral.
 */
using System;

namespace SuperADMINISTRADOR.UI.Core
{
    public class CorteCajaDetalleNotaCredito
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

        /// <summary>
        /// Decimal keeps the amount exact, and its sign is stored as given; TotalRender writes a
        /// negative value with a leading minus.
        /// </summary>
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

        public string FechaDepositoRender
        {
            // Both date renders check for null first, because reading .Value on an empty DateTime?
            // throws InvalidOperationException.
            get { return (FechaDeposito == null ? "" : FechaDeposito.Value.ToString("dd/MM/yyyy")); }
        }

        public string FechaRecepcionRender
        {
            get { return (FechaRecepcion == null ? "" : FechaRecepcion.Value.ToString("dd/MM/yyyy")); }
        }

        public string TotalRender
        {
            get { return (Importe.ToString("#,##0.00")); }
        }

        public string RecibidaRender
        {
            // Only true yields "Si"; a new row starts with false and therefore shows "No".
            get { return (Recibida == false ? "No" : "Si"); }
        }

        public string EnviadaRender
        {
            get { return (Enviada == false ? "No" : "Si"); }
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

        #endregion
    }
}
