/*
 * Describes a scheduled kardex regeneration. The schedule uses month flags, weekday flags, a day
 * of the month, a specific date and a start hour. The scope uses company, branch, inventory
 * account, category and article filters, a days value and a stock-only option. The state is an
 * in-progress flag, the date last done, a service path and a text of observations and errors.
 * Everything is stored as given, and no member combines the schedule fields or checks them against
 * each other. A specific date with no month flag set is therefore representable.
 */
using System;

namespace SuperADMINISTRADOR.Core
{
	/// <summary>
	/// ConfiguracionRegeneraciondeKardexProgramada
	/// </summary>
	public class ConfiguracionRegeneraciondeKardexProgramada
	{
        private int _id;
        /// <summary>
        /// Twelve month flags, Enero through Diciembre; each starts false and none is required to
        /// be set.
        /// </summary>
        private bool _enero;
        private bool _febrero;
        private bool _marzo;
        private bool _abril;
        private bool _mayo;
        private bool _junio;
        private bool _julio;
        private bool _agosto;
        private bool _septiembre;
        private bool _octubre;
        private bool _noviembre;
        private bool _diciembre;
        /// <summary>
        /// Seven weekday flags starting with Domingo, kept apart from the month flags, so any mix
        /// of the two sets is stored without being rejected.
        /// </summary>
        private bool _domingo;
        private bool _lunes;
        private bool _martes;
        private bool _miercoles;
        private bool _jueves;
        private bool _viernes;
        private bool _sabado;
        /// <summary>
        /// A plain int with no range check: 0 (the default), 31 or a negative value are all stored
        /// unchanged, and nothing here adjusts 31 for a 30-day month.
        /// </summary>
        private int _cadaMesElDia;
        /// <summary>
        /// Null means no specific date was set; it is not replaced by DateTime.MinValue.
        /// </summary>
        private DateTime? _fechaEspecifica;
        /// <summary>
        /// The start hour is text such as "08:30" and stays unparsed here, so a malformed value is
        /// not detected by this class.
        /// </summary>
        private string _horaInicioProceso;
        /// <summary>
        /// Also a string rather than a number, so a value such as "30" is neither validated nor
        /// converted here.
        /// </summary>
        private string _diasARegenerar;
        private bool _soloCalculodeExistencias;
        /// <summary>
        /// The scope filters are all strings, including _idArticulo beside _articulo; null or empty
        /// filters are stored as is, with no meaning assigned here.
        /// </summary>
        private string _empresa;
        private string _sucursal;
        private string _cuentadeInventario;
        private string _categoria;
        private string _articulo;
        private string _idArticulo;
        /// <summary>
        /// EnProceso and FechaProcesoRealizado are separate fields, so nothing keeps them in step;
        /// for example, writing a date does not clear the flag.
        /// </summary>
        private bool _enProceso;
        private DateTime? _fechaProcesoRealizado;
        /// <summary>
        /// Path and message text are free strings, with no length limit set by this class.
        /// </summary>
        private string _rutaServicioWindows;
        private string _observacionesyErrores;

        public int Id
        {
          get { return _id; }
          set { _id = value; }
        }

        public bool Enero
        {
          get { return _enero; }
          set { _enero = value; }
        }

        public bool Febrero
        {
          get { return _febrero; }
          set { _febrero = value; }
        }

        public bool Marzo
        {
          get { return _marzo; }
          set { _marzo = value; }
        }

        public bool Abril
        {
          get { return _abril; }
          set { _abril = value; }
        }

        public bool Mayo
        {
          get { return _mayo; }
          set { _mayo = value; }
        }

        public bool Junio
        {
          get { return _junio; }
          set { _junio = value; }
        }

        public bool Julio
        {
          get { return _julio; }
          set { _julio = value; }
        }

        public bool Agosto
        {
          get { return _agosto; }
          set { _agosto = value; }
        }

        public bool Septiembre
        {
          get { return _septiembre; }
          set { _septiembre = value; }
        }

        public bool Octubre
        {
          get { return _octubre; }
          set { _octubre = value; }
        }

        public bool Noviembre
        {
          get { return _noviembre; }
          set { _noviembre = value; }
        }

        public bool Diciembre
        {
          get { return _diciembre; }
          set { _diciembre = value; }
        }

        public bool Domingo
        {
          get { return _domingo; }
          set { _domingo = value; }
        }

        public bool Lunes
        {
          get { return _lunes; }
          set { _lunes = value; }
        }

        public bool Martes
        {
          get { return _martes; }
          set { _martes = value; }
        }

        public bool Miercoles
        {
          get { return _miercoles; }
          set { _miercoles = value; }
        }

        public bool Jueves
        {
          get { return _jueves; }
          set { _jueves = value; }
        }

        public bool Viernes
        {
          get { return _viernes; }
          set { _viernes = value; }
        }

        public bool Sabado
        {
          get { return _sabado; }
          set { _sabado = value; }
        }

        public int CadaMesElDia
        {
          get { return _cadaMesElDia; }
          set { _cadaMesElDia = value; }
        }

        public DateTime? FechaEspecifica
        {
          get { return _fechaEspecifica; }
          set { _fechaEspecifica = value; }
        }

        public string HoraInicioProceso
        {
          get { return _horaInicioProceso; }
          set { _horaInicioProceso = value; }
        }

        public string DiasARegenerar
        {
          get { return _diasARegenerar; }
          set { _diasARegenerar = value; }
        }

        public bool SoloCalculodeExistencias
        {
          get { return _soloCalculodeExistencias; }
          set { _soloCalculodeExistencias = value; }
        }

        public string Empresa
        {
          get { return _empresa; }
          set { _empresa = value; }
        }

        public string Sucursal
        {
          get { return _sucursal; }
          set { _sucursal = value; }
        }

        public string CuentadeInventario
        {
          get { return _cuentadeInventario; }
          set { _cuentadeInventario = value; }
        }

        public string Categoria
        {
          get { return _categoria; }
          set { _categoria = value; }
        }

        public string Articulo
        {
          get { return _articulo; }
          set { _articulo = value; }
        }

        /// <summary>
        /// This public property is spelled idArticulo in lower camel case, unlike its siblings, and
        /// callers must use that exact spelling.
        /// </summary>
        public string idArticulo
        {
          get { return _idArticulo; }
          set { _idArticulo = value; }
        }

        public bool EnProceso
        {
          get { return _enProceso; }
          set { _enProceso = value; }
        }

        public DateTime? FechaProcesoRealizado
        {
          get { return _fechaProcesoRealizado; }
          set { _fechaProcesoRealizado = value; }
        }

        public string RutaServicioWindows
        {
          get { return _rutaServicioWindows; }
          set { _rutaServicioWindows = value; }
        }

        public string ObservacionesyErrores
        {
          get { return _observacionesyErrores; }
          set { _observacionesyErrores = value; }
        }
	}
}
