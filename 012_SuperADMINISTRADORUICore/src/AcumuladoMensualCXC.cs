/*
 * Holds one month's figures for a row: the NombreMes text and four decimal amounts, SaldoAnterior,
 * Cargos, Abonos and SaldoActual, each a plain stored value with no validation. The Render
 * properties turn the amounts into display strings on every read, and two more return fixed
 * relative image paths.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class AcumuladoMensualCXC
    {
        private string _nombreMes;
        private decimal _saldoAnterior;
        private decimal _cargos;
        private decimal _abonos;
        /// <summary>
        /// SaldoActual is stored as given; nothing here derives it from SaldoAnterior, Cargos and
        /// Abonos, so the code that fills the row keeps them consistent.
        /// </summary>
        private decimal _saldoActual;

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

        /// <summary>
        /// Grouped thousands and exactly two decimals, using the current culture's separators, e.g.
        /// 1234.5 → "1,234.50" and 0 → "0.00".
        /// </summary>
        public string SaldoAnteriorRender
        {
            get { return this.SaldoAnterior.ToString("#,##0.00"); }
        }

        public string CargosRender
        {
            get { return this.Cargos.ToString("#,##0.00"); }
        }

        public string AbonosRender
        {
            get { return this.Abonos.ToString("#,##0.00"); }
        }

        public string SaldoActualRender
        {
            get { return this.SaldoActual.ToString("#,##0.00"); }
        }

        public string AuxiliarRender
        {
            get { return "Content/Imagenes/insertar_renglon.png"; }
        }

        public string SaldosRender
        {
            get { return "Content/Imagenes/totales_reportes.png"; }
        }

        
    }
}
