/*
 * Holds monthly accumulated figures for a cost centre report and provides an observable list of
 * months. Each month carries an opening balance split into debtor and creditor, the month's
 * charges and credits, and a closing balance split the same way, with render properties that
 * format them for display.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class AcumuladoMensualCentroCosto
    {
        
        /// <summary>
        /// Mes and NombreMes are set independently; nothing here maps the number to the name.
        /// </summary>
        private int _mes;
        public int Mes
        {
            get { return _mes; }
            set { _mes = value; }
        }

        private string _nombreMes;
        public string NombreMes
        {
            get { return _nombreMes; }
            set { _nombreMes = value; }
        }

        /// <summary>
        /// Debtor and creditor sides are kept in separate fields. The closing balance is stored as
        /// given, not computed from the opening balance, Cargos and Abonos.
        /// </summary>
        private decimal _saldoAnteriorDeudor;
        public decimal SaldoAnteriorDeudor
        {
            get { return _saldoAnteriorDeudor; }
            set { _saldoAnteriorDeudor = value; }
        }

        private decimal _saldoAnteriorAcreedor;
        public decimal SaldoAnteriorAcreedor
        {
            get { return _saldoAnteriorAcreedor; }
            set { _saldoAnteriorAcreedor = value; }
        }

        private decimal _cargos;
        public decimal Cargos
        {
            get { return _cargos; }
            set { _cargos = value; }
        }

        private decimal _abonos;
        public decimal Abonos
        {
            get { return _abonos; }
            set { _abonos = value; }
        }

        private decimal _saldoActualDeudor;
        public decimal SaldoActualDeudor
        {
            get { return _saldoActualDeudor; }
            set { _saldoActualDeudor = value; }
        }

        private decimal _saldoActualAcreedor;
        public decimal SaldoActualAcreedor
        {
            get { return _saldoActualAcreedor; }
            set { _saldoActualAcreedor = value; }
        }
        /// <summary>
        /// Unlike renders that blank zero, these always format, so zero shows as "0.00" and 2500 as
        /// "2,500.00" under a comma-and-dot culture.
        /// </summary>
        public string SaldoAnteriorDeudorRender
        {
            get { return this.SaldoAnteriorDeudor.ToString("#,##0.00"); }
        }
        public string SaldoAnteriorAcreedorRender
        {
            get { return SaldoAnteriorAcreedor.ToString("#,##0.00"); }
        }
        public string CargosRender
        {
            get { return Cargos.ToString("#,##0.00"); }
        }
        public string AbonosRender
        {
            get { return Abonos.ToString("#,##0.00"); }
        }
        public string SaldoActualDeudorRender
        {
            get { return SaldoActualDeudor.ToString("#,##0.00"); }
        }
        public string SaldoActualAcreedorRender
        {
            get { return SaldoActualAcreedor.ToString("#,##0.00"); }
        }
        /// <summary>
        /// Returns the same image path for every month, whatever the figures.
        /// </summary>
        public string AuxiliarRender
        {
            get { return "Content/Imagenes/borrar_renglon.png"; }
        }
    }

    public class ListaAcumuladoMensualCentroCosto : ObservableCollection<AcumuladoMensualCentroCosto>
    {
    }
}
