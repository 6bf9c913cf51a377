/*
 * Flattens one inventory snapshot row for suggested purchases. The row holds company and branch
 * keys with names, an account key, a date split into year, month and day, the article key and
 * name, and stock, average cost and cost amount. It is a plain class with no attributes, and its
 * properties only read and write their fields. Any relation among the figures is left to whoever
 * fills the row.
 */
namespace SuperADMINISTRADOR.Core
{
    public class CompraSugeridaExistenciasPeriodo
    {
        #region Atributos

        /// <summary>
        /// These first five fields lack the underscore prefix used by the rest, but they behave the
        /// same.
        /// </summary>
        private int claveEmpresa;
        private string nombreEmpresa;
        private int claveSucursal;
        private string nombreSucursal;
        private int claveCuenta;
        /// <summary>
        /// Year, month and day are three independent ints with no validation. A value such as Mes
        /// 13 or Dia 0 is stored without complaint, and no DateTime is ever built from them.
        /// </summary>
        private int _anio;
        private int _mes;
        private int _dia;
        /// <summary>
        /// The article key is a string, while the company, branch and account keys are ints.
        /// </summary>
        private string _claveArticulo;
        private string _nombreArticulo;
        private decimal _existencia;
        private decimal _costoPromedio;
        /// <summary>
        /// This value is not computed. With Existencia 10 and CostoPromedio 2.5 it keeps whatever
        /// was assigned rather than becoming 25, so callers must set it consistently.
        /// </summary>
        private decimal _importeCosto;

        #endregion

        #region Constructores

        public CompraSugeridaExistenciasPeriodo()
        {

        }

        #endregion

        #region Propiedades

        public int ClaveEmpresa
        {
            get
            {
                return claveEmpresa;
            }
            set
            {
                claveEmpresa = value;
            }
        }

        public string NombreEmpresa
        {
            get
            {
                return nombreEmpresa;
            }
            set
            {
                nombreEmpresa = value;
            }
        }

        public int ClaveSucursal
        {
            get
            {
                return claveSucursal;
            }
            set
            {
                claveSucursal = value;
            }
        }

        public string NombreSucursal
        {
            get
            {
                return nombreSucursal;
            }
            set
            {
                nombreSucursal = value;
            }
        }

        public int ClaveCuenta
        {
            get
            {
                return claveCuenta;
            }
            set
            {
                claveCuenta = value;
            }
        }

        public int Anio
        {
            get
            {
                return _anio;
            }
            set
            {
                _anio = value;
            }
        }

        /// <summary>
        /// This property shares its name with the Mes type used by AsignacionPresupuestoSucursal
        /// but is a plain int. Inside this class, the name refers to this property.
        /// </summary>
        public int Mes
        {
            get
            {
                return _mes;
            }
            set
            {
                _mes = value;
            }
        }

        public int Dia
        {
            get
            {
                return _dia;
            }
            set
            {
                _dia = value;
            }
        }

        public string ClaveArticulo
        {
            get
            {
                return _claveArticulo;
            }
            set
            {
                _claveArticulo = value;
            }
        }

        public string NombreArticulo
        {
            get
            {
                return _nombreArticulo;
            }
            set
            {
                _nombreArticulo = value;
            }
        }

        public decimal Existencia
        {
            get
            {
                return _existencia;
            }
            set
            {
                _existencia = value;
            }
        }

        public decimal CostoPromedio
        {
            get
            {
                return _costoPromedio;
            }
            set
            {
                _costoPromedio = value;
            }
        }

        public decimal ImporteCosto
        {
            get
            {
                return _importeCosto;
            }
            set
            {
                _importeCosto = value;
            }
        }

        #endregion
    }
}
