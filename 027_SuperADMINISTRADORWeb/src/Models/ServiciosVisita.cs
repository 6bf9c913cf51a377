using System;
using System.Collections.Generic;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Base.View;
using Spring.Context;
using Spring.Context.Support;
using Spring.Objects.Factory;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System.Data.SqlClient;
using System.Data;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosVisita : ServiciosBarraBotones<Visita, long>, IServiciosVisita
    {
        private readonly IVisitaDAO _DAO;
        public SessionManager sm = new SessionManager();

        #region constructor
        public ServiciosVisita(IVisitaDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }
        #endregion

        #region metodos

        public Visita Save(Visita entity)
        {
            return SaveSL(entity);
        }

        /// <summary>
        /// Linked tasks are deactivated and client contacts are updated before the visit itself is
        /// saved. Those steps are already done even if _DAO.Save then fails.
        /// </summary>
        public Visita SaveSL(Visita entity)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosTarea serviciosTarea  = contexto.GetObject("ServiciosTarea") as IServiciosTarea;
            IServiciosBaseDatos serviciosBD = contexto.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;

            if (entity.FechasyComentarios == null)
                entity.FechasyComentarios = new InformacionGenerica();

            // Only the date is stored, not the time. Saves made on the same day carry the same
            // Alta value.
            entity.FechasyComentarios.Alta = DateTime.Today;
            // The stamp always uses the session user, replacing whatever user came in on the
            // entity. int.Parse throws if the session has no numeric user id.
            entity.FechasyComentarios.CodigoPersona = new UsuarioDTO() { Id = int.Parse(sm.idUsuario) };
            

            //Si al guardar el registro tiene idTarea, entonces desactivamos la tarea.
            if (entity.IdTareaCobranza > 0)
                serviciosTarea.DesactivarTarea(entity.IdTareaCobranza);
            //Si al guardar el registro tiene idTarea, entonces desactivamos la tarea.
            if (entity.IdTareaRevision > 0)
                serviciosTarea.DesactivarTarea(entity.IdTareaRevision);

            //Actualizamos los telefonos y correos en caso que no esten actualizados.
            if (entity.Cliente != null)
            {
                // Each column is read as an empty string when the client has no CRM phones or
                // e-mails yet, so the substring checks below never see DBNull. The query expects
                // exactly one client row, and Rows[0] throws if none exists.
                DataTable dtCliente = serviciosBD.ObtenerDataTable(sm.cadenaConexion, "select isnull(telefonosCRM,''), isnull(correosCRM,'') from tblClientes with(nolock) where id = " + entity.Cliente.Id);
                string telefonosCRM = dtCliente.Rows[0][0].ToString();
                string correosCRM = dtCliente.Rows[0][1].ToString();

                // This is a plain substring test over the comma-joined list. A phone that already
                // appears anywhere in the list, even inside a longer number, is not appended
                // again, and a visit with no phone or e-mail chosen adds none.
                if (telefonosCRM.IndexOf(entity.Telefono ?? "") == -1)
                {
                    // The append always adds a comma first. For example, "111" plus "222" becomes
                    // "111,222", and a null column plus "222" becomes ",222". Single quotes are
                    // doubled so the value stays inside its SQL literal.
                    serviciosBD.ExecuteNonQuery(sm.cadenaConexion, string.Format(@"
                  update tblClientes
                   set telefonosCRM = isnull(telefonosCRM,'') + ','+ '{0}' 
                   where id = {1}", entity.Telefono.Replace("'", "''"), entity.Cliente.Id), null);
                }
                if (correosCRM.IndexOf(entity.Correo ?? "") == -1)
                {
                    serviciosBD.ExecuteNonQuery(sm.cadenaConexion, string.Format(@"
                  update tblClientes
                   set correosCRM = isnull(correosCRM,'') + ','+ '{0}' 
                   where id = {1}", entity.Correo.Replace("'", "''"), entity.Cliente.Id), null);
                }
            }


            return _DAO.Save(entity);
        }

        public Visita FindById(long id)
        {
            return _DAO.FindById(id);
        }

        public IList<Visita> FindAll()
        {
            return _DAO.FindAll();
        }

        public Visita Update(Visita entity)
        {
            return UpdateSL(entity);
        }

        /// <summary>
        /// Unlike SaveSL, this method does not touch the client's phone and e-mail lists.
        /// </summary>
        public Visita UpdateSL(Visita entity)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosTarea serviciosTarea = contexto.GetObject("ServiciosTarea") as IServiciosTarea;

            if (entity.FechasyComentarios == null)
                entity.FechasyComentarios = new InformacionGenerica();

            // Only Cambio is set here, so the original Alta date stays as it was.
            entity.FechasyComentarios.Cambio = DateTime.Today;
            entity.FechasyComentarios.CodigoPersona = new UsuarioDTO() { Id = int.Parse(sm.idUsuario) };

            //Si al guardar el registro tiene idTarea, entonces desactivamos la tarea.
            if (entity.IdTareaCobranza > 0)
                serviciosTarea.DesactivarTarea(entity.IdTareaCobranza);
            //Si al guardar el registro tiene idTarea, entonces desactivamos la tarea.
            if (entity.IdTareaRevision > 0)
                serviciosTarea.DesactivarTarea(entity.IdTareaRevision);

            return _DAO.Update(entity);
        }

        /// <summary>
        /// Obtiene el siguiente folio de la tabla de visitas para ser asignado a la siguiente visita.
        /// </summary>
        /// <param name="idEmp">Id Empresa</param>
        /// <param name="idSuc">Id Sucursal</param>
        /// <param name="idUsuario">Id Usuario</param>
        /// <returns>Long del siguiente folio</returns>
        public long ObtenerSiguienteFolio(int idEmp, int idSuc, int idUsuario)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBD = contexto.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;
            // Folios are numbered separately for each empresa, sucursal and usuario combination,
            // not across the whole table.
            string sql = "select isnull(max(folio),0)+1 from tblVisitas where idEmpresa = " + idEmp + " and idSucursal = " + idSuc + " and idUsuario = " + idUsuario;
            // The cast unboxes, so the scalar must come back as a 64-bit integer. The first visit
            // for an empresa/sucursal/usuario gets folio 1, and each later one gets max + 1.
            return (long)serviciosBD.ExecuteScalar(sm.cadenaConexion, sql);
        }

        /// <summary>
        /// Obtiene la visita filtrando por empresa, sucursal, usuario y folio.
        /// </summary>
        /// <param name="idEmp">Id Empresa</param>
        /// <param name="idSuc">Id Sucursal</param>
        /// <param name="idUsuario">Id Usuario</param>
        /// <param name="folio">Folio</param>
        /// <returns>Visita que se busca</returns>
        public Visita ObtenerVisitaPorFolio(int idEmp, int idSuc, int idUsuario, long folio)
        {
            // The ids are formatted straight into the HQL text, so no query parameters are passed.
            return (Visita)_DAO.FindObjectByQuery(string.Format("from Visita where Empresa.Id = {0} and Sucursal.Id = {1} and Usuario.Id = {2} and Folio = {3}", idEmp, idSuc, idUsuario, folio), new string[0], new object[0]);
        }


        public void Delete(Visita entity)
        {
            this._DAO.MakeTransient(entity);
        }

        #endregion
    }
}
