/*
 * Carries thirteen decimal figures for production, goals, forecasts and percentages by year and by
 * month. It is a plain container: it does not derive from PropertyChange, no setter raises a
 * notification, and no property is computed from another.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class TableroProduccion
    {
        #region Declaraciones

        private decimal _produccionAnioActual;
        /// <summary>
        /// ProduccionAnioAnteriorCompleto and ProduccionAnioAnterior are two separate fields;
        /// neither is filled from the other.
        /// </summary>
        private decimal _produccionAnioAnteriorCompleto;
        private decimal _metaAnual;
        private decimal _pronosticoAnual;
        /// <summary>
        /// The percentage fields are stored as given, not derived here from production and goal.
        /// Setting MetaAnual to 1000 and ProduccionAnioActual to 250 leaves
        /// PorcentajeCumplidoAnioActual at whatever was last assigned, 0 by default. Whether they
        /// hold fractions or whole percentages is decided by the code that fills them.
        /// </summary>
        private decimal _porcentajeCumplidoAnioActual;
        private decimal _porcentajePronosticoMetaAnual;
        private decimal _produccionMesActual;
        private decimal _produccionAnioAnterior;
        private decimal _produccionMesAnterior;
        private decimal _metaMensual;
        private decimal _porcentajeCumplidoMensual;
        private decimal _porcentajePronosticoMetaMensual;
        /// <summary>
        /// PronosticoMensual is separate from PronosticoAnual; nothing here derives one from the
        /// other.
        /// </summary>
        private decimal _pronosticoMensual;
        #endregion

        #region Propiedades

        public decimal ProduccionAnioActual
        {
            get { return _produccionAnioActual; }
            set { _produccionAnioActual = value; }
        }

        public decimal ProduccionAnioAnteriorCompleto
        {
            get { return _produccionAnioAnteriorCompleto; }
            set { _produccionAnioAnteriorCompleto = value; }
        }

        public decimal MetaAnual
        {
            get { return _metaAnual; }
            set { _metaAnual = value; }
        }

        public decimal PronosticoAnual
        {
            get { return _pronosticoAnual; }
            set { _pronosticoAnual = value; }
        }

        public decimal PorcentajeCumplidoAnioActual
        {
            get { return _porcentajeCumplidoAnioActual; }
            set { _porcentajeCumplidoAnioActual = value; }
        }

        public decimal PorcentajePronosticoMetaAnual
        {
            get { return _porcentajePronosticoMetaAnual; }
            set { _porcentajePronosticoMetaAnual = value; }
        }

        public decimal ProduccionMesActual
        {
            get { return _produccionMesActual; }
            set { _produccionMesActual = value; }
        }

        public decimal ProduccionAnioAnterior
        {
            get { return _produccionAnioAnterior; }
            set { _produccionAnioAnterior = value; }
        }

        public decimal ProduccionMesAnterior
        {
            get { return _produccionMesAnterior; }
            set { _produccionMesAnterior = value; }
        }

        public decimal MetaMensual
        {
            get { return _metaMensual; }
            set { _metaMensual = value; }
        }

        public decimal PorcentajeCumplidoMensual
        {
            get { return _porcentajeCumplidoMensual; }
            set { _porcentajeCumplidoMensual = value; }
        }

        public decimal PorcentajePronosticoMetaMensual
        {
            get { return _porcentajePronosticoMetaMensual; }
            set { _porcentajePronosticoMetaMensual = value; }
        }

        public decimal PronosticoMensual
        {
            get { return _pronosticoMensual; }
            set { _pronosticoMensual = value; }
        }

        #endregion

        #region Constructores

        /// <summary>
        /// Leaves every figure at 0m; callers assign each one after construction.
        /// </summary>
        public TableroProduccion()
        { }
        #endregion
     }
}
