/*
 * Holds the schedule and scope of a programmed kardex regeneration: selected months and weekdays,
 * a day of month, an optional specific date, a start time and a days value, string filters for
 * company, branch, inventory account, category and article, and fields that track the run's
 * status. Unlike most classes here it has no base class and raises no change notifications. Every
 * property is a plain get/set over its field with no validation.
 */
using System;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ConfiguracionRegeneraciondeKardexProgramada
    {
        private Int32 _id;
        /// <summary>
        /// Twelve month flags, Enero through Diciembre, all false by default; nothing here requires
        /// at least one of them to be true or relates them to the weekday flags.
        /// </summary>
        private Boolean _enero;
        private Boolean _febrero;
        private Boolean _marzo;
        private Boolean _abril;
        private Boolean _mayo;
        private Boolean _junio;
        private Boolean _julio;
        private Boolean _agosto;
        private Boolean _septiembre;
        private Boolean _octubre;
        private Boolean _noviembre;
        private Boolean _diciembre;

        /// <summary>
        /// Seven weekday flags listed from Domingo to Sabado; like the months, they default to
        /// false and are independent of each other.
        /// </summary>
        private Boolean _domingo;
        private Boolean _lunes;
        private Boolean _martes;
        private Boolean _miercoles;
        private Boolean _jueves;
        private Boolean _viernes;
        private Boolean _sabado;

        /// <summary>
        /// Plain Int32 with no range check, so 0 (its default) or values above 31 are stored as
        /// given.
        /// </summary>
        private Int32 _cadaMesElDia;
        /// <summary>
        /// Nullable, so null means no specific date is set, which is distinct from any default
        /// DateTime value.
        /// </summary>
        private DateTime? _fechaEspecifica;
        /// <summary>
        /// Kept as text and not parsed here, so its format is up to the code that reads it.
        /// </summary>
        private String _horaInicioProceso;
        /// <summary>
        /// Also text rather than a number; any conversion happens outside this class.
        /// </summary>
        private String _diasARegenerar;
        private Boolean _soloCalculodeExistencias;

        /// <summary>
        /// The scope filters are raw strings, not the EmpresaDTO or SucursalDTO objects that other
        /// classes in this namespace use.
        /// </summary>
        private String _empresa;
        private String _sucursal;
        private String _cuentadeInventario;
        private String _categoria;
        private String _articulo;

        /// <summary>
        /// Status fields kept alongside the schedule: an in-progress flag, a nullable completion
        /// time, a service path and free-text notes.
        /// </summary>
        private Boolean _enProceso;
        private DateTime? _fechaProcesoRealizado;
        private String _rutaServicioWindows;
        private String _observacionesyErrores;

        public Int32 Id { get { return _id; } set { _id = value; } }
        public Boolean Enero { get { return _enero; } set { _enero = value; } }
        public Boolean Febrero { get { return _febrero; } set { _febrero = value; } }
        public Boolean Marzo { get { return _marzo; } set { _marzo = value; } }
        public Boolean Abril { get { return _abril; } set { _abril = value; } }
        public Boolean Mayo { get { return _mayo; } set { _mayo = value; } }
        public Boolean Junio { get { return _junio; } set { _junio = value; } }
        public Boolean Julio { get { return _julio; } set { _julio = value; } }
        public Boolean Agosto { get { return _agosto; } set { _agosto = value; } }
        public Boolean Septiembre { get { return _septiembre; } set { _septiembre = value; } }
        public Boolean Octubre { get { return _octubre; } set { _octubre = value; } }
        public Boolean Noviembre { get { return _noviembre; } set { _noviembre = value; } }
        public Boolean Diciembre { get { return _diciembre; } set { _diciembre = value; } }

        public Boolean Domingo { get { return _domingo; } set { _domingo = value; } }
        public Boolean Lunes { get { return _lunes; } set { _lunes = value; } }
        public Boolean Martes { get { return _martes; } set { _martes = value; } }
        public Boolean Miercoles { get { return _miercoles; } set { _miercoles = value; } }
        public Boolean Jueves { get { return _jueves; } set { _jueves = value; } }
        public Boolean Viernes { get { return _viernes; } set { _viernes = value; } }
        public Boolean Sabado { get { return _sabado; } set { _sabado = value; } }

        public Int32 CadaMesElDia { get { return _cadaMesElDia; } set { _cadaMesElDia = value; } }
        public DateTime? FechaEspecifica { get { return _fechaEspecifica; } set { _fechaEspecifica = value; } }
        public String HoraInicioProceso { get { return _horaInicioProceso; } set { _horaInicioProceso = value; } }
        public String DiasARegenerar { get { return _diasARegenerar; } set { _diasARegenerar = value; } }
        public Boolean SoloCalculodeExistencias { get { return _soloCalculodeExistencias; } set { _soloCalculodeExistencias = value; } }

        public String Empresa { get { return _empresa; } set { _empresa = value; } }
        public String Sucursal { get { return _sucursal; } set { _sucursal = value; } }
        public String CuentadeInventario { get { return _cuentadeInventario; } set { _cuentadeInventario = value; } }
        public String Categoria { get { return _categoria; } set { _categoria = value; } }
        public String Articulo { get { return _articulo; } set { _articulo = value; } }
        public Boolean EnProceso { get { return _enProceso; } set { _enProceso = value; } }
        public DateTime? FechaProcesoRealizado { get { return _fechaProcesoRealizado; } set { _fechaProcesoRealizado = value; } }
        public String RutaServicioWindows { get { return _rutaServicioWindows; } set { _rutaServicioWindows = value; } }
        public string ObservacionesyErrores { get { return _observacionesyErrores; } set { _observacionesyErrores = value; } }
    }
}
