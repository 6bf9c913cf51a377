/*
 * Holds one month's purchase comparison for a vehicle between two years, with the month given as a
 * name. NumeroMes turns that name into a month number, and DiferenciaPesos is derived from the two
 * purchase totals; the other values are stored as assigned.
 */
namespace SuperADMINISTRADOR.Core
{
    public class VehiculoAcumuladaMensualDetalle
    {
        #region Miembros
        private string _mes;
        private int _anio1;
        private int _anio2;
        private string _nombreVehiculo;
        private string _nombreDetalle;
        private decimal _comprasAnio1;
        private decimal _comprasAnio2;
        private decimal _diferenciaPesos;
        private decimal _diferenciaPorcentaje;
        #endregion

        #region Propiedades
        /// <summary>
        /// Matching is exact and case-sensitive. "MARZO" gives 3, while "Marzo", a padded name or
        /// null fall to the default and give 0, so ascending sorts by this value put unmatched rows
        /// first.
        /// </summary>
        public int NumeroMes
        {
            get
            {
                switch (this.Mes)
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
        public string Mes { get { return _mes; } set { _mes = value; } }

        public int Anio1 { get { return _anio1; } set { _anio1 = value; } }

        public int Anio2 { get { return _anio2; } set { _anio2 = value; } }

        public string NombreVehiculo { get { return _nombreVehiculo; } set { _nombreVehiculo = value; } }

        public string NombreDetalle { get { return _nombreDetalle; } set { _nombreDetalle = value; } }

        public decimal ComprasAnio1 { get { return _comprasAnio1; } set { _comprasAnio1 = value; } }

        public decimal ComprasAnio2 { get { return _comprasAnio2; } set { _comprasAnio2 = value; } }

        /// <summary>
        /// The getter always returns ComprasAnio2 minus ComprasAnio1 and ignores _diferenciaPesos.
        /// With 1200 in year one and 1500 in year two it gives 300, and a drop in purchases gives a
        /// negative value.
        /// </summary>
        public decimal DiferenciaPesos { get { return (ComprasAnio2 - ComprasAnio1); } set { _diferenciaPesos = value; } }

        /// <summary>
        /// Stored as assigned, not derived from the totals.
        /// </summary>
        public decimal DiferenciaPorcentaje { get { return _diferenciaPorcentaje; } set { _diferenciaPorcentaje = value; } }
        #endregion
    }
}
