/*
 * Holds one month's accumulated movements for an accounting account: month number and name,
 * opening balance, charges, credits and closing balance. Each amount also has a grouped
 * two-decimal string for display. SaldoActual is stored as given and is not derived from the other
 * three amounts. No property raises change notifications; the list class only reports rows being
 * added or removed.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Collections.ObjectModel;
using System.Windows.Resources;

namespace SuperADMINISTRADOR.UI.Core
{
    public class AcumuladoMensualCuentaContable
    {
        private int _mes;
        private string _nombreMes;
        private decimal _saldoAnterior;
        private decimal _cargos;
        private decimal _abonos;
        /// <summary>
        /// Set on its own, since nothing here keeps it equal to SaldoAnterior adjusted by Cargos
        /// and Abonos.
        /// </summary>
        private decimal _saldoActual;
       

        public int Mes
        {
            get { return _mes; }
            set { _mes = value; }
        }

        public string NombreMes
        {
            get { return _nombreMes; }
            set { _nombreMes = value; }
        }

        public decimal SaldoAnterior
        {
            get { return _saldoAnterior; }
            set { _saldoAnterior = value; }
        }

        public decimal Cargos
        {
            get { return _cargos; }
            set { _cargos = value; }
        }

        public decimal Abonos
        {
            get { return _abonos; }
            set { _abonos = value; }
        }

        public decimal SaldoActual
        {
            get { return _saldoActual; }
            set { _saldoActual = value; }
        }

        public string SaldoAnteriorRender
        {
            // Thousands separators and exactly two decimals, with the rest rounded off:
            // 1234567.891 gives "1,234,567.89" and 0 gives "0.00". Separators follow the current
            // culture.
            get { return SaldoAnterior.ToString("#,##0.00"); }
        }

        public string CargosRender
        {
            get { return Cargos.ToString("#,##0.00"); }
        }

        public string AbonosRender
        {
            get { return Abonos.ToString("#,##0.00"); }
        }

        public string SaldoActualRender
        {
            get { return SaldoActual.ToString("#,##0.00"); }
        }

        public string AuxiliarRender
        {
            // The same fixed relative image path is returned for every row, whatever the data
            // holds.
            get { return "Content/Imagenes/borrar_renglon.png"; }
        }
    }

    /// <summary>
    /// Observable list of months, so a bound grid sees rows added or removed.
    /// </summary>
    public class ListaAcumuladoMensualCuentaContable : ObservableCollection<AcumuladoMensualCuentaContable>
    {
        public ListaAcumuladoMensualCuentaContable()
        {
        }
    }
}
