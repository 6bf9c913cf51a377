/*
 * Holds one row of an accounts-receivable history report. The row covers the movement and its
 * company, branch, client and dates, the series/folio of the new and the affected documents, the
 * amount, the balance and overdue data. Read-only properties split ImporteMovimiento into charge,
 * credit, payment and total columns, based on ClaveConcepto and whether Cancelacion is set. Clone
 * returns a copy that can be changed on its own.
 */
#region Includes
using System;
#endregion

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Clone uses MemberwiseClone, which makes a shallow copy. Every field is a value type or an
    /// immutable string, so the copy shares no mutable state with the original.
    /// </summary>
    public class HistoricoPago : ICloneable
    {
        private long _id;
        private string _empresaNombre;
        private string _sucursalNombre;
        private DateTime _emision;
        private DateTime? _vencimiento;
        private int _clienteClave;
        private string _nombreCliente;
        private string _serieFolio;//movimiento nuevo
        private string _serieFolioAfecta;//movimiento anterior
        private decimal _importeMovimiento;
        private decimal _saldo;
        private decimal _diasVencidos;
        private bool _atrasado;
        private DateTime? _cancelacion;
        private string _observaciones;
        private string _agrupador;
        private int _claveConcepto;
        private string _nombreConcepto;
        private int _diasTotales;

        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Integer form of Atrasado: 1 when it is true and 0 when it is false.
        /// </summary>
        public int EsAtrasado
        {
            get { return Atrasado ? 1 : 0; }
        }

        /// <summary>
        /// Concepts below 100 count as charges whatever their cancellation state. ClaveConcepto 10
        /// with ImporteMovimiento 500 gives 500, while any concept of 100 or more gives 0.
        /// </summary>
        public decimal ImporteCargo
        {
            get { return ClaveConcepto < 100 ? ImporteMovimiento : 0; }
        }

        /// <summary>
        /// Zero only for a cancelled movement whose concept is 100 or more. A cancelled charge
        /// below 100 still shows its full amount, so concept 20, cancelled, with amount 300 gives
        /// 300.
        /// </summary>
        public decimal Total
        {
            get { return (ClaveConcepto >= 100) && (Cancelacion != null) ? 0 : ImporteMovimiento; }
        }

        /// <summary>
        /// Requires a concept strictly above 100 and no cancellation date. Concept 120 with amount
        /// 250 gives 250 when not cancelled and 0 when cancelled. A concept of exactly 100 yields 0
        /// here and also 0 in ImporteCargo.
        /// </summary>
        public decimal ImporteAbono
        {
            get
            {
                return (ClaveConcepto > 100) && (Cancelacion == null) ? ImporteMovimiento : 0;
            }
        }
        /// <summary>
        /// Se obtiene el importe de los abonos en base a las notas de crédito.
        /// </summary>
        public decimal ImportePago
        {
            // Negates the amount for concepts above 100 except 140, and ignores Cancelacion.
            // Concept 120 with amount 250 gives -250, and concept 140 gives 0.
            get { return (ClaveConcepto > 100) && (ClaveConcepto != 140) ? ImporteMovimiento * -1 : 0; }
        }

        public string EmpresaNombre
        {
            get { return _empresaNombre; }
            set { _empresaNombre = value; }
        }

        public string SucursalNombre
        {
            get { return _sucursalNombre; }
            set { _sucursalNombre = value; }
        }

        public DateTime Emision
        {
            get { return _emision; }
            set { _emision = value; }
        }

        public DateTime? Vencimiento
        {
            get { return _vencimiento; }
            set { _vencimiento = value; }
        }

        public int ClienteClave
        {
            get { return _clienteClave; }
            set { _clienteClave = value; }
        }

        public string NombreCliente
        {
            get { return _nombreCliente; }
            set { _nombreCliente = value; }
        }

        public string SerieFolio
        {
            get { return _serieFolio; }
            set { _serieFolio = value; }
        }

        public string SerieFolioAfecta
        {
            get { return _serieFolioAfecta; }
            set { _serieFolioAfecta = value; }
        }

        public decimal ImporteMovimiento
        {
            get { return _importeMovimiento; }
            set { _importeMovimiento = value; }
        }

        public decimal Saldo
        {
            get { return _saldo; }
            set { _saldo = value; }
        }

        public decimal DiasVencidos
        {
            get { return _diasVencidos; }
            set { _diasVencidos = value; }
        }

        public bool Atrasado
        {
            get { return _atrasado; }
            set { _atrasado = value; }
        }

        public DateTime? Cancelacion
        {
            get { return _cancelacion; }
            set { _cancelacion = value; }
        }

        public string Observaciones
        {
            get { return _observaciones; }
            set { _observaciones = value; }
        }

        public string Agrupador
        {
            get { return _agrupador; }
            set { _agrupador = value; }
        }

        public int ClaveConcepto
        {
            get { return _claveConcepto; }
            set { _claveConcepto = value; }
        }

        public string NombreConcepto
        {
            get { return _nombreConcepto; }
            set { _nombreConcepto = value; }
        }

        public int DiasTotales
        {
            get { return _diasTotales; }
            set { _diasTotales = value; }
        }

        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
