/*
 * Represents one movement row of a cost-center statement: cost-center and posting ids, the Poliza
 * label, an optional date, the concept, Debe and Haber amounts, an ordering number, and debtor and
 * creditor balances before and after. The data properties store a value and then call
 * RaisePropertyChange with their own name. The Render properties rebuild display text for the date
 * and each amount on every read. Their setters accept an assignment and discard it, so the text
 * always follows the underlying value.
 */
using System;
using System.Windows;

using SIE.Base.Log;
using SIE.Base.Exceptions;

namespace SuperADMINISTRADOR.UI.Core
{
    public class EstadoCentroCostoMovimiento : PropertyChange
    {
        private int _idCentroCosto;
        /// <summary>
        /// _idPoliza is int while _idPolizaDetalle is long, so detail ids can exceed int range.
        /// </summary>
        private int _idPoliza;
        private long _idPolizaDetalle;
        private string _poliza;
        /// <summary>
        /// Nullable, so a row may have no date; FechaRender shows such a row as empty text.
        /// </summary>
        private DateTime? _fecha;
        private string _concepto;
        private decimal _debe;
        private decimal _haber;
        /// <summary>
        /// _orden is stored as given; this class does not sort by it.
        /// </summary>
        private int _orden;
        /// <summary>
        /// Balances are split into debtor and creditor values, both before and after; nothing here
        /// computes them from Debe, Haber or each other.
        /// </summary>
        private decimal _saldoAnteriorDeudor;
        private decimal _saldoAnteriorAcreedor;
        private decimal _saldoActualDeudor;
        private decimal _saldoActualAcreedor;


        /// <summary>
        /// Leaves every field at its type default: 0 for numbers, null for strings and a null date.
        /// </summary>
        public EstadoCentroCostoMovimiento()
        {
        }

        public int IdCentroCosto
        {
            get { return _idCentroCosto; }
            set
            {
                _idCentroCosto = value;
                RaisePropertyChange("IdCentroCosto");
            }
        }

        public int IdPoliza
        {
            get { return _idPoliza; }
            set
            {
                _idPoliza = value;
                RaisePropertyChange("IdPoliza");
            }
        }

        public long IdPolizaDetalle
        {
            get { return _idPolizaDetalle; }
            set
            {
                _idPolizaDetalle = value;
                RaisePropertyChange("IdPolizaDetalle");
            }
        }

        public string Poliza
        {
            get { return _poliza; }
            set
            {
                _poliza = value;
                RaisePropertyChange("Poliza");
            }
        }

        public DateTime? Fecha
        {
            get { return _fecha; }
            set
            {
                _fecha = value;
                RaisePropertyChange("Fecha");
            }
        }

        public string Concepto
        {
            get { return _concepto; }
            set
            {
                _concepto = value;
                RaisePropertyChange("Concepto");
            }
        }

        public decimal Debe
        {
            get { return _debe; }
            set
            {
                _debe = value;
                RaisePropertyChange("Debe");
            }
        }

        public decimal Haber
        {
            get { return _haber; }
            set
            {
                _haber = value;
                RaisePropertyChange("Haber");
            }
        }

        public int Orden
        {
            get { return _orden; }
            set
            {
                _orden = value;
                RaisePropertyChange("Orden");
            }
        }

        public decimal SaldoAnteriorDeudor
        {
            get { return _saldoAnteriorDeudor; }
            set
            {
                _saldoAnteriorDeudor = value;
                RaisePropertyChange("SaldoAnteriorDeudor");
            }
        }

        public decimal SaldoAnteriorAcreedor
        {
            get { return _saldoAnteriorAcreedor; }
            set
            {
                _saldoAnteriorAcreedor = value;
                RaisePropertyChange("SaldoAnteriorAcreedor");
            }
        }

        public decimal SaldoActualDeudor
        {
            get { return _saldoActualDeudor; }
            set
            {
                _saldoActualDeudor = value;
                RaisePropertyChange("SaldoActualDeudor");
            }
        }

        public decimal SaldoActualAcreedor
        {
            get { return _saldoActualAcreedor; }
            set
            {
                _saldoActualAcreedor = value;
                // Only "SaldoActualAcreedor" is raised; SaldoActualAcreedorRender is not named, so
                // a listener on the Render text gets no call from this setter.
                RaisePropertyChange("SaldoActualAcreedor");
            }
        }



        #region Metodos Get ...Render


        /// <summary>
        /// Formats with "dd/MM/yyyy": day and month padded to two digits and a four-digit year. In
        /// a .NET custom date format, "/" is replaced by the current culture's date separator, so
        /// cultures with another separator show that one instead.
        /// </summary>
        public string FechaRender
        {
            get
            {
                return Fecha != null ? Fecha.Value.ToString("dd/MM/yyyy") : "";
            }
            // Empty setter: an assigned value is ignored and no change is raised.
            set { }
        }

        /// <summary>
        /// Reads through Debe rather than the field. Zero yields empty text; any other value uses
        /// "#,##0.00", which always gives two decimals with grouping. For example, 1234.567 becomes
        /// "1,234.57" and -8 becomes "-8.00", with separators from the current culture.
        /// </summary>
        public string DebeRender
        {
            get
            {
                string _debeRender = "";
                if (Debe != 0)
                {
                    // A non-zero value that rounds away, such as 0.004, passes the zero test but
                    // shows as "0.00".
                    _debeRender = Debe.ToString("#,##0.00");
                }
                return _debeRender;
            }
            set { }
        }

        /// <summary>
        /// Same rule as DebeRender, applied to Haber.
        /// </summary>
        public string HaberRender
        {
            get
            {
                string _haberRender = "";
                if (Haber != 0)
                {
                    _haberRender = Haber.ToString("#,##0.00");
                }
                return _haberRender;
            }
            set { }
        }

        /// <summary>
        /// The four balance Render properties repeat that rule, so a zero balance leaves its text
        /// empty rather than showing 0.00.
        /// </summary>
        public string SaldoAnteriorDeudorRender
        {
            get
            {
                string _saldoAnteriorDeudorRender = "";
                if (SaldoAnteriorDeudor != 0)
                {
                    _saldoAnteriorDeudorRender = SaldoAnteriorDeudor.ToString("#,##0.00");
                }
                return _saldoAnteriorDeudorRender;
            }
            set { }
        }

        public string SaldoAnteriorAcreedorRender
        {
            get
            {
                string _saldoAnteriorAcreedorRender = "";
                if (SaldoAnteriorAcreedor != 0)
                {
                    _saldoAnteriorAcreedorRender = SaldoAnteriorAcreedor.ToString("#,##0.00");
                }
                return _saldoAnteriorAcreedorRender;
            }
            set { }
        }

        public string SaldoActualDeudorRender
        {
            get
            {
                string _saldoActualDeudorRender = "";
                if (SaldoActualDeudor != 0)
                {
                    _saldoActualDeudorRender = SaldoActualDeudor.ToString("#,##0.00");
                }
                return _saldoActualDeudorRender;
            }
            set { }
        }

        public string SaldoActualAcreedorRender
        {
            get
            {
                string _saldoActualAcreedorRender = "";
                if (SaldoActualAcreedor != 0)
                {
                    _saldoActualAcreedorRender = SaldoActualAcreedor.ToString("#,##0.00");
                }
                return _saldoActualAcreedorRender;
            }
            set { }
        }

        #endregion
    }
}
