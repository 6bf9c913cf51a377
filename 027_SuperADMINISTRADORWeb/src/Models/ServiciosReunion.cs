/*
 * Saves and updates Reunion records while recording a CRM user activity for each invitee and for
 * the session user. It also builds Reunion and NotificacionPantalla lists from DataTables returned
 * by ServiciosBaseDatos. SaveSL and UpdateSL stamp audit dates and the session user, then call
 * ServiciosActividadCRMUsuario before the DAO write. Save, Update, FindById, FindAll and Delete
 * pass straight to the DAO. The query methods map result columns by position, so the column order
 * returned by ServiciosBaseDatos is part of the contract.
 */
using System;
using System.Collections.Generic;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Base.Data;
using System.Data.SqlClient;
using VelleLio.Base.View;
using VelleLio.Base.Excepciones;
using Spring.Context;
using VelleLio.Infraestructure.Core.DataInterfaces;
using System.Data;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosReunion : ServiciosBarraBotones<Reunion, Int32>, IServiciosReunion, IGenericServices<Reunion,Int32>
    {
        private readonly IReunionDAO _DAO;

        /// <summary>
        /// Per-instance session helper that supplies the current user id, database name and
        /// connection string used below.
        /// </summary>
        SessionManager sm = new SessionManager();

        public ServiciosReunion(IReunionDAO dao) : base(dao)
        {
            _DAO = dao;
        }

        /// <summary>
        /// Plain DAO save. Unlike SaveSL, it sets no dates, activities, invitee links or Activa
        /// flag.
        /// </summary>
        public Reunion Save(Reunion entity)
        {
            return _DAO.Save(entity);
        }

        public Reunion SaveSL(Reunion entity)
        {
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            // Obtained with as, so a missing or differently typed registration leaves this null
            // and the first activity call throws.
            IServiciosActividadCRMUsuario serviciosActividadCRMUsuario = ctx.GetObject("ServiciosActividadCRMUsuario") as IServiciosActividadCRMUsuario;


            if (entity.FechasyComentarios==null)
            {
                entity.FechasyComentarios = new InformacionGenerica();
            }

            // DateTime.Today holds the date at midnight. The same value is used as the activity
            // date for every record logged below.
            entity.FechasyComentarios.Alta = DateTime.Today;

            if (entity.Invitados != null)
            {
                // Links each invitee back to this Reunion and records one activity per invitee.
                // Empresa, Sucursal, RelacionadaA and each invitee's Usuario must be non-null.
                foreach (ReunionInvitado item in entity.Invitados)
                {
                    item.Reunion = entity;
                    serviciosActividadCRMUsuario.GuardarActividadPorUsuario(entity.Empresa.Id, entity.Sucursal.Id, entity.FechasyComentarios.Alta.Value, entity.Observaciones, entity.RelacionadaA.Id, item.Usuario.Id, 1,"");
                }
            }
            entity.Activa = true;
            // The session's idUsuario must be a numeric string. Int32.Parse throws on null or
            // other text, and by then the invitee activities have already been recorded.
            entity.FechasyComentarios.CodigoPersona = new UsuarioDTO() { Id = Int32.Parse(sm.idUsuario) };
            if (entity.Oportunidad!=null)
            {
                // An order of 0 is treated as unset and filled from the linked Oportunidad's
                // Etapa.Orden; the unboxing cast throws if the query returns null. Example: an
                // Oportunidad whose stage has Orden 3 leaves OrdenOportunidad at 3.
                if (entity.OrdenOportunidad==0)
                {
                    entity.OrdenOportunidad = (int)_DAO.FindObjectByQuery("select o.Etapa.Orden from Oportunidad o where o.Id=" + entity.Oportunidad.Id);
                }
            }

            // The session user is logged as well, so a Reunion with two invitees records three
            // activities, all before the Reunion itself is saved.
            serviciosActividadCRMUsuario.GuardarActividadPorUsuario(entity.Empresa.Id, entity.Sucursal.Id, entity.FechasyComentarios.Alta.Value, entity.Observaciones, entity.RelacionadaA.Id, Int32.Parse(sm.idUsuario), 1,"");
            return _DAO.Save(entity);
        }

        public Reunion FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<Reunion> FindAll()
        {
            return _DAO.FindAll();
        }

        public Reunion Update(Reunion entity)
        {
            return _DAO.Update(entity);
        }

        public Reunion UpdateSL(Reunion entity)
        {
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosActividadCRMUsuario serviciosActividadCRMUsuario = ctx.GetObject("ServiciosActividadCRMUsuario") as IServiciosActividadCRMUsuario;

            if (entity.FechasyComentarios == null)
            {
                entity.FechasyComentarios = new InformacionGenerica();
            }

            // Only Cambio is stamped; Alta is left as received.
            entity.FechasyComentarios.Cambio = DateTime.Today;
            entity.FechasyComentarios.CodigoPersona = new UsuarioDTO() { Id = Int32.Parse(sm.idUsuario) };

            // EliminarInvitadosReunion is called for this Id before the invitees are processed,
            // whether or not the incoming list is null.
            _DAO.EliminarInvitadosReunion(entity.Id);

            if (entity.Invitados != null)
            {
                foreach (ReunionInvitado item in entity.Invitados)
                {
                    item.Reunion = entity;
                    // Each invitee's Id is cleared to 0 after the removal above, so none keeps an
                    // identity from the earlier rows.
                    item.Id = 0;
                    serviciosActividadCRMUsuario.GuardarActividadPorUsuario(entity.Empresa.Id, entity.Sucursal.Id, entity.FechasyComentarios.Cambio.Value, entity.Observaciones, entity.RelacionadaA.Id, item.Usuario.Id, 1,"");
                }
            }

            // As in SaveSL, the session user gets one activity on top of one per invitee, dated
            // with Cambio.
            serviciosActividadCRMUsuario.GuardarActividadPorUsuario(entity.Empresa.Id, entity.Sucursal.Id, entity.FechasyComentarios.Cambio.Value, entity.Observaciones, entity.RelacionadaA.Id, Int32.Parse(sm.idUsuario), 1,"");

            return _DAO.Update(entity);
        }

        public void Delete(Reunion entity)
        {
            _DAO.MakeTransient(entity);
        }

        /// <summary>
        /// Builds Reunion objects from positional columns 0 to 8. RelacionadaA carries only a name
        /// and FechasyComentarios only Alta. Returns an empty list, never null, when the table is
        /// null or has no rows.
        /// </summary>
        public IList<Reunion> ObtenerReunionesPorEtapaOportunidad(Int32 idOportunidad, int orden)
        {

            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();

            IServiciosBaseDatos servicioBaseDatos = ctx.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;

            SqlTransaction tx = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            IList<Reunion> listaReunion = new List<Reunion>();
            DataTable tabla = servicioBaseDatos.ObtenerReunionesPorEtapaOportunidad(idOportunidad, orden, tx);

            if (tabla != null)
            {
                if (tabla.Rows.Count > 0)
                {
                    foreach (DataRow fila in tabla.Rows)
                    {
                        // The direct casts throw if a column holds DBNull or another type, such as
                        // a row with no end date in column 5.
                        listaReunion.Add(new Reunion()
                        {
                            Id = (int)fila[0],
                            Nombre = fila[1].ToString(),
                            RelacionadaA = new RelacionLlamada() { Nombre = fila[2].ToString() },
                            FechaHoraInicio = (DateTime)fila[3],
                            Activa = (bool)fila[4],
                            FechaHoraFinal = (DateTime)fila[5],
                            Lugar = fila[6].ToString(),
                            Observaciones = fila[7].ToString(),
                            FechasyComentarios = new InformacionGenerica()
                            {
                                Alta = (DateTime)fila[8]
                            }
                        });


                    }
                }
            }
            return listaReunion;
        }

        /// <summary>
        /// Follows the same pattern over six columns, with column 5 giving NombreRelacion. End
        /// time, place and notes are not filled.
        /// </summary>
        public IList<Reunion> ObtenerReunionesPorUsuarioEmpresaSucursal(Int32 idUsuario, Int32 idEmpresa, Int32 idSucursal)
        {

            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();

            IServiciosBaseDatos servicioBaseDatos = ctx.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;

            SqlTransaction tx = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            IList<Reunion> listaReunion = new List<Reunion>();
            DataTable tabla = servicioBaseDatos.ObtenerReunionesPorUsuarioEmpresaSucursal(idUsuario, idEmpresa, idSucursal, tx);

            if (tabla != null)
            {
                if (tabla.Rows.Count > 0)
                {
                    foreach (DataRow fila in tabla.Rows)
                    {
                        listaReunion.Add(new Reunion()
                        {
                            Id = (int)fila[0],
                            Nombre = fila[1].ToString(),
                            RelacionadaA = new RelacionLlamada() { Nombre = fila[2].ToString() },
                            FechaHoraInicio = (DateTime)fila[3],
                            Activa = (bool)fila[4],
                            NombreRelacion = fila[5].ToString(),
                        });


                    }
                }
            }
            return listaReunion;
        }


        public void DesactivarReunion(Int32 idReunion)
        {
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();

            IServiciosBaseDatos servicioBaseDatos = ctx.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;

            SqlTransaction tx = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);

            // ServiciosBaseDatos performs the deactivation using the session's connection string.
            servicioBaseDatos.DesactivarReunion(idReunion, sm.cadenaConexion);
        }

        /// <summary>
        /// Reads nothing from the session: the connection string and the user both come from the
        /// caller.
        /// </summary>
        public IList<NotificacionPantalla> ObtenerReunionesRecordarPantalla(Int32 idUsuario, string cadenaConexion)
        {

            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();

            IServiciosBaseDatos servicioBaseDatos = ctx.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;

            IList<NotificacionPantalla> listaRecordatorios = new List<NotificacionPantalla>();
            DataTable tabla = servicioBaseDatos.ObtenerReunionesRecordarPantalla(cadenaConexion, idUsuario);

            if (tabla != null)
            {                
                    // Each row becomes one notification built from seven positional columns. A
                    // null table yields an empty list.
                    foreach (DataRow fila in tabla.Rows)
                    {
                        listaRecordatorios.Add(new NotificacionPantalla()
                        {
                            Id = (int)fila[0],
                            IdUsuario = (int)fila[1],
                            Inicio = (DateTime)fila[2],
                            Asunto = fila[3].ToString(),
                            Observaciones = fila[4].ToString(),
                            Lugar = fila[5].ToString(),
                            NombreEmpresa = fila[6].ToString()
                        });
                    }
            }
            return listaRecordatorios;
        }

    }
}
