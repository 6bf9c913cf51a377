/*
 * Typed view of per-user session values, each exposed as a property backed by both a private field
 * and the base class's session helpers. Every setter stores the value in its field and then passes
 * the key, the value and this instance to RegistrarSesion. Every getter checks Tipo: when it is 1,
 * the default, the getter returns ObtenerValorSesion for the property's own key and ignores the
 * field; any other Tipo returns the field. Setting Tipo to anything other than 1 therefore makes
 * the object read only what was assigned to it directly.
 */
using System;
using System.Web;
using System.Reflection;

namespace VelleLio.Base.View
{
    public class SessionManager : SessionManagerBase
    {
        /// <summary>
        /// The string key matches the property name, and this pattern repeats in every property
        /// below, so a new property needs the same key spelled identically in its getter and its
        /// setter.
        /// </summary>
        public string SessionId
        {
            get
            {
                if (Tipo == 1)
                {
                    return ObtenerValorSesion("SessionId");
                }
                else
                    return _sessionId;
            }
            // The field is written even when Tipo is 1, so switching Tipo later returns the last
            // value set through this instance rather than the value stored under the key.
            set { _sessionId = value; RegistrarSesion("SessionId", value, this); }
        }

        private string _sessionId;

        /// <summary>
        /// Only the value 1 selects session reads; 0, 2 or any other number selects the private
        /// fields.
        /// </summary>
        private int _tipo = 1;

        /// <summary>
        /// Tipo is never passed to RegistrarSesion, so it lives only on this instance.
        /// </summary>
        public int Tipo
        {
            get
            {
                return _tipo;
            }
            set
            {
                _tipo = value;
            }
        }

        public string idSucursal
        {
            get
            {
                if (Tipo == 1)
                {
                    return ObtenerValorSesion("idSucursal");
                }
                else
                    return _idSucursal;
            }
            // Example: with Tipo 2, setting idSucursal to "5" makes the getter return "5" from the
            // field, while RegistrarSesion still receives "idSucursal" and "5".
            set { _idSucursal = value; RegistrarSesion("idSucursal", value, this); }
        }

        private string _idSucursal;

        public string nombreUsuario
        {
            get
            {
                if (Tipo == 1)
                {
                    return ObtenerValorSesion("nombreUsuario");
                }
                else
                    return _nombreUsuario;
            }
            set { _nombreUsuario = value; RegistrarSesion("nombreUsuario", value, this); }
        }

        private string _nombreUsuario;

        public string nombreEmpresa
        {
            get
            {
                if (Tipo == 1)
                {
                    return ObtenerValorSesion("nombreEmpresa");
                }
                else
                    return _nombreEmpresa;
            }
            set { _nombreEmpresa = value; RegistrarSesion("nombreEmpresa", value, this); }
        }

        private string _nombreEmpresa;

        /// <summary>
        /// This is a session value like the others: it is read through ObtenerValorSesion or its
        /// field, not from assembly attributes.
        /// </summary>
        public string AssemblyDescription
        {
            get
            {
                if (Tipo == 1)
                {
                    return ObtenerValorSesion("AssemblyDescription");
                }
                else
                    return _assemblyDescription;
            }
            set { _assemblyDescription = value; RegistrarSesion("AssemblyDescription", value, this); }
        }

        private string _assemblyDescription;

        /// <summary>
        /// Ids are kept as strings, so callers that need a number must convert the returned value
        /// themselves.
        /// </summary>
        public string idUsuario
        {
            get
            {
                if (Tipo == 1)
                {
                    return ObtenerValorSesion("idUsuario");
                }
                else
                    return _idUsuario;
            }
            set { _idUsuario = value; RegistrarSesion("idUsuario", value, this); }
        }

        private string _idUsuario;

        public string idBaseDatos
        {
            get
            {
                if (Tipo == 1)
                {
                    return ObtenerValorSesion("idBaseDatos");
                }
                else
                    return _idBaseDatos;
            }
            set { _idBaseDatos = value; RegistrarSesion("idBaseDatos", value, this); }
        }

        private string _idBaseDatos;

        /// <summary>
        /// filtroBasedatos, filtroDistribuidor and filtroGrupo use independent keys, so setting one
        /// leaves the other two unchanged.
        /// </summary>
        public string filtroBasedatos
        {
            get
            {
                if (Tipo == 1)
                {
                    return ObtenerValorSesion("filtroBasedatos");
                }
                else
                    return _filtroBasedatos;
            }
            set { _filtroBasedatos = value; RegistrarSesion("filtroBasedatos", value, this); }
        }

        private string _filtroBasedatos;

        public string idEmpresa
        {
            get
            {
                if (Tipo == 1)
                {
                    return ObtenerValorSesion("idEmpresa");
                }
                else
                    return _idEmpresa;
            }
            set { _idEmpresa = value; RegistrarSesion("idEmpresa", value, this); }
        }

        private string _idEmpresa;

        public string cadenaConexion
        {
            get
            {
                if (Tipo == 1)
                {
                    return ObtenerValorSesion("cadenaConexion");
                }
                else
                    return _cadenaConexion;
            }
            set { _cadenaConexion = value; RegistrarSesion("cadenaConexion", value, this); }
        }

        private string _cadenaConexion;

        public string nombreSucursal
        {
            get
            {
                if (Tipo == 1)
                {
                    return ObtenerValorSesion("nombreSucursal");
                }
                else
                    return _nombreSucursal;
            }
            set { _nombreSucursal = value; RegistrarSesion("nombreSucursal", value, this); }
        }

        private string _nombreSucursal;

        public string filtroDistribuidor
        {
            get
            {
                if (Tipo == 1)
                {
                    return ObtenerValorSesion("filtroDistribuidor");
                }
                else
                    return _filtroDistribuidor;
            }
            set { _filtroDistribuidor = value; RegistrarSesion("filtroDistribuidor", value, this); }
        }

        private string _filtroDistribuidor;

        public string filtroGrupo
        {
            get
            {
                if (Tipo == 1)
                {
                    return ObtenerValorSesion("filtroGrupo");
                }
                else
                    return _filtroGrupo;
            }
            set { _filtroGrupo = value; RegistrarSesion("filtroGrupo", value, this); }
        }

        private string _filtroGrupo;

        /// <summary>
        /// TransaccionSinBloqueosInterceptor reads this on every filter step to choose the database
        /// for its transaction; when the value is null no transaction is opened, and an empty
        /// string skips the commit.
        /// </summary>
        public string currentDataBase
        {
            get
            {
                if (Tipo == 1)
                {
                    return ObtenerValorSesion("currentDataBase");
                }
                else
                    return _currentDataBase;
            }
            // The setter does not filter null or empty values; both are stored in the field and
            // passed on to RegistrarSesion.
            set { _currentDataBase = value; RegistrarSesion("currentDataBase", value, this); }
        }

        private string _currentDataBase;

        public string APPCOMPUTERID
        {
            get
            {
                if (Tipo == 1)
                {
                    return ObtenerValorSesion("APPCOMPUTERID");
                }
                else
                    return _aPPCOMPUTERID;
            }
            set { _aPPCOMPUTERID = value; RegistrarSesion("APPCOMPUTERID", value, this); }
        }

        private string _aPPCOMPUTERID;

        /// <summary>
        /// Holds JSON as plain text; this class does no serializing or parsing and only stores the
        /// string.
        /// </summary>
        public string UsuarioJSON
        {
            get
            {
                if (Tipo == 1)
                {
                    return ObtenerValorSesion("UsuarioJSON");
                }
                else
                    return _usuarioJSON;
            }
            set { _usuarioJSON = value; RegistrarSesion("UsuarioJSON", value, this); }
        }

        private string _usuarioJSON;

        public string UltimoReporte
        {
            get
            {
                if (Tipo == 1)
                {
                    return ObtenerValorSesion("UltimoReporte");
                }
                else
                    return _ultimoReporte;
            }
            set { _ultimoReporte = value; RegistrarSesion("UltimoReporte", value, this); }
        }

        private string _ultimoReporte;

        public string UsuarioDemoJSON
        {
            get
            {
                if (Tipo == 1)
                {
                    return ObtenerValorSesion("UsuarioDemoJSON");
                }
                else
                    return _usuarioDemoJSON;
            }
            set { _usuarioDemoJSON = value; RegistrarSesion("UsuarioDemoJSON", value, this); }
        }

        private string _usuarioDemoJSON;

        /// <summary>
        /// As with the other JSON properties, the whole payload is one string under one key, so any
        /// change means setting the complete text again.
        /// </summary>
        public string ReciboActualJSON
        {
            get
            {
                if (Tipo == 1)
                {
                    return ObtenerValorSesion("ReciboActualJSON");
                }
                else
                    return _reciboActualJSON;
            }
            set { _reciboActualJSON = value; RegistrarSesion("ReciboActualJSON", value, this); }
        }

        private string _reciboActualJSON;

        public string ListaBitacoraJSON
        {
            get
            {
                if (Tipo == 1)
                {
                    return ObtenerValorSesion("ListaBitacoraJSON");
                }
                else
                    return _listaBitacoraJSON;
            }
            set { _listaBitacoraJSON = value; RegistrarSesion("ListaBitacoraJSON", value, this); }
        }

        private string _listaBitacoraJSON;
       
        /// <summary>
        /// This is the only property that is not a string: the getter returns ObtenerValorSesion's
        /// result as DateTime?, and the setter passes a DateTime? value, so null is stored in the
        /// field and handed on to RegistrarSesion.
        /// </summary>
        public DateTime? FechaFinSession
        {
            get
            {
                if (Tipo == 1)
                {
                    return ObtenerValorSesion("FechaFinSession");
                }
                else
                    return _fechaFinSession;
            }
            set { _fechaFinSession = value; RegistrarSesion("FechaFinSession", value, this); }
        }

        /// <summary>
        /// Null means no end date has been assigned through this instance.
        /// </summary>
        private DateTime? _fechaFinSession;


    }
}
