/*
 * Holds one row of a payables payment history: the movement's id, series and folio, the document
 * it affects, supplier data, dates, balance, aging figures, display flags, and separate charge and
 * payment amounts. Every property reads or writes its own backing field, except ImporteMovimiento,
 * which is read-only and picks one of the two amounts from CargoAbono. Clone returns a shallow
 * copy, so a caller can derive a second row without changing the first. The class does not compute
 * Atrasado, DiasTotales, DiasDiferencia or PintarRojo; they hold whatever the code filling the row
 * assigns.
 */
using System;

namespace SuperADMINISTRADOR.Core
{
    public class HistoricoPagoCXP : ICloneable
    {
        private long _id;
        private bool _suma;
        private bool _resta;
        private bool _atrasado;
        private int _diasTotales;
        private int _diasDiferencia;
        private bool _pintarRojo;
        private string _docuAfectaSerie;
        private long _docuAfectaNumero;
        private string _serie;
        private long _folio;
        private string _facturaProveedor;
        private decimal _saldo;
        private int _proveedorClave;
        private string _nombreProveedor;
        private string _cargoAbono;
        private DateTime _emision;
        private DateTime _fechaMovimiento;
        /// <summary>
        /// Cancelacion and Vencimiento are nullable, so a row can have no cancellation or due date;
        /// check HasValue before reading Value, or an InvalidOperationException is thrown.
        /// </summary>
        private DateTime? _cancelacion;
        private DateTime? _vencimiento;
        private string _concepto;
        private decimal _importeCargo;
        private decimal _importeAbono;


        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public bool Suma
        {
            get { return _suma; }
            set { _suma = value; }
        }

        public bool Resta
        {
            get { return _resta; }
            set { _resta = value; }
        }

        public bool Atrasado
        {
            get { return _atrasado; }
            set { _atrasado = value; }
        }

        public int DiasTotales
        {
            get { return _diasTotales; }
            set { _diasTotales = value; }
        }

        public int DiasDiferencia
        {
            get { return _diasDiferencia; }
            set { _diasDiferencia = value; }
        }

        public bool PintarRojo
        {
            get { return _pintarRojo; }
            set { _pintarRojo = value; }
        }

        public string DocuAfectaSerie
        {
            get { return _docuAfectaSerie; }
            set { _docuAfectaSerie = value; }
        }

        public long DocuAfectaNumero
        {
            get { return _docuAfectaNumero; }
            set { _docuAfectaNumero = value; }
        }

        public string Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }

        public long Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }

        public string FacturaProveedor
        {
            get { return _facturaProveedor; }
            set { _facturaProveedor = value; }
        }

        public decimal Saldo
        {
            get { return _saldo; }
            set { _saldo = value; }
        }

        public int ProveedorClave
        {
            get { return _proveedorClave; }
            set { _proveedorClave = value; }
        }

        public string NombreProveedor
        {
            get { return _nombreProveedor; }
            set { _nombreProveedor = value; }
        }

        public string CargoAbono
        {
            get { return _cargoAbono; }
            set { _cargoAbono = value; }
        }

        public DateTime Emision
        {
            get { return _emision; }
            set { _emision = value; }
        }

        public DateTime FechaMovimiento
        {
            get { return _fechaMovimiento; }
            set { _fechaMovimiento = value; }
        }

        public DateTime? Cancelacion
        {
            get { return _cancelacion; }
            set { _cancelacion = value; }
        }

        public DateTime? Vencimiento
        {
            get { return _vencimiento; }
            set { _vencimiento = value; }
        }

        public string Concepto
        {
            get { return _concepto; }
            set { _concepto = value; }
        }

        /// <summary>
        /// No setter and no backing field: the value is worked out again on each read, so it always
        /// follows the current CargoAbono, ImporteCargo and ImporteAbono.
        /// </summary>
        public decimal ImporteMovimiento
        {
            get
            {
                // The string comparison is ordinal and case-sensitive, and only exactly "C"
                // selects the charge. For example, CargoAbono "C" with ImporteCargo 150 and
                // ImporteAbono 0 yields 150. "c", null or any other value falls to ImporteAbono
                // and yields 0.
                if (CargoAbono == "C")
                    return this.ImporteCargo;
                else
                    return this.ImporteAbono;
            }
        }

        public decimal ImporteCargo
        {
            get { return _importeCargo; }
            set { _importeCargo = value; }
        }

        public decimal ImporteAbono
        {
            get { return _importeAbono; }
            set { _importeAbono = value; }
        }

        /// <summary>
        /// Every field is a value type or an immutable string, so MemberwiseClone leaves the copy
        /// with nothing mutable shared with the original. Later edits to either object never show
        /// in the other. The result is typed object and must be cast back to HistoricoPagoCXP.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

    }
}
