/*
 * Holds one overdue receivable row with the company, branch, customer, document series and number,
 * due date, days overdue, balance and last payment date. It is a plain record with no data
 * contract.
 */
using System;

namespace SuperADMINISTRADOR.Core
{
    public class VencidoCartera
    {
        private string _empresaNombre;
        private string _nombreSucursal;
        private string _nombreCliente;
        private string _docuSerie;
        /// <summary>
        /// The document number is a long, while the series is kept apart as text.
        /// </summary>
        private long _docuNumero;
        private DateTime _fechaVencimiento;
        /// <summary>
        /// Stored as given; it is not derived from FechaVencimiento, so it stays fixed if the due
        /// date changes.
        /// </summary>
        private int _diasVencido;
        private decimal _saldo;
        /// <summary>
        /// Nullable, so a row can have no last payment date. Readers must check for null before
        /// formatting it.
        /// </summary>
        private DateTime? _fechaUltimoPago;

        public string EmpresaNombre
        {
            get { return _empresaNombre; }
            set { _empresaNombre = value; }
        }

        public string NombreSucursal
        {
            get { return _nombreSucursal; }
            set { _nombreSucursal = value; }
        }

        public string NombreCliente
        {
            get { return _nombreCliente; }
            set { _nombreCliente = value; }
        }

        public string DocuSerie
        {
            get { return _docuSerie; }
            set { _docuSerie = value; }
        }

        public long DocuNumero
        {
            get { return _docuNumero; }
            set { _docuNumero = value; }
        }

        public DateTime FechaVencimiento
        {
            get { return _fechaVencimiento; }
            set { _fechaVencimiento = value; }
        }

        public int DiasVencido
        {
            get { return _diasVencido; }
            set { _diasVencido = value; }
        }

        public decimal Saldo
        {
            get { return _saldo; }
            set { _saldo = value; }
        }

        public DateTime? FechaUltimoPago
        {
            get { return _fechaUltimoPago; }
            set { _fechaUltimoPago = value; }
        }
    }
}
