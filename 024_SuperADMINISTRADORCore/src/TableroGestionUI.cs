/*
 * Holds a dashboard's selected period as an optional Fecha and a FechaRender text. From that text
 * it derives the first day of the month, the first day of the year and the last day of the month.
 * The three derived dates are recomputed on every read through ObtenerFechaString. They have empty
 * setters and no DataMember, so they are neither stored nor serialized. Fecha plays no part in
 * them.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class TableroGestionUI
    {
        #region Miembros
        private DateTime? _fecha;
        private string _fechaRender;
        private bool _sinGrenetina;
        #endregion

        #region Constructor
        public TableroGestionUI() { }
        #endregion

        #region Propiedades

        [DataMember]
        public DateTime? Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }

        [DataMember]
        public String FechaRender
        {
            get { return _fechaRender; }
            set { _fechaRender = value; }
        }

        public DateTime FechaInicio
        {
            get
            {
                DateTime c = ObtenerFechaString(_fechaRender);
                DateTime f = new DateTime(c.Year, c.Month, 1);
                return f;
            }
            // The setter discards any value, so assigning FechaInicio has no effect. To change the
            // period, set FechaRender instead.
            set { }
        }

        public DateTime FechaInicioAcumulado
        {
            get
            {
                DateTime c = ObtenerFechaString(_fechaRender);
                DateTime f = new DateTime(c.Year, 1, 1);
                return f;
            }
            set { }
        }

        public DateTime FechaFin
        {
            get
            {
                DateTime c = ObtenerFechaString(_fechaRender);
                // DateTime.DaysInMonth returns the real last day. For example, month 04 gives day
                // 30, and month 02 gives 29 in a leap year and 28 otherwise.
                DateTime f = new DateTime(c.Year, c.Month, DateTime.DaysInMonth(c.Year, c.Month));
                return f;
            }
            set { }
        }

        /// <summary>
        /// Reads the first eight characters as year (positions 0-3), month (4-5) and day (6-7)
        /// digits. A null text throws NullReferenceException, a shorter one
        /// ArgumentOutOfRangeException, and non-digits FormatException. An out-of-range month or
        /// day throws ArgumentOutOfRangeException, even though the callers then use only the year
        /// and month.
        /// </summary>
        private DateTime ObtenerFechaString(String fecha) {
            return new DateTime(Convert.ToInt32(fecha.Substring(0, 4)),
                Convert.ToInt32(fecha.Substring(4, 2)),
                Convert.ToInt32(fecha.Substring(6, 2)));
        }

        [DataMember]
        public bool SinGrenetina
        {
            get { return _sinGrenetina; }
            set { _sinGrenetina = value; }
        }
        #endregion
    }
    public class ListaTableroGestionUI : ObservableCollection<TableroGestionUI>
    {
        public ListaTableroGestionUI() { }
    }
}
