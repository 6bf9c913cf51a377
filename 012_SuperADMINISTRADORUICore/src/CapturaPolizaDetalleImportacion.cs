/*
 * Carries one line of data as a plain holder: quantity, unit, key, description, price and amount,
 * the SAT key and unit, and retained ISR and IVA and transferred IVA and IEPS, each as a rate and
 * an amount. It also holds UUID, serie, folio and payment fields. Unlike the bindable classes
 * nearby it does not derive from PropertyChange, so no setter raises a notice and a bound view
 * will not refresh on change. No property computes another; each value is whatever the caller
 * stored. The list class is an ObservableCollection of these lines.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ArticuloServicioImportacion
	{
        /// <summary>
        /// Numeric fields default to 0 and string fields to null until set, and nothing here checks
        /// sign or range.
        /// </summary>
        private decimal _cantidad;

        private string _unidad;

        private string _clave;

        private string _descripcion;

        private decimal _precio;

        /// <summary>
        /// _importe is stored, not derived: with Cantidad 3 and Precio 10 it stays 0 unless the
        /// caller sets it to 30.
        /// </summary>
        private decimal _importe;

        private string _claveSAT;

        private string _unidadSAT;

        /// <summary>
        /// Each tax is kept as a rate and an amount in separate fields, and setting a rate does not
        /// recompute its amount, so callers must keep each pair consistent.
        /// </summary>
        private decimal _retencionISRTasa;

        private decimal _retencionISR;

        private decimal _retencionIVATasa;

        private decimal _retencionIVA;

        private decimal _iVATasa;

        private decimal _iVA;

        private decimal _iEPSTasa;

        private decimal _iEPS;

        /// <summary>
        /// _uUID, _serie and _folio are free strings with no format check.
        /// </summary>
        private string _uUID;

        private string _serie;

        private string _folio;

        private string _monedaPago;

        private string _metodoPago;

        /// <summary>
        /// _numeroParcialidad is a plain int that defaults to 0, and nothing here requires it to be
        /// positive.
        /// </summary>
        private int _numeroParcialidad;

        /// <summary>
        /// The three payment amounts are independent: SaldoActual is not computed from
        /// ImporteAnterior and ImportePago. For example, with 100 before and 40 paid, the caller
        /// must set SaldoActual to 60 itself.
        /// </summary>
        private decimal _importeAnterior;

        private decimal _importePago;

        private decimal _saldoActual;

        public decimal Importe
        {
            get
            {
                return this._importe;
            }
            set
            {
                this._importe = value;
            }
        }
        public decimal Precio
        {
            get
            {
                return this._precio;
            }
            set
            {
                this._precio = value;
            }
        }
        public string Descripcion
        {
            get
            {
                return this._descripcion;
            }
            set
            {
                this._descripcion = value;
            }
        }
        public string Clave
        {
            get
            {
                return this._clave;
            }
            set
            {
                this._clave = value;
            }
        }
        public string Unidad
        {
            get
            {
                return this._unidad;
            }
            set
            {
                this._unidad = value;
            }
        }
        /// <summary>
        /// Cantidad is a decimal, so a fractional quantity such as 2.5 is kept as given.
        /// </summary>
        public decimal Cantidad
        {
            get
            {
                return this._cantidad;
            }
            set
            {
                this._cantidad = value;
            }
        }
        public string ClaveSAT
        {
            get
            {
                return this._claveSAT;
            }
            set
            {
                this._claveSAT = value;
            }
        }
        public string UnidadSAT
        {
            get
            {
                return this._unidadSAT;
            }
            set
            {
                this._unidadSAT = value;
            }
        }
        public decimal RetencionISRTasa
        {
            get
            {
                return this._retencionISRTasa;
            }
            set
            {
                this._retencionISRTasa = value;
            }
        }
        public decimal RetencionISR
        {
            get
            {
                return this._retencionISR;
            }
            set
            {
                this._retencionISR = value;
            }
        }
        public decimal RetencionIVATasa
        {
            get
            {
                return this._retencionIVATasa;
            }
            set
            {
                this._retencionIVATasa = value;
            }
        }
        public decimal RetencionIVA
        {
            get
            {
                return this._retencionIVA;
            }
            set
            {
                this._retencionIVA = value;
            }
        }
        public decimal IVATasa
        {
            get
            {
                return this._iVATasa;
            }
            set
            {
                this._iVATasa = value;
            }
        }
        /// <summary>
        /// IVA holds the amount and IVATasa the rate, with no link between the two.
        /// </summary>
        public decimal IVA
        {
            get
            {
                return this._iVA;
            }
            set
            {
                this._iVA = value;
            }
        }
        public decimal IEPSTasa
        {
            get
            {
                return this._iEPSTasa;
            }
            set
            {
                this._iEPSTasa = value;
            }
        }
        public decimal IEPS
        {
            get
            {
                return this._iEPS;
            }
            set
            {
                this._iEPS = value;
            }
        }
        public string UUID
        {
            get
            {
                return this._uUID;
            }
            set
            {
                this._uUID = value;
            }
        }
        public string Serie
        {
            get
            {
                return this._serie;
            }
            set
            {
                this._serie = value;
            }
        }
        public string Folio
        {
            get
            {
                return this._folio;
            }
            set
            {
                this._folio = value;
            }
        }
        /// <summary>
        /// MonedaPago and MetodoPago are free strings, and no code list is enforced on them here.
        /// </summary>
        public string MonedaPago
        {
            get
            {
                return this._monedaPago;
            }
            set
            {
                this._monedaPago = value;
            }
        }
        public string MetodoPago
        {
            get
            {
                return this._metodoPago;
            }
            set
            {
                this._metodoPago = value;
            }
        }
        public int NumeroParcialidad
        {
            get
            {
                return this._numeroParcialidad;
            }
            set
            {
                this._numeroParcialidad = value;
            }
        }
        public decimal ImporteAnterior
        {
            get
            {
                return this._importeAnterior;
            }
            set
            {
                this._importeAnterior = value;
            }
        }
        public decimal ImportePago
        {
            get
            {
                return this._importePago;
            }
            set
            {
                this._importePago = value;
            }
        }
        public decimal SaldoActual
        {
            get
            {
                return this._saldoActual;
            }
            set
            {
                this._saldoActual = value;
            }
        }
    }
    /// <summary>
    /// Supports binding for add and remove, but edits to an item's fields raise nothing, since the
    /// item type has no notices.
    /// </summary>
    public class ListaArticuloServicioImportacion : ObservableCollection<ArticuloServicioImportacion>
    {
    }
}
