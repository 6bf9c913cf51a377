/*
 * Holds a dashboard's production figures at two scales, year and month: actual production,
 * prior-period production, goal, forecast, percent of goal reached and percent of goal forecast.
 * Every value is a decimal stored as assigned, so percentages and forecasts are not derived here
 * from the production and goal figures. The caller computes them and must keep them consistent.
 */
namespace SuperADMINISTRADOR.Core
{
    public class TableroProduccion
    {
        #region Miembros
        private decimal _produccionAnioActual;
        /// <summary>
        /// ProduccionAnioAnteriorCompleto and ProduccionAnioAnterior are separate fields, so a
        /// maintainer must pick the right one. Nothing here ties either of them to the current-year
        /// figure.
        /// </summary>
        private decimal _produccionAnioAnteriorCompleto;
        private decimal _metaAnual;
        private decimal _pronosticoAnual;
        /// <summary>
        /// The class sets no scale for percentages, so whether 0.85 or 85 is stored depends on the
        /// code that fills it.
        /// </summary>
        private decimal _porcentajeCumplidoAnioActual;
        private decimal _porcentajePronosticoMetaAnual;
        private decimal _produccionMesActual;
        private decimal _produccionAnioAnterior;
        private decimal _produccionMesAnterior;
        /// <summary>
        /// The monthly fields follow the annual ones, and like them each reads as zero until
        /// assigned.
        /// </summary>
        private decimal _metaMensual;
        private decimal _porcentajeCumplidoMensual;
        private decimal _porcentajePronosticoMetaMensual;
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
    }
}
