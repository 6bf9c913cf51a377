/*
 * Manages Tarea records: plain DAO forwarding for basic CRUD, plus richer flows that stamp audit
 * data, log CRM activity for the session user and every invitee, and run raw SQL through the
 * ServiciosBaseDatos service inside the session's current transaction. Listing a user's tasks
 * first triggers the once-per-day generation of automatic visit tasks, which builds Tarea objects
 * and saves them through SaveSL. Shared state is the SessionManager field, whose user, company,
 * branch and database values are parsed or used by most methods.
 */
using System.Collections.Generic;
using Spring.Context;
using Spring.Context.Support;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System;
using VelleLio.Base.Data;
using VelleLio.Base.View;
using System.Data.SqlClient;
using System.Linq.Expressions;
using System.Linq;
using System.Data;


namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosTarea : ServiciosBarraBotones<Tarea, int>, IServiciosTarea
    {
        private readonly ITareaDAO _DAO;

        /// <summary>
        /// Supplies the session's user, company, branch and database; its id strings go through
        /// int.Parse, so a non-numeric value throws FormatException.
        /// </summary>
        SessionManager sm = new SessionManager();

        public ServiciosTarea(ITareaDAO dao)
            : base(dao) { _DAO = dao; }

        public Tarea ObtenerTareaRelacionadaAsignacionCotizacion(int idPeticion)
        {
            // Runs an HQL query with the request id concatenated in and casts the single result to
            // Tarea.
            return (Tarea)_DAO.FindObjectByQuery("from Tarea where IdPeticionCotizacion = " + idPeticion, new string[0], new object[0]);
        }

        public Tarea Save(Tarea entity)
        {
            return _DAO.Save(entity);
        }

        /// <summary>
        /// Stamps audit data, fills the opportunity stage order, logs one activity per invitee plus
        /// one for the session user, and only then saves.
        /// </summary>
        public Tarea SaveSL(Tarea entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            var s = ctx.GetObject("ServiciosActividadCRMUsuario") as IServiciosActividadCRMUsuario;

            // Creates the audit block when absent, so the Alta and CodigoPersona assignments below
            // cannot hit null.
            if (entity.FechasyComentarios == null)
            {
                entity.FechasyComentarios = new InformacionGenerica();
            }

            entity.FechasyComentarios.Alta = DateTime.Today;
            entity.FechasyComentarios.CodigoPersona = new UsuarioDTO(){ Id = int.Parse(sm.idUsuario)};

            if (entity.Oportunidad != null)
            {
                // Only a zero order is filled in; a caller-supplied order is kept and the stage
                // order of the linked opportunity is read otherwise.
                if(entity.OrdenOportunidad == 0)
                {
                    entity.OrdenOportunidad = (int)_DAO.FindObjectByQuery("select o.Etapa.Orden from Oportunidad o where o.Id=" + entity.Oportunidad.Id, new string[0], new object[0]);  
                }
                
            }

            

            entity.Activa = true;

            if (entity.Invitados != null)
            {
                // Each invitee gets its back-reference set before saving and its own activity
                // entry dated with Alta.
                foreach (TareaInvitado ti in entity.Invitados)
                {
                    ti.Tarea = entity;
                    s.GuardarActividadPorUsuario(entity.Empresa.Id, entity.Sucursal.Id, entity.FechasyComentarios.Alta.Value
                            , entity.Descripcion, entity.RelacionadaA == null ? 0 : entity.RelacionadaA.Id, ti.Invitado.Id, 3, "");
                }
            }

            s.GuardarActividadPorUsuario(entity.Empresa.Id, entity.Sucursal.Id, entity.FechasyComentarios.Alta.Value
                            , entity.Descripcion, entity.RelacionadaA == null ? 0 : entity.RelacionadaA.Id, int.Parse(sm.idUsuario), 3, "");

            return _DAO.Save(entity);
        }

        public Tarea FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<Tarea> FindAll()
        {
            return _DAO.FindAll();
        }

        public Tarea Update(Tarea entity)
        {
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Example: if the highest clave for that company, branch and user is 7 this returns 8;
        /// with no rows isnull yields 0, so the first key is 1.
        /// </summary>
        public int ObtenerSiguienteClave(int idEmpresa, int idSucursal, int idUsuario)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            var s = ctx.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;

            return (int)s.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase),
                
                string.Format("select isnull(max(clave),0) + 1 from tblTareas where idEmpresa = {0} and idSucursal = {1} and idUsuario = {2}", idEmpresa, idSucursal, idUsuario));
        }

        /// <summary>
        /// Mirrors SaveSL but stamps Cambio instead of Alta, and rebuilds the invitee rows instead
        /// of adding to them.
        /// </summary>
        public Tarea UpdateSL(Tarea entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            var s = ctx.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;
            var sActividad = ctx.GetObject("ServiciosActividadCRMUsuario") as IServiciosActividadCRMUsuario;

            if (entity.FechasyComentarios == null)
            {
                entity.FechasyComentarios = new InformacionGenerica();
            }

            entity.FechasyComentarios.Cambio = DateTime.Today;
            entity.FechasyComentarios.CodigoPersona = new UsuarioDTO() { Id = int.Parse(sm.idUsuario) };

            // Existing invitee rows are removed with raw SQL in the same transaction before the
            // entity is updated.
            s.ExecuteNonQuery("delete tblInvitadosTareas where idTarea = " + entity.Id, NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));

            if (entity.Invitados != null)
            {
                foreach (TareaInvitado ti in entity.Invitados)
                {
                    ti.Tarea = entity;
                    // Resetting Id to 0 detaches each invitee from the row ids just deleted, so
                    // the following Update works with the current list instead of the old rows.
                    ti.Id = 0;

                    sActividad.GuardarActividadPorUsuario(entity.Empresa.Id, entity.Sucursal.Id, entity.FechasyComentarios.Cambio.Value
                            , entity.Descripcion, entity.RelacionadaA == null ? 0 : entity.RelacionadaA.Id, ti.Invitado.Id, 3, "");
                }
            }

            sActividad.GuardarActividadPorUsuario(entity.Empresa.Id, entity.Sucursal.Id, entity.FechasyComentarios.Cambio.Value
                            , entity.Descripcion, entity.RelacionadaA == null ? 0 : entity.RelacionadaA.Id, int.Parse(sm.idUsuario), 3, "");


            return _DAO.Update(entity);

        }

        public void Delete(Tarea entity)
        {
            _DAO.MakeTransient(entity);
        }

        /// <summary>
        /// Maps the rows returned for the opportunity and stage into lightweight Tarea objects; a
        /// null or empty table yields an empty list.
        /// </summary>
        public IList<Tarea> ObtenerTareasPorEtapaOportunidad(int idOportunidad, int orden)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            var s = ctx.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;
            SqlTransaction transanction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);

            IList<Tarea> listaActividades = new List<Tarea>();

            DataTable listaResultados = s.ObtenerTareasPorEtapaOportunidad(idOportunidad, orden, transanction);
            
            if(listaResultados!=null)
            {
                if(listaResultados.Rows.Count > 0)
                {
                    foreach(DataRow dr in listaResultados.Rows)
                    {
                        // Columns are read by position, so the result set's column order must
                        // match; a DBNull in column 7 makes Alta default to today.
                        listaActividades.Add(new Tarea(){Id = (int)dr[0], Nombre = dr[1].ToString(), RelacionadaA= new RelacionLlamada() {Nombre = dr[2].ToString()}
                            , FechaInicio = (DateTime)dr[3], FechaFin = (DateTime)dr[4], Prioridad = new PrioridadTarea() { Nombre = dr[5].ToString() }
                            , Descripcion = dr[6].ToString(), FechasyComentarios = new InformacionGenerica(){Alta = dr[7] == DBNull.Value? DateTime.Today : (DateTime)dr[7] }});
                    }
                }
            }

            return listaActividades;
        }

        /// <summary>
        /// Creates the day's automatic revision and collection tasks for the user's clients at most
        /// once per day per user, using tblTareasAutomaticasGeneradas as the marker.
        /// </summary>
        public void GenerarTareasAutomaticasPorVisitasClientes(int idUsuario)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            var s = ctx.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;
            SqlTransaction transanction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);

            // Counts today's markers by comparing the yyyyMMdd form of fechaGenerada with today's
            // date; any hit stops the method.
            int generados = (int)s.ExecuteScalar(transanction, "select count(id) from  tblTareasAutomaticasGeneradas where CONVERT(varchar,fechaGenerada, 112) = '" + DateTime.Today.ToString("yyyyMMdd") + "' and idUsuario = " + idUsuario);

            if (generados > 0) return;
            
            // Sunday has no case, so dia stays empty, nothing is generated and no marker is
            // written; the count check then runs again on every call that day.
            string dia = "";
            switch(DateTime.Today.DayOfWeek)
            {
                case DayOfWeek.Monday: dia = "lunes";
                    break;
                    case DayOfWeek.Tuesday: dia = "martes";
                    break;
                    case DayOfWeek.Wednesday: dia = "miercoles";
                    break;
                    case DayOfWeek.Thursday: dia = "jueves";
                    break;
                    case DayOfWeek.Friday: dia = "viernes";
                    break;
                    case DayOfWeek.Saturday: dia = "sabado";
                    break;
            }

            if(!string.IsNullOrEmpty(dia))
            {
                // The day name picks the per-day columns, e.g. lunesC and lunesR on Monday; only
                // clients where this user is seller or collector and one of those flags is 1 are
                // returned.
                var visitas = @"
                                    select
                                    c.id,
                                    c.clave,
                                    c.nombre,
                                    isnull(c.idVendedorAsignado,0), 
                                    isnull(c.idCobrador,0),
                                    isnull(c." + dia + @"C,0),
                                    isnull(c." + dia + @"R,0),
                                    isnull((select top 1 cont.telCasa + ' ' + cont.telTrabajo + ' ' + cont.celular  from tblContactos as cont inner join tblContactosClientes cc on cc.idContacto = cont.id where cc.idCliente = c.id and orden = 1),'') as telefonos,
                                    isnull((select sum(importeCargo)-sum(importeAbono)  from tblMovimientosCXCDetalle as md with(nolock) where md.idCliente = c.id),0) as saldo
                                    from 
                                    tblClientes c 
                                    inner join tblUsuarios u on u.id = c.idVendedorAsignado
                                    where 
                                    (c.idVendedorAsignado = " + idUsuario + @" or c.idCobrador = " + idUsuario + @")
                                    and (c." + dia + @"C = 1 or c." + dia + @"R = 1)
                                    order by c.nombre asc";
                DataTable dt = s.ObtenerDataTable(transanction, visitas);

                foreach(DataRow dr in dt.Rows)
                {
                    var visitaCobranza = (bool)dr[5];
                    var visitaRevision = (bool)dr[6];
                    var telefonos = dr[7].ToString();
                    var saldo = (decimal)dr[8];
                    var idUsuarioVendedor = (int)dr[3];
                    var idUsuarioCobrador = (int) dr[4];
                    var yaGeneroTarea = false;

                    // When both visits are due and the user is the seller, one combined task
                    // replaces two separate ones.
                    if (visitaCobranza && visitaRevision && idUsuario == idUsuarioVendedor)
                    {
                        GenerarTareaAutomatica(true, true, idUsuario, (int)dr[0], saldo, telefonos);
                        yaGeneroTarea = true;
                    }
                    // Otherwise each visit is judged alone: revision needs the user to be the
                    // seller, collection needs the user to be the collector. A client with both
                    // flags whose collector is the user but whose seller is not gets only a
                    // collection task.
                    if (!yaGeneroTarea)
                    {
                        if (visitaRevision && idUsuario == idUsuarioVendedor)
                        {
                            GenerarTareaAutomatica(true, false, idUsuario, (int)dr[0], saldo, telefonos);
                            
                        }

                        if (visitaCobranza && idUsuario == idUsuarioCobrador)
                        {
                            GenerarTareaAutomatica(false, true, idUsuario, (int)dr[0], saldo, telefonos);
                            
                        }
                    }

                    
                }

                // The marker row is written after all tasks are created, in the same transaction.
                s.ExecuteNonQuery(@"insert into tblTareasAutomaticasGeneradas (fechaGenerada, idUsuario) VALUES (getdate(), " + idUsuario + ")", transanction);
            }            

            
             
        }

        /// <summary>
        /// Builds one automatic task for the user on a client and saves it through SaveSL, so
        /// activity logging and audit stamping apply to it as well.
        /// </summary>
        private void GenerarTareaAutomatica(bool esRevision, bool esCobranza, int idUsuario, int idCliente, decimal saldo, string telefonos)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();            
            var sCxc = ctx.GetObject("ServiciosMovimientoCXC") as IServiciosMovimientoCXC;


            Tarea tarea = new Tarea();
            tarea.Empresa = new EmpresaDTO() { Id = int.Parse(sm.idEmpresa)};
            tarea.Sucursal = new SucursalDTO(){ Id = int.Parse(sm.idSucursal)};
            tarea.Usuario = new UsuarioDTO() {Id = idUsuario};
            tarea.Activa = true;
            // Each task queries for the next key separately, so tasks generated in one run get
            // consecutive claves.
            tarea.Clave = ObtenerSiguienteClave(tarea.Empresa.Id, tarea.Sucursal.Id, idUsuario);
            tarea.Cliente = new ClienteDTO() { Id = idCliente};
            tarea.Prospecto = null;
            tarea.CorreoEnviado = false;
            tarea.Pantalla = true;
            tarea.NombreRelacion = "";
            tarea.EsRevision = esRevision;
            tarea.EsCobranza = esCobranza;
            tarea.Estado = new EstadoTarea() { Id = 1 };
            // Example: called at 10:00, the task runs from 11:00 to 13:00.
            tarea.FechaInicio = DateTime.Now.AddHours(1);
            tarea.FechaFin = tarea.FechaInicio.Value.AddHours(2);
            // The user is listed as its own invitee, so SaveSL logs one activity for this invitee
            // and another for the session user.
            tarea.Invitados = new List<TareaInvitado>()
                                {
                                    new TareaInvitado(){Tarea = tarea, Invitado = new UsuarioDTO() { Id = idUsuario } }
                                };
            // Exactly one of the three branches applies when at least one flag is true; the caller
            // never passes both flags false.
            if(esRevision && !esCobranza)
            {
                tarea.Nombre = "Revisión";
                tarea.Descripcion = string.Format("Realizar revisión {0}", !string.IsNullOrEmpty(telefonos) ? ", Teléfonos: " + telefonos : "");
            }
            if(esCobranza && !esRevision)
            {
                // The saldo uses thousands grouping and two decimals, e.g. 1234.5 becomes 1,234.50
                // where the culture uses comma grouping and a decimal point.
                tarea.Nombre = "Cobranza: Saldo: " + saldo.ToString("#,##0.00");
                // The collection description also carries the text returned for the client's most
                // overdue invoice.
                var docDetraso = sCxc.ObtenerFacturaMasAtrasada(idCliente);
                tarea.Descripcion = string.Format("Realizar cobranza {0} {1} {2}", !string.IsNullOrEmpty(telefonos) ? ", Teléfonos: " + telefonos : "", "Saldo: " + saldo.ToString("#,##0.00"), docDetraso);
            }
            if(esCobranza && esRevision)
            {
                tarea.Nombre = "Revisión y Cobranza: Saldo: " + saldo.ToString("#,##0.00");
                var docDetraso = sCxc.ObtenerFacturaMasAtrasada(idCliente);
                tarea.Descripcion = string.Format("Revisión y cobranza {0} {1} {2}", !string.IsNullOrEmpty(telefonos) ? ", Teléfonos: " + telefonos : "", "Saldo: " + saldo.ToString("#,##0.00"), docDetraso);
            }
            tarea.RelacionadaA = new RelacionLlamada() { Id = 1};
            tarea.TiempoRecordar = new TiempoRecordatorio() { Id = 1};
            tarea.Prioridad = new PrioridadTarea() { Id = 3};
            tarea.FechasyComentarios = new InformacionGenerica();
            tarea.FechasyComentarios.Alta = DateTime.Now;
            // SaveSL overwrites Alta with today's date and CodigoPersona with the session user, so
            // these two values are replaced on save.
            tarea.FechasyComentarios.CodigoPersona = new UsuarioDTO() { Id = int.Parse(sm.idUsuario)};

            SaveSL(tarea);

        }

        /// <summary>
        /// Returns active tasks in the company and branch that the user owns or is invited to,
        /// after first running the daily automatic generation.
        /// </summary>
        public IList<Tarea> ObtenerTareasPorUsuarioEmpresaSucursal(int idUsuario, int idEmpresa, int idSucursal)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            var s = ctx.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;
            SqlTransaction transanction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);

            IList<Tarea> listaActividades = new List<Tarea>();

            GenerarTareasAutomaticasPorVisitasClientes(idUsuario);

            // NombreRelacion takes the client name, falling back to the opportunity name and then
            // to the prospect name.
            string sql = string.Format(@"select ll.id, isnull(ll.nombre,''), isnull(rel.nombre,''), ll.fechaInicio, ll.activa, (isnull(cli.nombre,isnull(op.nombre, pro.nombre))), isnull(ll.descripcion,'')
                                        from tblTareas ll 
                                        left join tblRelacionesLlamadas rel on rel.id = ll.idRelacion
                                        left join tblClientes cli on cli.id = ll.idCliente
                                        left join tblProspectos pro on pro.id = ll.idProspecto
                                        left join tblOportunidades op on op.id = ll.idOportunidad 
                                        where (ll.codigoUsuario = {0} or (ll.id in (select idTarea from tblInvitadosTareas where idInvitado ={0}))) and ll.idEmpresa = {1} and ll.idSucursal ={2} and ll.activa = 1", idUsuario, idEmpresa, idSucursal);

            DataTable listaResultados = s.ObtenerDataTable(transanction, sql);
            
            if(listaResultados!=null)
            {
                if(listaResultados.Rows.Count > 0)
                {
                    foreach(DataRow dr in listaResultados.Rows)
                    {
                        listaActividades.Add(new Tarea(){ Id = (int)dr[0], Nombre = dr[1].ToString(), RelacionadaA = new RelacionLlamada() { Nombre = dr[2].ToString() }, FechaInicio = (DateTime)dr[3], Activa = (bool)dr[4], NombreRelacion = dr[5].ToString(), Descripcion = dr[6].ToString() });
                    }
                }
            }

            return listaActividades;
        }

        public void DesactivarTarea(int idTarea)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            var s = ctx.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;
            SqlTransaction transanction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);


            // Deactivation and activation are paired: this sets activa 0 with estado 3, and
            // ActivarTarea restores activa 1 with estado 1.
            s.ExecuteNonQuery("update tblTareas set activa = 0, idEstado = 3 where id = " + idTarea, transanction);
        }

        public void ActivarTarea(int idTarea)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            var s = ctx.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;
            SqlTransaction transanction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);

            s.ExecuteNonQuery("update tblTareas set activa = 1, idEstado = 1 where id = " + idTarea, transanction);
        }

        /// <summary>
        /// Reads reminders for the user through the given connection string rather than the session
        /// transaction, maps them to NotificacionPantalla and returns them sorted by start time.
        /// </summary>
        public IList<NotificacionPantalla> ObtenerTareasRecordarPantalla(int idUsuario, string cadenaConexion)
        {

            IApplicationContext ctx = ContextRegistry.GetContext();
            var s = ctx.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;


            IList<NotificacionPantalla> lest = new List<NotificacionPantalla>();

            DataTable listaResultados = s.ObtenerTareasRecordarPantalla(cadenaConexion, idUsuario);

            if (listaResultados != null)
            {
                foreach (DataRow dr in listaResultados.Rows)
                {
                    lest.Add(new NotificacionPantalla()
                    {
                        Id = (int)dr[0],
                        IdUsuario = (int)dr[1],
                        Inicio = (DateTime)dr[2],
                        Asunto = dr[3].ToString(),
                        Observaciones = dr[4].ToString(),
                        Lugar = dr[5].ToString(),
                        NombreEmpresa = dr[6].ToString(),

                    });



                }

            }

            // OrderBy sorts ascending by Inicio and keeps the original order for equal times; a
            // null table yields an empty list.
            IList<NotificacionPantalla> lestOrdenada = 
                (from NotificacionPantalla in lest
                 select NotificacionPantalla).OrderBy(P => P.Inicio).Cast<NotificacionPantalla>().ToList<NotificacionPantalla>();
                
             
       

            return lestOrdenada;
        }
    }






}
