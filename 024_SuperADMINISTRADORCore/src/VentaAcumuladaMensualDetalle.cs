/*
 * Detail row for a monthly sales comparison by category, holding the month name, two years, the
 * sales for each year and their differences. NumeroMes and DiferenciaPesos are computed on read
 * from other members, while the remaining properties are plain get/set over private fields.
 */
namespace SuperADMINISTRADOR.Core
{
    public class VentaAcumuladaMensualDetalle
    {
        #region Atributos
        private string _mes;

        private int _anio1;

        private int _anio2;

        private string _nombreCategoria;

        private decimal _ventasAnio1;

        private decimal _ventasAnio2;

        private decimal _diferenciaPesos;

        private decimal _diferenciaPorcentaje;
        #endregion

        #region Propiedades
        /// <summary>
        /// Maps the month name to 1–12 by exact match against upper-case Spanish names, so "MARZO"
        /// gives 3. Anything else, including "marzo", a name with surrounding spaces, or null,
        /// gives 0. There is no setter, so change Mes to change this value.
        /// </summary>
        public int NumeroMes
        {
            get
            {
                switch (Mes)
                {
                    case "ENERO":
                        return 1;
                    case "FEBRERO":
                        return 2;
                    case "MARZO":
                        return 3;
                    case "ABRIL":
                        return 4;
                    case "MAYO":
                        return 5;
                    case "JUNIO":
                        return 6;
                    case "JULIO":
                        return 7;
                    case "AGOSTO":
                        return 8;
                    case "SEPTIEMBRE":
                        return 9;
                    case "OCTUBRE":
                        return 10;
                    case "NOVIEMBRE":
                        return 11;
                    case "DICIEMBRE":
                        return 12;
                    default:
                        return 0;
                }
            }
        }
        public string Mes
        {
            get { return _mes; }
            set { _mes = value; }
        }

        public int Anio1
        {
            get { return _anio1; }
            set { _anio1 = value; }
        }

        public int Anio2
        {
            get { return _anio2; }
            set { _anio2 = value; }
        }

        public string NombreCategoria
        {
            get { return _nombreCategoria; }
            set { _nombreCategoria = value; }
        }

        public decimal VentasAnio1
        {
            get { return _ventasAnio1; }
            set { _ventasAnio1 = value; }
        }

        public decimal VentasAnio2
        {
            get { return _ventasAnio2; }
            set { _ventasAnio2 = value; }
        }

        public decimal DiferenciaPesos
        {
            // Recomputed on each read from the two sales figures. VentasAnio1 = 1000 and
            // VentasAnio2 = 1250 give 250, while 1000 and 800 give -200.
            get { return VentasAnio2 - VentasAnio1; }
            set { _diferenciaPesos = value; }
        }

        /// <summary>
        /// Unlike DiferenciaPesos, the percentage is only stored, so it is not refreshed when the
        /// sales figures change.
        /// </summary>
        public decimal DiferenciaPorcentaje
        {
            get { return _diferenciaPorcentaje; }
            set { _diferenciaPorcentaje = value; }
        }
        #endregion
    }
}
