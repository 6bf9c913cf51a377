/*
 * Plain holders for receivables figures: four balance buckets with formatted text, a set of credit
 * amounts, and a dashboard of balances, percentages and collection totals. None of these classes
 * derives from PropertyChange, and no setter raises a notification, so a bound view does not see
 * changes made after it reads the values. Every value here is stored as given; nothing derives one
 * field from another.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
    /// An ObservableCollection of TotalesCartera rows. It reports rows being added or removed, not
    /// changes to a row's values.
    /// </summary>
    public class ListaTotalesCartera : ObservableCollection<TotalesCartera>
    {
    }

    /// <summary>
    /// A row with four decimal buckets. Each bucket has a matching Render property that formats it
    /// to two decimals and adds "%" when EsTotales is set.
    /// </summary>
    public class TotalesCartera
    {
        /// <summary>
        /// This switches the Render suffix only; the stored decimals are never scaled or converted.
        /// </summary>
        private bool _esTotales;
        private decimal _saldo030;
        private decimal _saldo3160;
        private decimal _saldo6190;
        private decimal _saldo91;

        public bool EsTotales
        {
            get { return _esTotales; }
            set { _esTotales = value; }
        }

        public decimal Saldo030
        {
            get { return _saldo030; }
            set { _saldo030 = value; }
        }

        public decimal Saldo3160
        {
            get { return _saldo3160; }
            set { _saldo3160 = value; }
        }

        public decimal Saldo6190
        {
            get { return _saldo6190; }
            set { _saldo6190 = value; }
        }

        public decimal Saldo91
        {
            get { return _saldo91; }
            set { _saldo91 = value; }
        }

        public string Saldo030Render
        {
            // "#,##0.00" groups thousands and keeps two decimals using the current culture's
            // separators, for example 1234.5 becomes "1,234.50", or "1,234.50%" when EsTotales is
            // true. The text is computed on every read.
            get { return Saldo030.ToString("#,##0.00") + (EsTotales ? "%" : ""); }
        }

        public string Saldo3160Render
        {
            get { return Saldo3160.ToString("#,##0.00") + (EsTotales ? "%" : ""); }
        }

        public string Saldo6190Render
        {
            get { return Saldo6190.ToString("#,##0.00") + (EsTotales ? "%" : ""); }
        }

        public string Saldo91Render
        {
            get { return Saldo91.ToString("#,##0.00") + (EsTotales ? "%" : ""); }
        }
    }

    /// <summary>
    /// A set of credit amounts that are stored independently; Disponible is not computed from
    /// LimiteCredito, Utilizado or the other amounts.
    /// </summary>
    public class InformacionCrediticia
    {
        /// <summary>
        /// DiasCredito is a string, not a number, so any text is accepted and nothing here parses
        /// it.
        /// </summary>
        private string _diasCredito;
        private decimal _limiteCredito;
        private decimal _utilizado;
        private decimal _vencido;
        private decimal _vencer;
        private decimal _disponible;


        public string DiasCredito
        {
            get { return _diasCredito; }
            set { _diasCredito = value; }
        }

        public decimal LimiteCredito
        {
            get { return _limiteCredito; }
            set { _limiteCredito = value; }
        }

        public decimal Utilizado
        {
            get { return _utilizado; }
            set { _utilizado = value; }
        }

        public decimal Vencido
        {
            get { return _vencido; }
            set { _vencido = value; }
        }

        public decimal Vencer
        {
            get { return _vencer; }
            set { _vencer = value; }
        }

        public decimal Disponible
        {
            get { return _disponible; }
            set { _disponible = value; }
        }
    }

    /// <summary>
    /// A dashboard of decimals for balances, bucket percentages and collection totals. All of them
    /// are filled from outside, and this class has no Render properties to format them.
    /// </summary>
    public class TableroCXC
    {
        private decimal _saldoFecha;
        private decimal _saldoFechaAnioAnterior;
        private decimal _saldo030;
        private decimal _saldo3160;
        private decimal _saldo6190;
        private decimal _saldo91;
        private decimal _porcentaje1;
        private decimal _porcentaje2;
        private decimal _porcentaje3;
        private decimal _porcentaje4;
        private decimal _cobranzaAnioActual;
        private decimal _cobranzaAnioAnterior;
        private decimal _pronosticoCobranzaAnioActual;
        private decimal _cobranzaMesActualAnioActual;
        private decimal _cobranzaMesAnteriorAnioActual;
        private decimal _cobranzaMesActualAnioAnterior;

        public decimal SaldoFecha
        {
            get { return _saldoFecha; }
            set { _saldoFecha = value; }
        }

        public decimal SaldoFechaAnioAnterior
        {
            get { return _saldoFechaAnioAnterior; }
            set { _saldoFechaAnioAnterior = value; }
        }

        public decimal Saldo030
        {
            get { return _saldo030; }
            set { _saldo030 = value; }
        }

        public decimal Saldo3160
        {
            get { return _saldo3160; }
            set { _saldo3160 = value; }
        }

        public decimal Saldo6190
        {
            get { return _saldo6190; }
            set { _saldo6190 = value; }
        }

        public decimal Saldo91
        {
            get { return _saldo91; }
            set { _saldo91 = value; }
        }

        /// <summary>
        /// The four Porcentaje values are stored separately from the Saldo buckets. Nothing here
        /// computes them or checks that they add up.
        /// </summary>
        public decimal Porcentaje1
        {
            get { return _porcentaje1; }
            set { _porcentaje1 = value; }
        }

        public decimal Porcentaje2
        {
            get { return _porcentaje2; }
            set { _porcentaje2 = value; }
        }

        public decimal Porcentaje3
        {
            get { return _porcentaje3; }
            set { _porcentaje3 = value; }
        }

        public decimal Porcentaje4
        {
            get { return _porcentaje4; }
            set { _porcentaje4 = value; }
        }

        public decimal CobranzaAnioActual
        {
            get { return _cobranzaAnioActual; }
            set { _cobranzaAnioActual = value; }
        }

        public decimal CobranzaAnioAnterior
        {
            get { return _cobranzaAnioAnterior; }
            set { _cobranzaAnioAnterior = value; }
        }

        /// <summary>
        /// The forecast is a stored figure; this class does not calculate it from the other
        /// collection totals.
        /// </summary>
        public decimal PronosticoCobranzaAnioActual
        {
            get { return _pronosticoCobranzaAnioActual; }
            set { _pronosticoCobranzaAnioActual = value; }
        }

        public decimal CobranzaMesActualAnioActual
        {
            get { return _cobranzaMesActualAnioActual; }
            set { _cobranzaMesActualAnioActual = value; }
        }

        public decimal CobranzaMesAnteriorAnioActual
        {
            get { return _cobranzaMesAnteriorAnioActual; }
            set { _cobranzaMesAnteriorAnioActual = value; }
        }

        public decimal CobranzaMesActualAnioAnterior
        {
            get { return _cobranzaMesActualAnioAnterior; }
            set { _cobranzaMesActualAnioAnterior = value; }
        }
    }
}
