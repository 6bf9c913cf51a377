/*
 * Holds one credit-sale detail row of a cash cut: sale id and series-folio, amount, client name,
 * bank, cheque and account text, sent and received flags with their dates, notes, and a reference
 * to the owning CorteCajaGeneral. Each stored property is a bare field with get and set, with no
 * validation and no change notification, so a bound view sees new values only when it reads them
 * again. The five Render properties have no setter and rebuild their text from the stored values
 * on every read, which makes them the text columns for display.
 */
using System;

namespace SuperADMINISTRADOR.UI.Core
{
    public class CorteCajaDetalleCredito
    {
        #region Propiedades
        private int _id;
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// May be null; nothing in this class reads it, and no Render property shows it.
        /// </summary>
        private Banco _banco;
        public Banco Banco
        {
            get { return _banco; }
            set
            {
                _banco = value;
            }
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
        /// Null means no reception date is stored, and FechaRecepcionRender then returns empty
        /// text.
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

        public string FechaDepositoRender
        {
            // Null gives empty text; otherwise the result is a zero-padded day and month followed
            // by a four-digit year, with "/" written as the current culture's date separator.
            get { return (FechaDeposito == null ? "" : FechaDeposito.Value.ToString("dd/MM/yyyy")); }
        }

        public string FechaRecepcionRender
        {
            get { return (FechaRecepcion == null ? "" : FechaRecepcion.Value.ToString("dd/MM/yyyy")); }
        }

        public string TotalRender
        {
            // Uses grouped thousands and always two decimals under the current culture: 1234.5
            // gives "1,234.50" and 0 gives "0.00".
            get { return (Importe.ToString("#,##0.00")); }
        }

        public string RecibidaRender
        {
            // false gives "No" and true gives "Si"; EnviadaRender maps its flag the same way.
            get { return (Recibida == false ? "No" : "Si"); }
        }

        public string EnviadaRender
        {
            get { return (Enviada == false ? "No" : "Si"); }
        }

        /// <summary>
        /// Back-reference to the parent cut; assigning it only stores the reference and does not
        /// add this row to that cut.
        /// </summary>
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
