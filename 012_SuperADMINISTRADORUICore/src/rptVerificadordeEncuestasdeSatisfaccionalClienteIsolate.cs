/*
 * Holds the settings and field values of one report as bindable properties, in two parallel sets.
 * The first set is FechaInicio, FechaFin, NombreReporte, Contenido, Ordenado1 to Ordenado3, three
 * Salto flags, and Empresa, Sucursal, Respuesta, Cliente, Pregunta, Usuario, Serie and Folio; the
 * second repeats each of these with a Dev suffix. The two sets share no storage and nothing copies
 * between them, so a value set on one side leaves the other unchanged. Setters store the value and
 * call the inherited RaisePropertyChange with the property name, except the four date properties,
 * which only store.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Core
{
    public class rptVerificadordeEncuestasdeSatisfaccionalClienteIsolate:PropertyChange
    {
        /// <summary>
        /// FechaInicio and FechaFin are non-nullable DateTime, so until set they hold
        /// DateTime.MinValue rather than null. Nothing checks that FechaInicio comes before
        /// FechaFin.
        /// </summary>
        private DateTime _fechaInicio;
        private DateTime _fechaFin;
        private string _nombreReporte;
        /// <summary>
        /// Contenido and the three Ordenado values are plain ints starting at 0; nothing in this
        /// class limits or interprets them.
        /// </summary>
        private int _contenido;
        private int _ordenado1;
        private int _ordenado2;
        private int _ordenado3;
        /// <summary>
        /// The three Salto flags start false and are independent; setting one does not change
        /// another.
        /// </summary>
        private bool _saltoLinea;
        private bool _saltoCuenta;
        private bool _saltoEmpresaSucursal;

        /// <summary>
        /// Empresa and Sucursal are plain strings here, not DTO references, so they carry only
        /// text.
        /// </summary>
        private string _empresa;
        private string _sucursal;
        /// <summary>
        /// Respuesta is an int starting at 0, while Folio is a string, so a Folio value keeps any
        /// leading zeros or letters.
        /// </summary>
        private int _respuesta;
        private string _cliente;
        private string _pregunta;
        private string _usuario;
        private string _serie;
        private string _folio;


        /// <summary>
        /// The constructor does nothing, so every field starts at its default until a setter runs.
        /// </summary>
        public rptVerificadordeEncuestasdeSatisfaccionalClienteIsolate() { }
        public DateTime FechaInicio
        {
            set { _fechaInicio = value; }
            get { return _fechaInicio; }
        }
        public DateTime FechaFin
        {
            set { _fechaFin = value; }
            get { return _fechaFin; }
        }
        public string NombreReporte
        {
            // NombreReporte raises its own name on every assignment, even when the value is
            // unchanged.
            set { _nombreReporte = value; RaisePropertyChange("NombreReporte"); }
            get { return _nombreReporte; }
        }
        public int Contenido
        {
            set { _contenido = value; RaisePropertyChange("Contenido"); }
            get { return _contenido; }
        }
       
        /// <summary>
        /// Ordenado1 to Ordenado3 are separate ints. Nothing keeps them distinct, so two of them
        /// can hold the same value.
        /// </summary>
        public int Ordenado1
        {
            set { _ordenado1 = value; RaisePropertyChange("Ordenado1"); }
            get { return _ordenado1; }
        }

        public int Ordenado2
        {
            set { _ordenado2 = value; RaisePropertyChange("Ordenado2"); }
            get { return _ordenado2; }
        }

        public int Ordenado3
        {
            set { _ordenado3 = value; RaisePropertyChange("Ordenado3"); }
            get { return _ordenado3; }
        }

        public bool SaltoLinea
        {
            set { _saltoLinea = value; RaisePropertyChange("SaltoLinea"); }
            get { return _saltoLinea; }
        }

        public bool SaltoCuenta
        {
            set { _saltoCuenta = value; RaisePropertyChange("SaltoCuenta"); }
            get { return _saltoCuenta; }
        }

        public bool SaltoEmpresaSucursal
        {
            set { _saltoEmpresaSucursal = value; RaisePropertyChange("SaltoEmpresaSucursal"); }
            get { return _saltoEmpresaSucursal; }
        }

        public string Empresa
        {
            set { _empresa = value; RaisePropertyChange("Empresa"); }
            get { return _empresa; }
        }

        public string Sucursal
        {
            set { _sucursal = value; RaisePropertyChange("Sucursal"); }
            get { return _sucursal; }
        }

        public int Respuesta
        {
            set { _respuesta = value; RaisePropertyChange("Respuesta"); }
            get { return _respuesta; }
        }

        public string Cliente
        {
            set { _cliente = value; RaisePropertyChange("Cliente"); }
            get { return _cliente; }
        }

        public string Pregunta
        {
            set { _pregunta = value; RaisePropertyChange("Pregunta"); }
            get { return _pregunta; }
        }

        public string Usuario
        {
            set { _usuario = value; RaisePropertyChange("Usuario"); }
            get { return _usuario; }
        }

        public string Serie
        {
            set { _serie = value; RaisePropertyChange("Serie"); }
            get { return _serie; }
        }

        public string Folio
        {
            set { _folio = value; RaisePropertyChange("Folio"); }
            get { return _folio; }
        }

        /// <summary>
        /// The Dev set mirrors the fields above one for one, with the same types and defaults. A
        /// field added to one set is absent from the other unless it is added there too.
        /// </summary>
        private DateTime _fechaInicioDev;
        private DateTime _fechaFinDev;
        private string _nombreReporteDev;
        private int _contenidoDev;
      
        private int _ordenado1Dev;
        private int _ordenado2Dev;
        private int _ordenado3Dev;
        private bool _saltoLineaDev;
        private bool _saltoCuentaDev;
        private bool _saltoEmpresaSucursalDev;

        private string _empresaDev;
        private string _sucursalDev;
        private int _respuestaDev;
        private string _clienteDev;
        private string _preguntaDev;
        private string _usuarioDev;
        private string _serieDev;
        private string _folioDev;

        /// <summary>
        /// Like their counterparts, FechaInicioDev and FechaFinDev only store their values and
        /// start at DateTime.MinValue.
        /// </summary>
        public DateTime FechaInicioDev
        {
            set { _fechaInicioDev = value; }
            get { return _fechaInicioDev; }
        }
        public DateTime FechaFinDev
        {
            set { _fechaFinDev = value; }
            get { return _fechaFinDev; }
        }
        public string NombreReporteDev
        {
            // Each Dev setter raises its own name with the Dev suffix, so listeners for
            // NombreReporte are not told when NombreReporteDev changes.
            set { _nombreReporteDev = value; RaisePropertyChange("NombreReporteDev"); }
            get { return _nombreReporteDev; }
        }
        public int ContenidoDev
        {
            set { _contenidoDev = value; RaisePropertyChange("ContenidoDev"); }
            get { return _contenidoDev; }
        }

        public int Ordenado1Dev
        {
            set { _ordenado1Dev = value; RaisePropertyChange("Ordenado1Dev"); }
            get { return _ordenado1Dev; }
        }

        public int Ordenado2Dev
        {
            set { _ordenado2Dev = value; RaisePropertyChange("Ordenado2Dev"); }
            get { return _ordenado2Dev; }
        }

        public int Ordenado3Dev
        {
            set { _ordenado3Dev = value; RaisePropertyChange("Ordenado3Dev"); }
            get { return _ordenado3Dev; }
        }

        public bool SaltoLineaDev
        {
            set { _saltoLineaDev = value; RaisePropertyChange("SaltoLineaDev"); }
            get { return _saltoLineaDev; }
        }

        public bool SaltoCuentaDev
        {
            set { _saltoCuentaDev = value; RaisePropertyChange("SaltoCuentaDev"); }
            get { return _saltoCuentaDev; }
        }

        public bool SaltoEmpresaSucursalDev
        {
            set { _saltoEmpresaSucursalDev = value; RaisePropertyChange("SaltoEmpresaSucursalDev"); }
            get { return _saltoEmpresaSucursalDev; }
        }

        public string EmpresaDev
        {
            set { _empresaDev = value; RaisePropertyChange("EmpresaDev"); }
            get { return _empresaDev; }
        }

        public string SucursalDev
        {
            set { _sucursalDev = value; RaisePropertyChange("SucursalDev"); }
            get { return _sucursalDev; }
        }

        /// <summary>
        /// RespuestaDev is an int and FolioDev a string, matching Respuesta and Folio.
        /// </summary>
        public int RespuestaDev
        {
            set { _respuestaDev = value; RaisePropertyChange("RespuestaDev"); }
            get { return _respuestaDev; }
        }

        public string ClienteDev
        {
            set { _clienteDev = value; RaisePropertyChange("ClienteDev"); }
            get { return _clienteDev; }
        }

        public string PreguntaDev
        {
            set { _preguntaDev = value; RaisePropertyChange("PreguntaDev"); }
            get { return _preguntaDev; }
        }

        public string UsuarioDev
        {
            set { _usuarioDev = value; RaisePropertyChange("UsuarioDev"); }
            get { return _usuarioDev; }
        }

        public string SerieDev
        {
            set { _serieDev = value; RaisePropertyChange("SerieDev"); }
            get { return _serieDev; }
        }

        /// <summary>
        /// No ObservableCollection subclass is declared here for this type, unlike the other
        /// records in the namespace.
        /// </summary>
        public string FolioDev
        {
            set { _folioDev = value; RaisePropertyChange("FolioDev"); }
            get { return _folioDev; }
        }

    }
}
