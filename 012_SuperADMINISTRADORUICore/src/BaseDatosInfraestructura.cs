/*
 * Carries the settings for one database: name and id, server, login and password, company and
 * group, current and previous version strings, several paths, and flags for completeness and SQL
 * server. Each setter stores the value and calls RaisePropertyChange with a string equal to the
 * property name, so the two must be renamed together. No property validates or derives anything;
 * every value is kept exactly as assigned. ListaBaseDatosInfraestructura is an
 * ObservableCollection of these entries.
 */
using System.Collections.ObjectModel;
using VelleLio.Silverlight.FX;

namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
    /// Extends PropertyChange, the notifying base shared with several other types in this
    /// namespace.
    /// </summary>
    public class BaseDatosInfraestructura:PropertyChange
    {
        public BaseDatosInfraestructura()
        {
        }

        private string _urlImagen;

        public string UrlImagen
        {
            get { return _urlImagen; }
            set
            {
                _urlImagen = value;
                RaisePropertyChange("UrlImagen");
            }
        }

        private string _nombreBaseDatos;

        public string NombreBaseDatos
        {
            get { return _nombreBaseDatos; }
            set
            {
                _nombreBaseDatos = value;
                RaisePropertyChange("NombreBaseDatos");
            }
        }        

        private string _servidor;

        public string Servidor
        {
            get { return _servidor; }
            set
            {
                _servidor = value;
                RaisePropertyChange("Servidor");
            }
        }

        /// <summary>
        /// Kept as a separate value next to Servidor; nothing here derives one from the other, so a
        /// caller that needs both must set both.
        /// </summary>
        private string _servidorWithoutSlash;

        public string ServidorWithoutSlash
        {
            get { return _servidorWithoutSlash; }
            set
            {
                _servidorWithoutSlash = value;
                RaisePropertyChange("ServidorWithoutSlash");
            }
        }

        private int _id;

        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }

        private string _login;

        public string Login
        {
            get { return _login; }
            set
            {
                _login = value;
                RaisePropertyChange("Login");
            }
        }

        private string _password;

        public string Password
        {
            get { return _password; }
            set
            {
                _password = value;
                RaisePropertyChange("Password");
            }
        }

        private string _empresa;

        public string Empresa
        {
            get { return _empresa; }
            set
            {
                _empresa = value;
                RaisePropertyChange("Empresa");
            }
        }

        private string _grupo;

        public string Grupo
        {
            get { return _grupo; }
            set
            {
                _grupo = value;
                RaisePropertyChange("Grupo");
            }
        }

        /// <summary>
        /// Starts false until assigned, like every bool in this class.
        /// </summary>
        private bool _completa;

        public bool Completa
        {
            get { return _completa; }
            set
            {
                _completa = value;
                RaisePropertyChange("Completa");
            }
        }

        /// <summary>
        /// VersionActual and VersionAnterior are plain strings; this class neither parses nor
        /// compares them.
        /// </summary>
        private string _versionActual;

        public string VersionActual
        {
            get { return _versionActual; }
            set
            {
                _versionActual = value;
                RaisePropertyChange("VersionActual");
            }
        }

        private string _versionAnterior;

        public string VersionAnterior
        {
            get { return _versionAnterior; }
            set
            {
                _versionAnterior = value;
                RaisePropertyChange("VersionAnterior");
            }
        }

        /// <summary>
        /// RutaFisica, RutaLogica, RutaBasesDatos, RutaRespaldo and RutaBaseSA are independent
        /// strings; no separator, trailing slash or existence check is applied here.
        /// </summary>
        private string _rutaFisica;

        public string RutaFisica
        {
            get { return _rutaFisica; }
            set
            {
                _rutaFisica = value;
                RaisePropertyChange("RutaFisica");
            }
        }

        private string _rutaLogica;

        public string RutaLogica
        {
            get { return _rutaLogica; }
            set
            {
                _rutaLogica = value;
                RaisePropertyChange("RutaLogica");
            }
        }

        private bool _esServidorSQL;

        /// <summary>
        /// Unlike the other properties this name starts in lower case, and the notification string
        /// repeats that exact spelling.
        /// </summary>
        public bool esServidorSQL
        {
            get { return _esServidorSQL; }
            set
            {
                _esServidorSQL = value;
                RaisePropertyChange("esServidorSQL");
            }
        }

        private string _rutaBasesDatos;

        public string RutaBasesDatos
        {
            get { return _rutaBasesDatos; }
            set
            {
                _rutaBasesDatos = value;
                RaisePropertyChange("RutaBasesDatos");
            }
        }

        private string _rutaRespaldo;

        public string RutaRespaldo
        {
            get { return _rutaRespaldo; }
            set
            {
                _rutaRespaldo = value;
                RaisePropertyChange("RutaRespaldo");
            }
        }

        private string _rutaBaseSA;

        public string RutaBaseSA
        {
            get { return _rutaBaseSA; }
            set
            {
                _rutaBaseSA = value;
                RaisePropertyChange("RutaBaseSA");
            }
        }
    }

    /// <summary>
    /// Empty subclass that gives the observable list of database entries its own type name.
    /// </summary>
    public class ListaBaseDatosInfraestructura : ObservableCollection<BaseDatosInfraestructura>
    {
        public ListaBaseDatosInfraestructura()
        { 
        }
    }

}
