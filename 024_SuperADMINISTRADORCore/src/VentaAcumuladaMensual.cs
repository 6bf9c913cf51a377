/*
 * Flat row for a month-by-month comparison between two years, holding the month number and name,
 * two decimal values named by year, and their difference in currency and in percent. Every
 * property is a plain get/set.
 */
namespace SuperADMINISTRADOR.Core
{
    public class VentaAcumuladaMensual
    {
        #region Atributos
        private int _numeroMes;

        private string _mes;

        private decimal _anio1;

        private decimal _anio2;

        private decimal _diferenciaPesos;

        private decimal _diferenciaPorcentaje;
        #endregion

        #region Propiedades

        public int NumeroMes
        {
            get { return _numeroMes; }
            set { _numeroMes = value; }
        }

        public string Mes
        {
            get { return _mes; }
            set { _mes = value; }
        }

        /// <summary>
        /// Anio1 and Anio2 are decimals here, unlike the int fields of the same names in
        /// VentaAcumuladaMensualDetalle.
        /// </summary>
        public decimal Anio1
        {
            get { return _anio1; }
            set { _anio1 = value; }
        }

        public decimal Anio2
        {
            get { return _anio2; }
            set { _anio2 = value; }
        }

        /// <summary>
        /// Both differences are stored as given and not computed from Anio1 and Anio2, so they must
        /// be set alongside those values.
        /// </summary>
        public decimal DiferenciaPesos
        {
            get { return _diferenciaPesos; }
            set { _diferenciaPesos = value; }
        }

        public decimal DiferenciaPorcentaje
        {
            get { return _diferenciaPorcentaje; }
            set { _diferenciaPorcentaje = value; }
        }
        #endregion
    }
}
