/*
 * Carries the parameters for a report run: a date range, an optional single day, a company string
 * and a flag to restrict the work to this period. Unlike the other types here it does not derive
 * from PropertyChange, so its setters only store values and raise no notifications.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class rptContabilidadUltimaFechaUI
    {
        System.DateTime _fechaInicio;
        System.DateTime _fechaFin;
        string _empresa;
        bool _trabajarSoloEstePeriodo;

        public rptContabilidadUltimaFechaUI()
        {
            // On a fresh instance the field is always null here, so Empresa starts as an empty
            // string rather than null.
            if (this.Empresa == null)
            {
                this.Empresa = "";
            }
        }


        public System.DateTime FechaInicio
        {
            get
            {
                return _fechaInicio;
            }
            set
            {
                _fechaInicio = value;
            }
        }
        public System.DateTime FechaFin
        {
            get
            {
                return _fechaFin;
            }
            set
            {
                _fechaFin = value;
            }
        }
        public string Empresa
        {
            get
            {
                return _empresa;
            }
            set
            {
                _empresa = value;
            }
        }
        /// <summary>
        /// Nullable, so it stays null until set, unlike FechaInicio and FechaFin, which default to
        /// DateTime.MinValue.
        /// </summary>
        public System.Nullable<System.DateTime> FechaDia
        {
            get;
            set;
        }
        public bool TrabajarSoloEstePeriodo
        {
            get
            {
                return _trabajarSoloEstePeriodo;
            }
            set
            {
                _trabajarSoloEstePeriodo = value;
            }
        }

    }
}
