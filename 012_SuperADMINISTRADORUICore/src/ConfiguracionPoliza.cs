/*
 * Carries settings as plain stored values: flags for Descargar and Grabar, a Ruta and
 * NombreArchivo, a UsuarioDTO, and an Int32 TipoBaseDatos. It also holds connection values for
 * either an Access file path or an SQL server, with its login and database name, plus UsuarioSC
 * and a NuevoNavegador flag. No member validates, defaults or notifies, so callers must fill
 * whichever fields their chosen database type needs.
 */
using System;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ConfiguracionPoliza
    {
        #region Propiedades
        /// <summary>
        /// Booleans start false, Int32 values start at 0, and strings and Usuario start null until
        /// assigned. Nothing here fills them.
        /// </summary>
        private Int32 _id;
        private Boolean _descargar;
        private Boolean _grabar;
        private String _ruta;
        private UsuarioDTO _usuario;
        private String _nombreArchivo;

        /// <summary>
        /// TipoBaseDatos is a bare Int32. This class defines no named values for it and never
        /// checks that the Access or SQL fields match it.
        /// </summary>
        private Int32 _tipoBaseDatos;
        private String _rutaAccess;
        private String _servidorSQL;
        private String _usuarioSQL;
        private String _contrasenaSQL;
        private String _nombreBaseDatosSQL;
        private String _usuarioSC;
        private Boolean _nuevoNavegador;
        #endregion

        #region Constructor
        public ConfiguracionPoliza() { }
        #endregion

        #region Assessors
        public Int32 Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public Boolean Descargar
        {
            get { return _descargar; }
            set { _descargar = value; }
        }

        public Boolean Grabar
        {
            get { return _grabar; }
            set { _grabar = value; }
        }

        public String Ruta
        {
            get { return _ruta; }
            set { _ruta = value; }
        }

        public UsuarioDTO Usuario
        {
            get { return _usuario; }
            set { _usuario = value; }
        }

        public String NombreArchivo
        {
            get { return _nombreArchivo; }
            set { _nombreArchivo = value; }
        }
        /// <summary>
        /// The accessors from here down are written out in full, but like the ones above they only
        /// read and write their fields.
        /// </summary>
        public int TipoBaseDatos
        {
            get
            {
                return _tipoBaseDatos;
            }

            set
            {
                _tipoBaseDatos = value;
            }
        }

        public string RutaAccess
        {
            get
            {
                return _rutaAccess;
            }

            set
            {
                _rutaAccess = value;
            }
        }

        public string ServidorSQL
        {
            get
            {
                return _servidorSQL;
            }

            set
            {
                _servidorSQL = value;
            }
        }

        public string UsuarioSQL
        {
            get
            {
                return _usuarioSQL;
            }

            set
            {
                _usuarioSQL = value;
            }
        }

        public string ContrasenaSQL
        {
            get
            {
                return _contrasenaSQL;
            }

            set
            {
                _contrasenaSQL = value;
            }
        }

        public string NombreBaseDatosSQL
        {
            get
            {
                return _nombreBaseDatosSQL;
            }

            set
            {
                _nombreBaseDatosSQL = value;
            }
        }

        public string UsuarioSC
        {
            get
            {
                return _usuarioSC;
            }

            set
            {
                _usuarioSC = value;
            }
        }

        /// <summary>
        /// NuevoNavegador is stored and returned as given, and nothing in this class acts on it.
        /// </summary>
        public bool NuevoNavegador
        {
            get
            {
                return _nuevoNavegador;
            }

            set
            {
                _nuevoNavegador = value;
            }
        }
        #endregion
    }
}
