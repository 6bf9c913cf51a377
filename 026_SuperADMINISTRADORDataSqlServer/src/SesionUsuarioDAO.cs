/*
 * Reads and updates tblSesionesUsuarios, whose rows record which user is signed in from which
 * machine, and reads working hours from tblUsuarios. Each query is formatted SQL text run through
 * the inherited helpers, and most reads use NOLOCK so they do not wait on locks. A session is
 * found by idUsuario, and where the machine matters also by appComputerId. A null appComputerId
 * becomes an empty string and its single quotes are doubled before it is embedded. The per-session
 * message is read by ObtenerMensajeSesionSQL and blanked by LimpiarMensajeUsuarioSQL for the same
 * user and machine pair.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelleLio.Infraestructure.Data;
using System.Data.SqlClient;
using VelleLio.Base.Utils;
using SuperADMINISTRADOR.Core;
using System.Data;

namespace SuperADMINISTRADOR.Data.SqlServer
{
    public partial class SesionUsuarioDAO : GenericSqlServerDAO<SesionUsuario, System.Int32>, Core.DataInterfaces.ISesionUsuarioDAO
    {
        public SesionUsuarioDAO(string conn) : base(conn) { }

        /// <summary>
        /// Every open session with its company and branch, read on the given connection (else the DAO's own,
        /// else the database of the user's session).
        /// </summary>
        public IList<SesionUsuario> ObtenerTodasSesiones(string conn)
        {
            // The inner joins drop sessions whose company or branch row is missing. The mapping
            // below reads columns by position, so the select order must stay as written.
            DataTable dt = ObtenerDataTable(
                " select sesion.id, sesion.idUsuario, sesion.nombreUsuario, sesion.ip, sesion.appComputerId, sesion.claveAcceso, emp.id, emp.nombre, sucursal.id, sucursal.nombre, sesion.horaInicioSesion, sesion.horaFinSesion, sesion.esCorporativo, sesion.esMovil, sesion.versionSAMovil, sesion.mensaje " +
                " from tblSesionesUsuarios sesion with(nolock) " +
                " inner join tblEmpresas emp with(nolock) on emp.id = sesion.idEmpresa " +
                " inner join tblSucursales sucursal with(nolock) on sucursal.id = sesion.idSucursal",
                !string.IsNullOrEmpty(conn) ? conn : !string.IsNullOrEmpty(Conn) ? Conn : new VelleLio.Base.View.SessionManager().cadenaConexion);
            IList<SesionUsuario> sesiones = new List<SesionUsuario>();
            foreach (DataRow dr in dt.Rows)
            {
                // A null end time stays null, null flags become false, and the start time is kept
                // as text rather than parsed.
                sesiones.Add(new SesionUsuario
                {
                    Id = Convert.ToInt64(dr[0]),
                    IdUsuario = Convert.ToInt32(dr[1]),
                    NombreUsuario = dr[2].ToString(),
                    Ip = dr[3].ToString(),
                    AppComputerId = dr[4].ToString(),
                    ClaveAcceso = dr[5].ToString(),
                    Empresa = new EmpresaSesion { Id = Convert.ToInt32(dr[6]), Nombre = dr[7].ToString() },
                    Sucursal = new SucursalSesion { Id = Convert.ToInt32(dr[8]), Nombre = dr[9].ToString() },
                    HoraInicioSesion = dr[10].ToString(),
                    HoraFin = dr[11] == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(dr[11]),
                    EsCorporativo = dr[12] != DBNull.Value && Convert.ToBoolean(dr[12]),
                    EsMovil = dr[13] != DBNull.Value && Convert.ToBoolean(dr[13]),
                    VersionSAMovil = dr[14].ToString(),
                    Mensaje = dr[15].ToString()
                });
            }
            return sesiones;
        }

        public bool ExisteSesionSQL(int id, string appComputerId)
        {
            // Doubling single quotes keeps the machine id inside its string literal.
            string sql = string.Format("select COUNT(idUsuario) from tblSesionesUsuarios with(NOLOCK) where idUsuario = {0} and appComputerId = '{1}'", id, (appComputerId ?? "").Replace("'", "''"));
            int cantidad = Convert.ToInt32(ExecuteScalar(sql).ToString());
            // Returns true when at least one session exists for that user on that machine.
            return cantidad > 0;
        }

        /// <param name="result">El primer campo es la fecha de inicio de sesion de usuario
        /// El segundo campo es el AppComputerId al que esta logeado 
        /// el tercer campo es la IP del cliente que esta logeado
        /// </param>
        public bool ExisteSesionSQL(int id, out object[] result)
        {
            // The array starts as three empty strings, so a caller still gets start time, machine
            // and IP as "" when the user has no session.
            result = new object[3] { "", "", "" };
            string sql = string.Format("select COUNT(idUsuario) from tblSesionesUsuarios with(NOLOCK) where idUsuario = {0}", id);
            int cantidad = Convert.ToInt32(ExecuteScalar(sql).ToString());
            if(cantidad > 0)
            {
                // Counting and fetching are two separate queries. Without an order by, top 1 picks
                // an unspecified row when the user has sessions on several machines.
                sql = string.Format("select top 1 horaInicioSesion, appComputerId, ip from tblSesionesUsuarios with(NOLOCK) where idUsuario = {0}", id);
                DataTable dtResult = ObtenerDataTable(sql);
                result[0] = dtResult.Rows[0][0].ToString();
                result[1] = dtResult.Rows[0][1].ToString();
                result[2] = dtResult.Rows[0][2].ToString();
            }
            return cantidad > 0;
        }

        public string ObtenerMensajeSesionSQL(int id, string appComputerId)
        {
            // ISNULL returns '' for a session whose message is null.
            string sql = string.Format("select top 1 ISNULL(mensaje,'') from tblSesionesUsuarios with(NOLOCK) where idUsuario = {0} and appComputerId = '{1}'", id, (appComputerId ?? "").Replace("'", "''"));
            string mensaje = ExecuteScalar(sql).ToString();
            return mensaje;
        }

        public Usuario ObtenerHoraLabor(int idUsuario)
        {
            // Null labor hours come back as '' instead of DBNull.
            string sql = string.Format("select ISNULL(u.horaInicioLabor,''),ISNULL(u.horaFinLabor,'') from tblUsuarios u with(NOLOCK) where u.id = {0};", idUsuario);
            DataTable dtResult = ObtenerDataTable(sql);
            // The defaults are returned unchanged when no user has this id, so the caller gets
            // empty hours rather than null.
            Usuario usuarioResult = new Usuario();
            usuarioResult.Id = idUsuario;
            usuarioResult.HoraInicioLabor = "";
            usuarioResult.HoraFinLabor = "";

            if (dtResult.Rows.Count > 0)
            {
                usuarioResult.HoraInicioLabor = dtResult.Rows[0][0].ToString();
                usuarioResult.HoraFinLabor = dtResult.Rows[0][1].ToString();
            }

            return usuarioResult;
        }

        public void LimpiarMensajeUsuarioSQL(int id, string appComputerId)
        {
            // Any error from the update is caught and discarded, so this method never throws, and
            // the caller cannot tell whether the message was cleared.
            try
            {
                string sql = string.Format("update tblSesionesUsuarios set mensaje = '' where idUsuario = {0} and appComputerId = '{1}'", id, (appComputerId ?? "").Replace("'", "''"));
                ExecuteNonQuery(sql);
            }
            catch
            {
            }
        }
    }
}
