/*
 * Reads and writes user records through the generic SQL Server base class. It checks whether an
 * access key is already taken, loads one user by access key into a Usuario, and keeps a table of
 * user ids in tblUsuariosHA. The credential lookup first checks the schema for the work-hour
 * columns. It then picks one of two queries that both return twelve columns, so LlenarObjeto can
 * read them by name and by position either way. GuardarHAUsuario calls MostrarHAUsuario to decide
 * whether to insert.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using VelleLio.Infraestructure.Core.DataInterfaces;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;


namespace SuperADMINISTRADOR.Data.SqlServer
{
    public partial class UsuarioDAO : GenericSqlServerDAO<Usuario, int>, IUsuarioDAO
    {
        public UsuarioDAO(string conn) : base(conn) { }

        #region IUsuarioDAO Members

        /// <summary>
        /// Verifica si la clave de acceso ya está asignada a otro usuario en la empresa y sucursal
        /// </summary>
        /// <param name="claveAcceso">Clave de acceso</param>
        /// <param name="empresa">Id de la empresa</param>
        /// <param name="sucursal">Id de la sucursal</param>
        /// <param name="idUsuario">Id del usuario seleccionado</param>
        /// <returns>Verdadero o falso</returns>
        public bool VerificaClaveAcceso(string claveAcceso, int empresa, int sucursal, int idUsuario)
        {

            // The three property paths pair by position with the values in the next call's array,
            // so a match must share access key, company and branch.
            string[] parameters = { "ClaveAcceso", "Empresa.Id", "Sucursal.Id" };
            object usuario = this.FindByProperties(parameters, new object[] { claveAcceso, empresa, sucursal });

            if (usuario == null)
                return false;

            // A match that is the user being edited is not a conflict: with idUsuario 5, finding
            // user 5 gives false and finding user 7 gives true.
            if (((Usuario)usuario).Id == idUsuario)
                return false;

            return true;
        }

        public Usuario ObtenerUsuarioCredenciales(string nombre_corto)
        {
            Usuario entity = new Usuario();
            // Asks sys.columns whether tblusuarios has horaInicioLabor and selects 1 or 0, so the
            // lookup works on databases with or without the work-hour columns.
            string scriptVerificarExiste = @"
                          IF EXISTS(SELECT 1 FROM sys.columns 
                                    WHERE Name = N'horaInicioLabor'
                                    AND Object_ID = Object_ID(N'tblusuarios'))
                          BEGIN
                              select 1
                          END ELSE BEGIN select 0 END";
            bool existeColumna = ((int)this.ExecuteScalar(scriptVerificarExiste) == 1);
            // Null becomes an empty key and each single quote is doubled, so O'Neil is written as
            // O''Neil inside the quoted literal.
            string claveAccesoSegura = (nombre_corto ?? "").Replace("'", "''");
            string script = "";
            if (existeColumna)
            {
                script = String.Format("select top 1 u.id,u.clave,u.nombre,u.claveAcceso,u.contrasena,u.alta,u.baja,u.cambio,u.comentarios, p.accesoWeb, isnull(horaInicioLabor,''), isnull(horaFinLabor,'') from dbo.tblUsuarios u " +
                " inner join tblPerfiles p on p.id = u.idPerfil " +
                " where claveAcceso = '{0}'", claveAccesoSegura);
            }
            else
            {
                // Two empty literals take the place of the hour columns, which keeps twelve
                // columns so that positions 10 and 11 exist.
                script = String.Format("select top 1 u.id,u.clave,u.nombre,u.claveAcceso,u.contrasena,u.alta,u.baja,u.cambio,u.comentarios, p.accesoWeb,'','' from dbo.tblUsuarios u " +
                " inner join tblPerfiles p on p.id = u.idPerfil " +
                " where claveAcceso = '{0}'", claveAccesoSegura);
            }
            DataTable datos = this.ObtenerDataTable(script);
            // With no matching row, the returned Usuario keeps its default values instead of being
            // null.
            if (datos.Rows.Count > 0)
            {
                LlenarObjeto(datos.Rows[0], entity);
            }
            return entity;
        }

        private void LlenarObjeto(DataRow dr, Usuario obj)
        {
            obj.Id = Convert.ToInt32(dr["id"].ToString());
            obj.Clave = Convert.ToInt32(dr["clave"].ToString());
            obj.Nombre = dr["nombre"].ToString();
            obj.ClaveAcceso = dr["claveAcceso"].ToString();
            obj.Contrasena = dr["contrasena"].ToString();
            obj.InformacionGenerica = new InformacionGenerica();
            // A database NULL turns into an empty string here, so null dates are left unset.
            if (!String.IsNullOrEmpty(dr["alta"].ToString())) obj.InformacionGenerica.Alta = Convert.ToDateTime(dr["alta"].ToString());
            if (!String.IsNullOrEmpty(dr["baja"].ToString())) obj.InformacionGenerica.Baja = Convert.ToDateTime(dr["baja"].ToString());
            if (!String.IsNullOrEmpty(dr["cambio"].ToString())) obj.InformacionGenerica.Cambio = Convert.ToDateTime(dr["cambio"].ToString());
            // A NULL accesoWeb still gives a Perfil, with AccesoWeb set to false.
            if (!String.IsNullOrEmpty(dr["accesoWeb"].ToString())) obj.Perfil = new Perfil { AccesoWeb = Convert.ToBoolean(dr["accesoWeb"].ToString()) };
            else { obj.Perfil = new Perfil { AccesoWeb = false }; }
            // The hour columns have no alias in either query, so they are read by position.
            obj.HoraInicioLabor = dr[10].ToString();
            obj.HoraFinLabor = dr[11].ToString();
        }

        public IList<Usuario> TransferirAutorizaciones(int idUsuarioEntrada, int idUsuarioSalida)
        {
            return new List<Usuario>();
        }

        #endregion

        public void GuardarHAUsuario(int idUsuario)
        {
            // Inserts only when MostrarHAUsuario finds no row for this user.
            Boolean mostrar = MostrarHAUsuario(idUsuario);
            if (mostrar)
            {
                string insert = String.Format("insert dbo.tblUsuariosHA(idUsuario) values ({0})", idUsuario.ToString());
                this.ExecuteNonQuery(insert);
            }
        }

        public Boolean MostrarHAUsuario(int idUsuario)
        {
            Boolean bandera = true;
            string consulta = String.Format("select top 1 idUsuario from dbo.tblUsuariosHA with(nolock) where idUsuario = {0}", idUsuario.ToString());
            DataTable dtDatos = this.ObtenerDataTable(consulta);
            // Any existing row makes the result false, and true means the user has no row yet.
            if (dtDatos.Rows.Count > 0)
            {
                bandera = false;
            }
            return bandera;
        }
    }
}
