using System;
using System.Collections.Generic;
using System.IO;
using System.Globalization;
using System.Text;
using System.Web;
using System.Web.SessionState;

namespace VelleLio.Base.View
{
    /// <summary>
    /// Reads and writes the values of the user's session (HttpContext.Current.Session) for SessionManager. Each value
    /// written is also kept in a file named after the session id (folder App_Data\Sesiones of the application, which
    /// the web server does not serve: the values include the connection string), so that
    /// RecuperarSesion can put the values back into a session that lost them (expired, or the application restarted)
    /// while the client keeps the same session id; Tools.LimpiarArchivosSesiones deletes those files.
    /// </summary>
    public class SessionManagerBase
    {
        private static readonly object bloqueo = new object();

        private static string CarpetaCopias
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "App_Data", "Sesiones"); }
        }

        private static HttpSessionState SesionActual
        {
            get
            {
                HttpContext context = HttpContext.Current;
                return context == null ? null : context.Session;
            }
        }

        /// <summary>
        /// The value stored in the user's session under key (null without a session).
        /// </summary>
        public dynamic ObtenerValorSesion(string key)
        {
            HttpSessionState session = SesionActual;
            return session == null ? null : session[key];
        }

        /// <summary>
        /// Writes value under key into the user's session (and its copy) when the manager works on the session
        /// (Tipo 1) and there is one.
        /// </summary>
        public void RegistrarSesion(string key, object value, SessionManager sm)
        {
            HttpSessionState session = SesionActual;
            if (sm.Tipo != 1 || session == null)
            {
                return;
            }
            session[key] = value;
            lock (bloqueo)
            {
                Dictionary<string, object> copia = LeerCopia(session.SessionID) ?? new Dictionary<string, object>();
                copia[key] = value;
                Directory.CreateDirectory(CarpetaCopias);
                StringBuilder texto = new StringBuilder();
                foreach (KeyValuePair<string, object> valor in copia)
                {
                    texto.Append(valor.Key).Append('\t').Append(Escribir(valor.Value)).Append('\n');
                }
                File.WriteAllText(RutaCopia(session.SessionID), texto.ToString());
            }
        }

        /// <summary>
        /// Puts back into the user's session each value kept for its session id that the session no longer holds.
        /// </summary>
        public void RecuperarSesion()
        {
            HttpSessionState session = SesionActual;
            if (session == null)
            {
                return;
            }
            Dictionary<string, object> copia;
            lock (bloqueo)
            {
                copia = LeerCopia(session.SessionID);
            }
            if (copia == null)
            {
                return;
            }
            foreach (KeyValuePair<string, object> valor in copia)
            {
                if (session[valor.Key] == null)
                {
                    session[valor.Key] = valor.Value;
                }
            }
        }

        /// <summary>
        /// Deletes every session copy.
        /// </summary>
        internal static void LimpiarCopias()
        {
            lock (bloqueo)
            {
                if (Directory.Exists(CarpetaCopias))
                {
                    foreach (string archivo in Directory.GetFiles(CarpetaCopias, "*.txt"))
                    {
                        File.Delete(archivo);
                    }
                }
            }
        }

        private static Dictionary<string, object> LeerCopia(string sessionId)
        {
            string ruta = RutaCopia(sessionId);
            if (!File.Exists(ruta))
            {
                return null;
            }
            Dictionary<string, object> copia = new Dictionary<string, object>();
            foreach (string linea in File.ReadAllLines(ruta))
            {
                int tab = linea.IndexOf('\t');
                if (tab > 0)
                {
                    copia[linea.Substring(0, tab)] = Leer(linea.Substring(tab + 1));
                }
            }
            return copia;
        }

        // A value of the copy as one line: "n" for null, "d" and the ticks for a date, "s" and the base64 of the text
        // for anything else (the session manager keeps texts and dates).
        private static string Escribir(object valor)
        {
            if (valor == null)
            {
                return "n";
            }
            if (valor is DateTime)
            {
                return "d" + ((DateTime)valor).Ticks.ToString(CultureInfo.InvariantCulture);
            }
            return "s" + Convert.ToBase64String(Encoding.UTF8.GetBytes(Convert.ToString(valor, CultureInfo.InvariantCulture)));
        }

        private static object Leer(string texto)
        {
            switch (texto[0])
            {
                case 'd':
                    return new DateTime(long.Parse(texto.Substring(1), CultureInfo.InvariantCulture));
                case 's':
                    return Encoding.UTF8.GetString(Convert.FromBase64String(texto.Substring(1)));
                default:
                    return null;
            }
        }

        private static string RutaCopia(string sessionId)
        {
            return Path.Combine(CarpetaCopias, Path.GetFileName(sessionId) + ".txt");
        }
    }
}
