/*
 * Serves CRM requests by resolving services from the Spring application context on each call and
 * answering with hand-built or serialized JSON. Two report actions run a large SQL query through
 * ServiciosBaseDatos, map each row by column position into a list of report objects, and leave
 * that list plus a ParametrosReporteDTO in Session under the same two keys, returning only a
 * success flag. Smaller actions return catalogs, a seller's contact email and the client of a
 * task. A user's visit in waiting is kept as rows in tblVisitasEnEspera that separate actions
 * insert, read and delete. GuardarVisitaMovil creates or updates a Visita from mobile form values.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Web.Mvc;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.View;
using  VelleLio.Base.Data;
using VelleLio.Base.Utils;
using Spring.Context;
using Spring.Context.Support;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System.Collections;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using System.Web.Script.Serialization;
using System.Web.Script.Serialization;
using System.Web.Script.Serialization;
using System.Web.Script.Serialization;
using System.Web.Script.Serialization;
using System.Web.Script.Serialization;
using System.Data.SqlClient;
using Bytescout.XLS;

using System.Xml.XPath;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Drawing.Text;

using System.Net.Mail;
using System.Resources;

using Ionic.Zip;
using Org.BouncyCastle.X509;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Pkcs;
using System.Net.NetworkInformation;
using System.Net.Configuration;
using System.DirectoryServices;
using System.Xml.Serialization;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class CrmController : SuperAdminController
    {

        /// <summary>
        /// Builds the yearly prospecting report, with one row per seller who has a positive monthly
        /// prospect target from their profile or their own user record. Each row holds twelve
        /// monthly counts of still-unconverted prospects by month of creation and twelve counts of
        /// conversions by month of conversion, all in year anio. The where text is appended
        /// verbatim after the fixed filter, so when it is not empty it must begin with its own
        /// "and".
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult ImpresionSeguimientoProspectacion(string where, string titulo, int anio)
        {
          
            // Services are looked up by name in the Spring context on every call; the cast throws
            // InvalidCastException if the named object does not implement the interface.
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDAtos = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");
            IList<ProspectoComportamiento> listaReportes = new List<ProspectoComportamiento>();
            // Inside each subquery the alias p is redefined for tblProspectos and hides the outer
            // p of tblPerfiles, so p.idVendedor and p.alta read the prospect while column 6 and
            // the final sort read the profile. A prospect created in March of anio and converted
            // in May of anio adds to column 22 only, since its FechaConversion is no longer null;
            // an unconverted prospect created in February adds to column 9.
            String sql = String.Format(@"
                                    select 
                                      emp.id,
                                      emp.clave,
                                      emp.nombre,
                                      u.id, 
                                      u.clave, 
                                      u.nombre,
                                      isnull(p.numeroProspectosMensuales,0),
                                      isnull(u.numeroProspectosMensuales,0),--7

                                      (select count(p.id) from tblProspectos p with(nolock) where p.idVendedor = u.id and p.FechaConversion is null and MONTH(p.alta) = 1 and year(p.alta) = {0} ) as enero,
                                      (select count(p.id) from tblProspectos p with(nolock) where p.idVendedor = u.id and p.FechaConversion is null and MONTH(p.alta) = 2 and year(p.alta) = {0} ) as febrero,
                                      (select count(p.id) from tblProspectos p with(nolock) where p.idVendedor = u.id and p.FechaConversion is null and MONTH(p.alta) = 3 and year(p.alta) = {0} ) as marzo,
                                      (select count(p.id) from tblProspectos p with(nolock) where p.idVendedor = u.id and p.FechaConversion is null and MONTH(p.alta) = 4 and year(p.alta) = {0} ) as abril,
                                      (select count(p.id) from tblProspectos p with(nolock) where p.idVendedor = u.id and p.FechaConversion is null and MONTH(p.alta) = 5 and year(p.alta) = {0} ) as mayo,
                                      (select count(p.id) from tblProspectos p with(nolock) where p.idVendedor = u.id and p.FechaConversion is null and MONTH(p.alta) = 6 and year(p.alta) = {0} ) as junio,
                                      (select count(p.id) from tblProspectos p with(nolock) where p.idVendedor = u.id and p.FechaConversion is null and MONTH(p.alta) = 7 and year(p.alta) = {0} ) as julio,
                                      (select count(p.id) from tblProspectos p with(nolock) where p.idVendedor = u.id and p.FechaConversion is null and MONTH(p.alta) = 8 and year(p.alta) = {0} ) as agosto,
                                      (select count(p.id) from tblProspectos p with(nolock) where p.idVendedor = u.id and p.FechaConversion is null and MONTH(p.alta) = 9 and year(p.alta) = {0} ) as septiembre,
                                      (select count(p.id) from tblProspectos p with(nolock) where p.idVendedor = u.id and p.FechaConversion is null and MONTH(p.alta) = 10 and year(p.alta) = {0} ) as octubre,
                                      (select count(p.id) from tblProspectos p with(nolock) where p.idVendedor = u.id and p.FechaConversion is null and MONTH(p.alta) = 11 and year(p.alta) = {0} ) as noviembre,
                                      (select count(p.id) from tblProspectos p with(nolock) where p.idVendedor = u.id and p.FechaConversion is null and MONTH(p.alta) = 12 and year(p.alta) = {0} ) as diciembre,--19

                                      (select count(p.id) from tblProspectos p with(nolock) where p.idVendedor = u.id and MONTH(p.FechaConversion) = 1 and year(p.fechaConversion) = {0} ) as enero,
                                      (select count(p.id) from tblProspectos p with(nolock) where p.idVendedor = u.id and MONTH(p.FechaConversion) = 2 and year(p.fechaConversion) = {0} ) as febrero,
                                      (select count(p.id) from tblProspectos p with(nolock) where p.idVendedor = u.id and MONTH(p.FechaConversion) = 3 and year(p.fechaConversion) = {0} ) as marzo,
                                      (select count(p.id) from tblProspectos p with(nolock) where p.idVendedor = u.id and MONTH(p.FechaConversion) = 4 and year(p.fechaConversion) = {0} ) as abril,
                                      (select count(p.id) from tblProspectos p with(nolock) where p.idVendedor = u.id and MONTH(p.FechaConversion) = 5 and year(p.fechaConversion) = {0} ) as mayo,
                                      (select count(p.id) from tblProspectos p with(nolock) where p.idVendedor = u.id and MONTH(p.FechaConversion) = 6 and year(p.fechaConversion) = {0} ) as junio,
                                      (select count(p.id) from tblProspectos p with(nolock) where p.idVendedor = u.id and MONTH(p.FechaConversion) = 7 and year(p.fechaConversion) = {0} ) as julio,
                                      (select count(p.id) from tblProspectos p with(nolock) where p.idVendedor = u.id and MONTH(p.FechaConversion) = 8 and year(p.fechaConversion) = {0} ) as agosto,
                                      (select count(p.id) from tblProspectos p with(nolock) where p.idVendedor = u.id and MONTH(p.FechaConversion) = 9 and year(p.fechaConversion) = {0} ) as septiembre,
                                      (select count(p.id) from tblProspectos p with(nolock) where p.idVendedor = u.id and MONTH(p.FechaConversion) = 10 and year(p.fechaConversion) = {0} ) as octubre,
                                      (select count(p.id) from tblProspectos p with(nolock) where p.idVendedor = u.id and MONTH(p.FechaConversion) = 11 and year(p.fechaConversion) = {0} ) as noviembre,
                                      (select count(p.id) from tblProspectos p with(nolock) where p.idVendedor = u.id and MONTH(p.FechaConversion) = 12 and year(p.fechaConversion) = {0} ) as diciembre
                                      from tblUsuarios u with(nolock)
                                      inner join tblPerfiles p with(nolock) on p.id = u.idPerfil
                                      inner join tblEmpresas emp with(nolock) on emp.id = u.idEmpresa
                                      where u.esVendedor = 1 and (isnull(p.numeroProspectosMensuales,0)> 0 or isnull(u.numeroProspectosMensuales,0)> 0) {1}
                                        order by emp.nombre, u.nombre, p.numeroProspectosMensuales", anio, where);
            // Columns are read by position below, so the select list and these indexes must change
            // together.
            DataTable resultado = serviciosBaseDAtos.ObtenerDataTable(sm.cadenaConexion, sql);
            ProspectoComportamiento reporte;
            foreach (DataRow dr in resultado.Rows)
            {
                // The targets in columns 6 and 7 are wrapped in isnull and every count returns a
                // number, so none of these int casts meets DBNull; SQL Server's count yields int,
                // which matches the unboxing casts.
                reporte = new ProspectoComportamiento
                {
                    Empresa = new EmpresaDTO()
                    {
                        Id = (int)dr[0],
                        Clave = (int)dr[1],
                        Nombre = dr[2].ToString()
                    },
                    Vendedor = new UsuarioDTO()
                    {
                        Id = (int)dr[3],
                        Clave = (int)dr[4],
                        Nombre = dr[5].ToString()
                    },
                    ProspectosPorPerfil = (int)dr[6],
                    ProspectosPorUsuario = (int)dr[7],
                    EneroProspectado = (int)dr[8],
                    FebreroProspectado = (int)dr[9],
                    MarzoProspectado = (int)dr[10],
                    AbrilProspectado = (int)dr[11],
                    MayoProspectado = (int)dr[12],
                    JunioProspectado = (int)dr[13],
                    JulioProspectado = (int)dr[14],
                    AgostoProspectado = (int)dr[15],
                    SeptiembreProspectado = (int)dr[16],
                    OctubreProspectado = (int)dr[17],
                    NoviembreProspectado = (int)dr[18],
                    DiciembreProspectado = (int)dr[19],
                    EneroConvertido = (int)dr[20],
                    FebreroConvertido = (int)dr[21],
                    MarzoConvertido = (int)dr[22],
                    AbrilConvertido = (int)dr[23],
                    MayoConvertido = (int)dr[24],
                    JunioConvertido = (int)dr[25],
                    JulioConvertido = (int)dr[26],
                    AgostoConvertido = (int)dr[27],
                    SeptiembreConvertido = (int)dr[28],
                    OctubreConvertido = (int)dr[29],
                    NoviembreConvertido = (int)dr[30],
                    DiciembreConvertido = (int)dr[31]


                };

                listaReportes.Add(reporte);

            }




            // Entidad holds the type name of the objects in the list, and the remaining text
            // fields are left empty for this report.
            ParametrosReporteDTO entidadParametdrosReporte = new ParametrosReporteDTO();
            entidadParametdrosReporte.Titulo = titulo;
            entidadParametdrosReporte.TipoReporte = "true";
            entidadParametdrosReporte.Entidad = "ProspectoComportamiento";
            entidadParametdrosReporte.Hql = "";
            entidadParametdrosReporte.ExtraParams = "";
            entidadParametdrosReporte.IsTotalesDetalles = "";
            entidadParametdrosReporte.NombrePantalla = "";
            entidadParametdrosReporte.NumeroCeros = "";
            entidadParametdrosReporte.OcultarEncabezados = false;
            // The rows are not sent back in the response; they and the parameters are kept in
            // Session, and the action answers only with a success flag.
            Session.Add("ImpresionParametros", entidadParametdrosReporte);
            Session.Add("ImpresionListObject", listaReportes);

            return new JsonDataResult("{success:true}");
        }


        /// <summary>
        /// Returns every relation type from ServiciosRelacionLlamada.FindAll, serialized to JSON.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult ObtenerTiposRelacion()
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosRelacionLlamada serviciosRelacionLlamada = (IServiciosRelacionLlamada)context.GetObject("ServiciosRelacionLlamada");

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(serviciosRelacionLlamada.FindAll(), ""));
        }

        /// <summary>
        /// Returns every visit motive from ServiciosMotivoVisita.FindAll, serialized to JSON.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult ObtenerTiposVisitas()
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosMotivoVisita serviciosMotivoVisita = (IServiciosMotivoVisita)context.GetObject("ServiciosMotivoVisita");

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(serviciosMotivoVisita.FindAll(), ""));
        }

        /// <summary>
        /// Resends the assignment mail for a quote request to the given recipients only when both
        /// the request and its related task are found. Otherwise nothing is sent, and the response
        /// is still success.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult ReEnviarCorreoAsignacionCotizacion(int idPeticion, string correos)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosPeticionCotizacion serviciosPeticionCotizacion = (IServiciosPeticionCotizacion)context.GetObject("ServiciosPeticionCotizacion");
            IServiciosTarea serviciosTarea = (IServiciosTarea)context.GetObject("ServiciosTarea");
            PeticionCotizacion peticion = serviciosPeticionCotizacion.FindById(idPeticion);
            Tarea tarea = serviciosTarea.ObtenerTareaRelacionadaAsignacionCotizacion(idPeticion);

            if (peticion != null && tarea != null)
            {
                // Ampersands arrive encoded as the token "_amp_" and are restored before sending,
                // so "a_amp_b" becomes "a&b".
                correos = correos.Replace("_amp_", "&"); 
                serviciosPeticionCotizacion.EnviarCorreo(peticion, tarea, correos,false);
            }

            return new JsonDataResult("{success:true}");

        }

        /// <summary>
        /// Returns the email of the seller's contact whose orden is 0, or an empty string when the
        /// seller has no such contact. The result is sent as bare text, not wrapped in a JSON
        /// object.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult ObtenerCorreoVendedor(int idVendedor)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDAtos = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");
            // The two pieces join as "...,'')from tblUsuarios...", which parses because the
            // closing parenthesis separates the tokens. If several contacts have orden 0, top 1
            // picks one of them.
            String sql = String.Concat("select isnull((select  top 1 con.correo from tblContactosUsuarios cu inner join tblContactos con on con.id = cu.idContacto  where cu.idUsuario = u.id and con.orden = 0),'')",                                
                                "from tblUsuarios u where u.id = ",idVendedor);
            String result = serviciosBaseDAtos.ExecuteScalar(sm.cadenaConexion, sql).ToString(); 

            return new JsonDataResult(result);

        }

        /// <summary>
        /// Looks up the client linked to a task and returns it as JSON; a client with no name is
        /// returned as 'Sin nombre'.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult ObtenerClientePorTarea(int idTarea){
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDAtos = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");
            String sql = "select cli.id, cli.clave, isnull(cli.nombre,'Sin nombre') from tblTareas t with(nolock) inner join tblClientes cli with(nolock) on cli.id = t.idCliente where t.id = " + idTarea;
            DataTable result = serviciosBaseDAtos.ObtenerDataTable(sm.cadenaConexion, sql);

            // An empty Cliente is the default, so an unknown task, or a task with no client (the
            // inner join then yields no row), still produces a JSON object rather than an error.
            SuperADMINISTRADOR.Core.Cliente cliente = new SuperADMINISTRADOR.Core.Cliente();
            if (result != null)
            {
                if (result.Rows.Count > 0)
                { 
                    cliente = new SuperADMINISTRADOR.Core.Cliente() { 
                        Id = (int)result.Rows[0][0],
                        Clave = (int)result.Rows[0][1],
                        Nombre = result.Rows[0][2].ToString()
                    };
                }
            }

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(cliente, ""));

        }

        /// <summary>
        /// Reports whether the user has a visit in waiting. When there is one, the message carries
        /// its start time in the yyyy-MM-dd'T'HH:mm:ss pattern, so a start at 2:05:09 PM ends in
        /// "T14:05:09".
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult  ObtenerVisitaEnEspera(int idUsuario) {

            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDAtos = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");
            String sql = "select fechaInicioVisita from tblVisitasEnEspera where idUsuario = " + idUsuario;
            Object result = serviciosBaseDAtos.ExecuteScalar(sm.cadenaConexion, sql);
            // Both null and DBNull.Value count as no visit; the DateTime cast below relies on the
            // column holding a date.
            if (result == DBNull.Value || result == null)
            {
                return new JsonDataResult("{success:false}");
            }
            else
                return new JsonDataResult("{success:true, message:'"+((DateTime)result).ToString("yyyy-MM-dd'T'HH:mm:ss")+"'}");
        }

        /// <summary>
        /// Deletes every waiting-visit row of the user, so it also clears any extra rows left by
        /// repeated calls to GrabarVisitaEnEspera.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult EliminarVisitaEnEspera(int idUsuario){
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDAtos = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");
            String sql = "DELETE tblVisitasEnEspera where idUsuario = " + idUsuario;
            serviciosBaseDAtos.ExecuteNonQuery(sm.cadenaConexion, sql); 
            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// Inserts a waiting-visit row with fechaInicio as text for SQL Server to convert. It does
        /// not remove an earlier row for the same user first.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult  GrabarVisitaEnEspera(int idUsuario, string fechaInicio) {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDAtos = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos"); 
            // Single quotes are doubled so the value stays one SQL literal, e.g. a'b becomes a''b,
            // and a null fechaInicio becomes an empty literal.
            String sql = "INSERT INTO tblVisitasEnEspera(idUsuario, fechaInicioVisita) VALUES("+idUsuario+",'"+(fechaInicio ?? "").Replace("'", "''")+"')";
            serviciosBaseDAtos.ExecuteNonQuery(sm.cadenaConexion, sql); 
            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// Saves a visit sent from a mobile client. An id of 0 builds a new Visita, while any other
        /// id loads the stored one and overwrites its editable fields. Any exception, including an
        /// unreadable date string or a null result from FindById, rolls back the transaction and
        /// returns success false with the exception message.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarVisitaMovil(long id,long folio, string motivo, string observaciones, string contacto, int idTipoRelacion,
            int idRelacion, string latitud, string longitud, string direccionAproximada, int idTarea, string horaLlegada,
            string telefono, string correo, int idTipoVisita, string horaSalida)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosVisita serviciosVisita = (IServiciosVisita)context.GetObject("ServiciosVisita");
            IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)context.GetObject("ServiciosEmpresa");

            try
            {
                Visita visitaEntidad = null;
                DateTime fechaMomento = DateTime.Now;
                // The current server time is converted to the company's time zone for FechayHora,
                // but only a new visit uses it.
                fechaMomento = serviciosEmpresa.ObtenerFechaDeZonaHorariaEmpresa(int.Parse(sm.idEmpresa), fechaMomento);
                            
                // Company, branch, user, folio, arrival, departure and FechayHora are set only in
                // this branch, so on update the stored values are kept and the folio, horaLlegada
                // and horaSalida arguments are ignored. Empty arrival or departure text becomes
                // null; any other text goes through DateTime.Parse, which throws FormatException
                // if it cannot read it.
                if (id == 0)
                {
                    visitaEntidad = new Visita
                    {
                        Empresa = new EmpresaDTO()
                        {
                            Id = int.Parse(sm.idEmpresa)
                        },
                        Sucursal = new SucursalDTO()
                        {
                            Id = int.Parse(sm.idSucursal)
                        },
                        Folio = folio,
                        Nombre = motivo,
                        Horallegada = (string.IsNullOrEmpty(horaLlegada) ? (DateTime?)null : DateTime.Parse(horaLlegada)),
                        HoraSalida = (string.IsNullOrEmpty(horaSalida) ? (DateTime?)null : DateTime.Parse(horaSalida)),
                        FechayHora = fechaMomento,
                        Observaciones = observaciones,
                        Contacto = contacto,
                        RelacionadaA = new RelacionLlamada()
                        {
                            Id = idTipoRelacion
                        },
                        Usuario = new UsuarioDTO()
                        {
                            Id = int.Parse(sm.idUsuario)
                        },
                        Latitud = latitud,
                        Longitud = longitud,
                         DireccionAproximada = direccionAproximada,
                         IdTareaCobranza = idTarea, 
                         IdTareaRevision = idTarea,
                         Telefono = telefono, 
                         Correo = correo,
                         MotivoVisita = new MotivoVisita() { Id = idTipoVisita }



                    };
                }
                else
                {
                    // If FindById returns null, the next line throws and the catch block below
                    // handles it.
                    visitaEntidad = serviciosVisita.FindById(id);
                     visitaEntidad.Nombre =  motivo;
                        visitaEntidad.Observaciones = observaciones;
                        visitaEntidad.RelacionadaA = new RelacionLlamada()
                        {
                            Id = idTipoRelacion
                        };
                        visitaEntidad.Latitud = latitud;
                        visitaEntidad.Longitud = longitud;
                        visitaEntidad.DireccionAproximada = direccionAproximada;
                        visitaEntidad.Contacto = contacto;
                        // The same idTarea fills both IdTareaCobranza and IdTareaRevision, as in
                        // the new-visit branch.
                        visitaEntidad.IdTareaCobranza = idTarea;
                        visitaEntidad.IdTareaRevision = idTarea;
                        visitaEntidad.Telefono = telefono;
                        visitaEntidad.Correo = correo;
                        visitaEntidad.MotivoVisita = new MotivoVisita() { Id = idTipoVisita };
                
                }

                // Only types 1, 2 and 3 attach a related record; any other value leaves all three
                // unset. On update a relation set earlier is not cleared, so a visit that had a
                // Cliente and is resent with type 2 keeps the Cliente and also gains a Prospecto.
                switch (idTipoRelacion)
                {
                    case 1: //cliente
                        visitaEntidad.Cliente = new ClienteDTO()
                        {
                            Id = idRelacion
                        };
                        break;
                    case 2: //prospecto
                        visitaEntidad.Prospecto = new Prospecto()
                        {
                            Id = idRelacion
                        };
                        break;
                    case 3: //oportunidad
                        visitaEntidad.Oportunidad = new Oportunidad()
                        {
                            Id = idRelacion
                        };
                        break;
                }

                // The choice between Save and Update reads the entity's own Id rather than the id
                // argument.
                if (visitaEntidad.Id == 0)
                {
                    serviciosVisita.Save(visitaEntidad);
                }
                else
                {

                    serviciosVisita.Update(visitaEntidad);
                }



            }
            catch (System.Exception ex)
            {
                // Rolls back the transaction of the current database before answering; the
                // exception message is placed into the JSON text as is.
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("{success:false, message:'" + ex.Message + "'}");
            }

            // Success is returned only when the save or update ran without throwing.
            return new JsonDataResult("{success:true}");

        }



        /// <summary>
        /// Builds the won/lost quote report. It covers every uncanceled document whose type has
        /// clave 5, with its company, branch, seller, optional client or prospect, state, motive
        /// and total, plus the serie and folio of a linked document. A non-empty where is joined
        /// with " and ". An ordenado of 1 sorts by company, branch, seller, client, state and date,
        /// while any other value drops the seller from the sort.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult ImpresionCotizacionesGanadasPerdias(string where, string titulo, int ordenado)
        {

            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDAtos = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");
            IList<CotizacionGanadaPerdida> listaReportes = new List<CotizacionGanadaPerdida>();
            // Column 17 treats a null ganadaPerdida as 1 in both the select and the sort, so such
            // rows group with those stored as 1. Column 21 looks for an uncanceled document of
            // type clave 30 copied from this quote (idVentaCopiada = v.id) and joins its serie and
            // folio, so serie A with folio 120 gives "A120". With no match, or with a null serie
            // or folio, it is an empty string.
            String sql = String.Format(@"
                  select 
                      emp.id, 
                      emp.clave,
                      emp.nombre,
                      suc.id, 
                      suc.clave, 
                      suc.nombre,
                      ven.id, 
                      ven.clave, 
                      ven.nombre,
                      isnull(cli.id,0),--09
                      cli.clave,--10
                      isnull(dirFac.nombre, cli.nombre),--11
                      isnull(pro.id,0),--12
                      pro.clave,--13
                      pro.nombre,--14
                      isnull(serie,''), --15
                      isnull(folio,0),--16
                      isnull(v.ganadaPerdida,1),--17
                      v.fechaemision,--18
                      isnull(v.motivoGanoPerdio,''),--19
                      isnull(v.totalcomprobante,0),--20
                      isnull((select top 1 f.serie + cast(f.folio as varchar) from tblDocumentosVentasEmitidos f inner join tblTiposComprobantesVentas tcvf on tcvf.id = f.idDocumentoVenta inner join tblTiposDocumentos tdc on tdc.id = tcvf.idComprobanteTipo where tdc.clave = 30 and f.idVentaCopiada = v.id and f.fechaCancelacion is null),'')
                      from tblDocumentosVentasEmitidos v WITH(NOLOCK)
                      left join tblDirecciones dirFac on dirFac.id = v.idDireccionFacturacion
                      inner join tblTiposComprobantesVentas tcv WITH(NOLOCK) on tcv.id = v.idDocumentoVenta
                      inner join tblTiposDocumentos tdv WITH(NOLOCK) on tdv.id = tcv.idComprobanteTipo
                      inner join tblEmpresas emp WITH(NOLOCK) on emp.id = v.idEmpresa
                      inner join tblSucursales suc WITH(NOLOCK) on suc.id = v.idSucursal
                      inner join tblusuarios ven WITH(NOLOCK) on ven.id = v.idVendedor
                      left join tblClientes cli WITH(NOLOCK) on cli.id = v.idCliente
                      left join tblProspectos pro WITH(NOLOCK) on pro.id = v.idprospecto where tdv.clave = 5 and v.fechaCancelacion is null {0} order by  {1}", !string.IsNullOrEmpty(where) ? " and " + where : "", ordenado == 1 ?
                      "emp.nombre, suc.clave, ven.nombre, cli.nombre, isnull(v.ganadaPerdida,1) , v.fechaemision" : "emp.nombre, suc.clave, cli.nombre, isnull(v.ganadaPerdida,1), v.fechaemision");
            // Rows are read by position, so indexes 0 to 21 below must track the select list. The
            // client name in column 11 prefers the billing address name over the client's own
            // name.
            DataTable resultado = serviciosBaseDAtos.ObtenerDataTable(sm.cadenaConexion, sql);
            CotizacionGanadaPerdida reporte;
            foreach (DataRow dr in resultado.Rows)
            {
                // Folio is unboxed as long, so the folio column must arrive as a 64-bit integer,
                // or the cast throws InvalidCastException. Column 18 (fechaemision) has no isnull,
                // so every row needs a date for the DateTime cast, while the state and total fall
                // back to 1 and 0.
                reporte = new CotizacionGanadaPerdida
                {
                    Empresa = new EmpresaDTO()
                    {
                        Id = (int)dr[0],
                        Clave = (int)dr[1],
                        Nombre = dr[2].ToString()
                    },
                    Sucursal = new SucursalDTO()
                    {
                        Id = (int)dr[3],
                        Clave = (int)dr[4],
                        Nombre = dr[5].ToString()
                    },
                    Vendedor = new UsuarioDTO()
                    {
                        Id = (int)dr[6],
                        Clave = (int)dr[7],
                        Nombre = dr[8].ToString()
                    },
                    Serie = dr[15].ToString(),
                    Folio = (long)dr[16],
                    EstadoCotizacion = (int)dr[17],
                    Emision = (DateTime)dr[18],
                    Motivo = dr[19].ToString(),
                    Total = (decimal)dr[20],
                    SerieFolioFactura = dr[21].ToString()
                };

                // isnull turns a missing client into 0, so Cliente stays unset for quotes without
                // one. Clave and name are read only after this check because they are null in that
                // case.
                if ((int)dr[9] > 0)
                {
                    reporte.Cliente = new ClienteDTO()
                    {
                        Id = (int)dr[9],
                        Clave = (int)dr[10],
                        Nombre = dr[11].ToString()
                    };

                }


                // The same rule applies to the prospect: an id of 0 means none, and Prospecto is
                // left unset.
                if ((int)dr[12] > 0)
                {
                    reporte.Prospecto = new Prospecto()
                    {
                        Id = (int)dr[12],
                        Clave = (int)dr[13],
                        Nombre = dr[14].ToString()
                    };

                }

                listaReportes.Add(reporte);

            }




            // ExtraParams carries ordenado as text, so the chosen sort is stored with the rows;
            // for example, ordenado 1 is stored as "1".
            ParametrosReporteDTO entidadParametdrosReporte = new ParametrosReporteDTO();
            entidadParametdrosReporte.Titulo = titulo;
            entidadParametdrosReporte.TipoReporte = "true";
            entidadParametdrosReporte.Entidad = "CotizacionGanadaPerdida";
            entidadParametdrosReporte.Hql = "";
            entidadParametdrosReporte.ExtraParams = ordenado.ToString();
            entidadParametdrosReporte.IsTotalesDetalles = "";
            entidadParametdrosReporte.NombrePantalla = "";
            entidadParametdrosReporte.NumeroCeros = "";
            entidadParametdrosReporte.OcultarEncabezados = false;
            // ImpresionSeguimientoProspectacion writes these same keys, and Session.Add replaces
            // an existing item, so the last report action run in the session decides what they
            // hold.
            Session.Add("ImpresionParametros", entidadParametdrosReporte);
            Session.Add("ImpresionListObject", listaReportes);

            return new JsonDataResult("{success:true}");
        }
    }
}
