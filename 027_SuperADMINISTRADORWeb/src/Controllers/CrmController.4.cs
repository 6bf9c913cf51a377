/*
 * Serves the CRM screens as MVC actions that turn service results into JSON for the client. Every
 * action resolves its services by name from the Spring context on each call, passes on the request
 * arguments, and most wrap the serialized result in a JsonDataResult. The two print actions share
 * state through the Session keys "ImpresionParametros" and "ImpresionListObject", so whichever ran
 * last decides what a later print request finds there. AgregarArchivoOportunidad reads a
 * PostedFile that an earlier request must already have stored under Session "file". The meeting
 * and call reminder actions read their notifications first and only then run the matching update
 * in the database service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using log4net;
using Spring.Context;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.Data;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class CrmController : SuperAdminController
    {
        #region Alertas

        /// <summary>
        /// Reads the meeting notifications for the user, then calls
        /// ActualizarReunionesRecordarPantalla with the same user and connection string. The read
        /// happens before the update, so the JSON reflects the state before that update ran.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerReunionesRecordarPantalla( int idUsuario )
        {
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosReunion serviciosReunion = ( SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosReunion ) ContextRegistry.GetContext().GetObject( "ServiciosReunion" );
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos servicios = ( VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos ) ContextRegistry.GetContext().GetObject( "ServiciosBaseDatos" );

            IList<Core.NotificacionPantalla> reuniones = serviciosReunion.ObtenerReunionesRecordarPantalla( idUsuario, sm.cadenaConexion );
            servicios.ActualizarReunionesRecordarPantalla( sm.cadenaConexion, idUsuario );
            return new JsonDataResult( VelleLio.Base.View.JsonManager.ConvertObjectToJSON( reuniones, "" ) );
        }

        /// <summary>
        /// Follows the same read-then-update order as the meeting reminders, using the call
        /// services instead.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerLlamadasRecordarPantalla( int idUsuario )
        {
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosLlamada serviciosLlamada = ( SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosLlamada ) ContextRegistry.GetContext().GetObject( "ServiciosLlamada" );
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos servicios = ( VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos ) ContextRegistry.GetContext().GetObject( "ServiciosBaseDatos" );

            IList<Core.NotificacionPantalla> llamadas = serviciosLlamada.ObtenerLlamadasRecordarPantalla( idUsuario, sm.cadenaConexion );
            servicios.ActualizarLlamadasRecordarPantalla( sm.cadenaConexion, idUsuario );
            return new JsonDataResult( VelleLio.Base.View.JsonManager.ConvertObjectToJSON( llamadas, "" ) );
        }

        /// <summary>
        /// Only reads task notifications. The matching update is the separate
        /// ActualizaTareasRecordarPantalla action, not a step here.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerTareasRecordarPantalla( int idUsuario )
        {
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosTarea serviciosTarea = ( SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosTarea ) ContextRegistry.GetContext().GetObject( "ServiciosTarea" );

            IList<Core.NotificacionPantalla> tareas = serviciosTarea.ObtenerTareasRecordarPantalla( idUsuario, sm.cadenaConexion );
            return new JsonDataResult( VelleLio.Base.View.JsonManager.ConvertObjectToJSON( tareas, "" ) );
        }

        /// <summary>
        /// Because the action returns void, MVC sends an empty response. The client gets no data
        /// back, only the side effect of the update.
        /// </summary>
        [SessionPerRequestFilter]
        public void ActualizaTareasRecordarPantalla( int idUsuario )
        {
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos servicios = ( VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos ) ContextRegistry.GetContext().GetObject( "ServiciosBaseDatos" );
            servicios.ActualizaTareasRecordarPantalla( sm.cadenaConexion, idUsuario );
        }

        #endregion

        #region Impresion de oportunidades
        /// <summary>
        /// Prepares the sale-cycle print for one opportunity. It loads the opportunity and the
        /// stages of its first-level stage, sorts them, and marks which are reached. It attaches
        /// calls, meetings and tasks to the reached stages, then leaves the parameters and the
        /// stage list in Session for a later print request.
        /// </summary>
        [SessionPerRequestFilter]
        public void ImprimirCicloVentaOportunidad( int idOportunidad )
        {
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosOportunidad serviciosOportunidades = ( SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosOportunidad ) ContextRegistry.GetContext().GetObject( "ServiciosOportunidad" );
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEtapaVentaPrimerNivel serviciosEtapasVenta = ( SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEtapaVentaPrimerNivel ) ContextRegistry.GetContext().GetObject( "ServiciosEtapaVentaPrimerNivel" );
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosLlamada serviciosLlamadas = ( SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosLlamada ) ContextRegistry.GetContext().GetObject( "ServiciosLlamada" );
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosReunion serviciosReuniones = ( SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosReunion ) ContextRegistry.GetContext().GetObject( "ServiciosReunion" );
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosTarea serviciosTareas = ( SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosTarea ) ContextRegistry.GetContext().GetObject( "ServiciosTarea" );
            ParametrosReporteDTO parametros = new ParametrosReporteDTO();

            #region ListObject
            Oportunidad oportunidad = serviciosOportunidades.FindById( idOportunidad );

            // The stage list comes from the key of the opportunity's first-level stage, not from
            // the opportunity id.
            IList<EtapaVenta> etapas = serviciosEtapasVenta.ObtenerCiclosPorEtapa( oportunidad.EtapaPrimerNivel.Clave );
            // Sorts ascending by Orden, so stages with orders 3, 1, 2 come out as 1, 2, 3. Cast
            // only retypes the items so ToList yields a List<EtapaVenta>.
            etapas = etapas.OrderBy( P => P.Orden ).Cast<EtapaVenta>().ToList();

            foreach ( EtapaVenta etapa in etapas )
            {
                etapa.Oportunidad = oportunidad;
                // A stage counts as reached when its Orden is at or below the current stage's
                // Orden. For example, with the current Orden at 2, stages 1 and 2 are active and
                // stage 3 is not.
                etapa.Activa = etapa.Orden <= oportunidad.Etapa.Orden;
                
                if(etapa.Activa)
                {
                    // Makes three service calls per active stage, each keyed by the opportunity id
                    // and the stage's Orden. Inactive stages keep whatever collections they
                    // already held.
                    etapa.Llamadas = serviciosLlamadas.ObtenerLlamadasPorEtapaOportunidad( oportunidad.Id, etapa.Orden );
                    etapa.Reuniones = serviciosReuniones.ObtenerReunionesPorEtapaOportunidad( oportunidad.Id, etapa.Orden );
                    etapa.Tareas = serviciosTareas.ObtenerTareasPorEtapaOportunidad( oportunidad.Id, etapa.Orden );
                }
            }

            #endregion

            // Entidad and Reporte both name the same report. TipoReporte is the string "true", not
            // a boolean.
            parametros.Titulo = "CICLO VENTA OPORTUNIDAD";
            parametros.TipoReporte = "true";
            parametros.Entidad = "CicloVentaOportunidad";
            parametros.Reporte = "CicloVentaOportunidad";
            parametros.Hql = "";
            parametros.ExtraParams = "";
            parametros.IsTotalesDetalles = "";
            parametros.NombrePantalla = "";
            parametros.NumeroCeros = "";
            parametros.OcultarEncabezados = false;

            // Writes the same two Session keys as GuardarParametrosSubEtapasVentas. Session.Add
            // replaces an existing item, so the most recent print action wins.
            Session.Add( "ImpresionParametros", parametros );
            Session.Add( "ImpresionListObject", etapas );
        }
        #endregion

        #region Notificaciones crm
        /// <summary>
        /// Queries opportunities by company, branch, user and key. It then filters in memory for
        /// one the user owns, is assigned to, is the generic-info person of, or is invited to.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarOportunidadPorUsuario( int idempresa, int idsucursal, int idUsuario, int claveOportunidad)
        {
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosOportunidad sOportunidad = ( SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosOportunidad ) ContextRegistry.GetContext().GetObject( "ServiciosOportunidad" );
            IList<Oportunidad> listaOportundad = sOportunidad.BuscarOportunidadPorUsuario( idempresa, idsucursal, idUsuario, claveOportunidad );

            // An empty query result and a result with no matching user both produce the same
            // failure JSON.
            if ( listaOportundad.Count == 0 )
                return new JsonDataResult( "{success:false, message:'La Oportunidad indicada no existe.'}" );

            // Starts from a fresh Oportunidad, and the op.Id == 0 check below treats it as meaning
            // that no match was found.
            Oportunidad op = new Oportunidad();
            foreach ( Oportunidad oportunidad in listaOportundad )
            {
                // A direct match as owner, assignee or generic-info person selects the opportunity
                // and leaves the outer loop at once.
                if ( oportunidad.Usuario.Id == idUsuario || oportunidad.AsignadoA.Id == idUsuario || oportunidad.InformacionGenerica.CodigoPersona.Id == idUsuario)
                {
                    op = oportunidad;
                    break;
                }

                // An invitee match leaves only the inner loop, so the outer loop keeps going. For
                // example, with A matched as invitee and B matched as owner, op ends up as B.
                if ( oportunidad.Invitados != null )
                {
                    foreach ( OportunidadInvitado invitado in oportunidad.Invitados )
                    {
                        if ( invitado.Invitado.Id == idUsuario )
                        {
                            op = oportunidad;
                            break;
                        }
                    }
                }
            }

            if(op.Id == 0)
                return new JsonDataResult( "{success:false, message:'La Oportunidad indicada no existe.'}" );

            // Sends only Id, Clave, Nombre and Etapa back to the client, not the whole entity.
            OportunidadDTO obj = new OportunidadDTO
            {
                Id = op.Id,
                Clave = op.Clave,
                Nombre = op.Nombre,
                Etapa = op.Etapa
            };

            // The serialized DTO is embedded as the text of message, inside single quotes within
            // the hand-built JSON.
            return new JsonDataResult( "{success:true, message:'" + VelleLio.Base.View.JsonManager.ConvertObjectToJSON( obj, "" ) + "'}" );
        }

        /// <summary>
        /// Passes the date strings to the service unparsed. All four chart actions share this
        /// pattern and differ only in the service method they call.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerVentasPorVendedorGraficaCRM( string fechaInicio, string fechaFin, int idEmpresa )
        {

            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosVenta serviciosVenta = ( SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosVenta ) ContextRegistry.GetContext().GetObject( "ServiciosVenta" );

            IList<LineaVenta> lineas = serviciosVenta.ObtenerVentasPorVendedorGraficaCRM( fechaInicio, fechaFin, idEmpresa );
            return new JsonDataResult( VelleLio.Base.View.JsonManager.ConvertObjectToJSON( lineas, "" ) );
        }

        [SessionPerRequestFilter]
        public ActionResult ObtenerVentasPorCategoriaGraficaCRM( string fechaInicio, string fechaFin, int idEmpresa )
        {
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosVenta serviciosVenta = ( SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosVenta ) ContextRegistry.GetContext().GetObject( "ServiciosVenta" );

            IList<LineaVenta> lineas = serviciosVenta.ObtenerVentasPorCategoriaGraficaCRM( fechaInicio, fechaFin, idEmpresa );
            return new JsonDataResult( VelleLio.Base.View.JsonManager.ConvertObjectToJSON( lineas, "" ) );
        }

        [SessionPerRequestFilter]
        public ActionResult ObtenerVentasPorLineaGraficaCRM( string fechaInicio, string fechaFin, int idEmpresa )
        {
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosVenta serviciosVenta = ( SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosVenta ) ContextRegistry.GetContext().GetObject( "ServiciosVenta" );

            IList<LineaVenta> lineas = serviciosVenta.ObtenerVentasPorLineaGraficaCRM( fechaInicio, fechaFin, idEmpresa );
            return new JsonDataResult( VelleLio.Base.View.JsonManager.ConvertObjectToJSON( lineas, "" ) );
        }

        [SessionPerRequestFilter]
        public ActionResult ObtenerVentasPorSucursalCRM( string fechaInicio, string fechaFin, int idEmpresa )
        {
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosVenta serviciosVenta = ( SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosVenta ) ContextRegistry.GetContext().GetObject( "ServiciosVenta" );

            IList<SucursalVenta> sucursales = serviciosVenta.ObtenerVentasPorSucursalCRM( fechaInicio, fechaFin, idEmpresa );
            // Sorts branches by Importe, highest first, so amounts of 500, 1200 and 800 come out
            // as 1200, 800, 500.
            sucursales = sucursales.OrderByDescending( P => P.Importe ).Cast<SucursalVenta>().ToList();
            return new JsonDataResult( VelleLio.Base.View.JsonManager.ConvertObjectToJSON( sucursales, "" ) );
        }

        [SessionPerRequestFilter]
        public ActionResult ObtenerLlamadasPorUsuarioEmpresaSucursal( int idUsuario, int idEmpresa, int idSucursal )
        {
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosLlamada serviciosLlamada = ( SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosLlamada ) ContextRegistry.GetContext().GetObject( "ServiciosLlamada" );

            IList<Llamada> llamadas = serviciosLlamada.ObtenerLlamadasPorUsuarioEmpresaSucursal( idUsuario, idEmpresa, idSucursal );
            return new JsonDataResult( VelleLio.Base.View.JsonManager.ConvertObjectToJSON( llamadas, "" ) );
        }

        /// <summary>
        /// Converts a prospect into a client. On any exception it logs the error, rolls back the
        /// transaction on the current database and returns success:false with the exception
        /// message.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ConvertirProspectoEnCliente( int idProspecto )
        {
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosCliente servicios = ( SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosCliente ) ContextRegistry.GetContext().GetObject( "ServiciosCliente" );
            Cliente cliente = null;

            try
            {
                cliente = servicios.ConvertirProspectoEnCliente( idProspecto );
            }
            catch ( Exception ex )
            {
                // The logger is named after the full request URL, so entries are grouped by the
                // URL that failed.
                var log = LogManager.GetLogger( HttpContext.Request.Url.ToString() );
                log.Error( ex );
                
                NHibernateHelper.Instance.RollbackTransactionOn( sm.currentDataBase);
                return new JsonDataResult( "{success:false, message:'" + ex.Message + "'}" );
            }
            // Clave is concatenated without quotes, so it appears in the JSON as a raw value, not
            // as a string.
            return new JsonDataResult( "{success:true, message:" + cliente.Clave + "}" );
        }

        [SessionPerRequestFilter]
        public ActionResult ObtenerTareasPorUsuarioEmpresaSucursal( int idUsuario, int idEmpresa, int idSucursal )
        {
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosTarea serviciosTarea = ( SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosTarea ) ContextRegistry.GetContext().GetObject( "ServiciosTarea" );

            IList<Tarea> tareas = serviciosTarea.ObtenerTareasPorUsuarioEmpresaSucursal( idUsuario, idEmpresa, idSucursal );
            return new JsonDataResult( VelleLio.Base.View.JsonManager.ConvertObjectToJSON( tareas, "" ) );
        }

        [SessionPerRequestFilter]
        public ActionResult ObtenerHistoricoMovimientosOportunidades( int idOportunidad )
        {
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosOportunidadHistorico serviciosHistorico = ( SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosOportunidadHistorico ) ContextRegistry.GetContext().GetObject( "ServiciosOportunidadHistorico" );

            IList<OportunidadHistorico> historicos = serviciosHistorico.ObtenerHistoricoMovimientosOportunidades( idOportunidad );
            return new JsonDataResult( VelleLio.Base.View.JsonManager.ConvertObjectToJSON( historicos, "" ) );
        }

        #endregion

        #region archivos de oportunidad

        /// <summary>
        /// Saves the attachment record first, then writes the file from Session "file" under
        /// BaseDirectory/Oportunidades/{idOportunidad}/{orden}/. For example, opportunity 15, stage
        /// 2 and file a.pdf go to Oportunidades\15\2\a.pdf.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult AgregarArchivoOportunidad( int idOportunidad, int orden, string comentarios )
        {
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosArchivoOportunidad servicios = ( SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosArchivoOportunidad ) ContextRegistry.GetContext().GetObject( "ServiciosArchivoOportunidad" );

            VelleLio.Infraestructure.Core.PostedFile file = ( VelleLio.Infraestructure.Core.PostedFile ) ( Session[ "file" ] );
            // GetFileName keeps only the last path segment, so a client-sent name like
            // C:\docs\a.pdf becomes a.pdf for both the record and the disk path.
            string nombreArchivo = System.IO.Path.GetFileName( file.FileName );

            // The user id comes from int.Parse, which throws if the value isn't numeric. In that
            // case neither the record nor the file is written.
            servicios.Save( new ArchivoOportunidad
            {
                Comentarios = comentarios,
                Fecha = DateTime.Now,
                IdOportunidad = idOportunidad,
                Orden = orden,
                Usuario = new UsuarioDTO() { Id = int.Parse( sm.idUsuario ) },
                Nombre = nombreArchivo
            } );

            string ruta = System.IO.Path.Combine( AppDomain.CurrentDomain.BaseDirectory, "Oportunidades", idOportunidad.ToString(), orden.ToString() );

            // CreateDirectory also creates any missing parent folders, so the opportunity and
            // stage levels both appear on the first upload.
            if ( !System.IO.Directory.Exists( ruta ) )
                System.IO.Directory.CreateDirectory( ruta );

            // Deleting a same-named file first means a new upload of the same name replaces the
            // file on disk.
            if ( System.IO.File.Exists( System.IO.Path.Combine( ruta, nombreArchivo ) ) )
                System.IO.File.Delete( System.IO.Path.Combine( ruta, nombreArchivo ) );

            file.SaveAs( System.IO.Path.Combine( ruta, nombreArchivo ) );

            return new JsonDataResult( "true" );
        }

        [SessionPerRequestFilter]
        public ActionResult ObtenerArchivosPorEtapaOportunidad( int idOportunidad, int orden )
        {
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosOportunidad servicios = ( SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosOportunidad ) ContextRegistry.GetContext().GetObject( "ServiciosOportunidad" );

            IList<ArchivoOportunidad> archivos = servicios.ObtenerArchivosPorEtapaOportunidad( idOportunidad, orden );
            return new JsonDataResult( VelleLio.Base.View.JsonManager.ConvertObjectToJSON( archivos, "" ) );
        }

        #endregion

        [SessionPerRequestFilter]
        public ActionResult ObtenerMejoresOportunidadesPorUsuario( int idUsuario )
        {
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosOportunidad servicios = ( SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosOportunidad ) ContextRegistry.GetContext().GetObject( "ServiciosOportunidad" );

            IList<Oportunidad> oportunidades = servicios.ObtenerMejoresOportunidades( idUsuario );
            return new JsonDataResult( VelleLio.Base.View.JsonManager.ConvertObjectToJSON( oportunidades, "" ) );
        }

        /// <summary>
        /// Fills the stages-and-substages report from an HQL query and stores it in Session under
        /// the same keys as the sale-cycle print. Unlike that action, it sets Seleccion but not
        /// Reporte or ExtraParams. It returns empty JSON.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarParametrosSubEtapasVentas()
        {
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEtapaVenta serviciosEtapaVenta = ( SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEtapaVenta ) ContextRegistry.GetContext().GetObject( "ServiciosEtapaVenta" );
            ParametrosReporteDTO parametros = new ParametrosReporteDTO();
            // Each row holds the nine selected columns in the listed order. Ordering by the parent
            // key and then by Orden groups the substages under their parent stage in sequence.
            IList<object> listObject = serviciosEtapaVenta.ObtenerEtapasVentasReportes( "select e.Id, e.EtapaPadre.Clave, e.EtapaPadre.Nombre, e.Clave, e.Nombre, e.Orden, e.Puntaje, e.Descripcion, e.Interactuar from EtapaVenta e order by e.EtapaPadre.Clave, e.Orden " );

            parametros.Titulo = "Etapas y SubEtapas de Ventas (Ciclo de Venta)";
            parametros.TipoReporte = "true";
            parametros.Entidad = "EtapaVenta";
            parametros.Hql = "";
            parametros.IsTotalesDetalles = "";
            parametros.NombrePantalla = "";
            parametros.NumeroCeros = "";
            parametros.Seleccion = "";
            parametros.OcultarEncabezados = false;

            Session.Add( "ImpresionParametros", parametros );
            Session.Add( "ImpresionListObject", listObject );

            return new JsonDataResult( "" );
        }

        [SessionPerRequestFilter]
        public ActionResult ObtenerRequisitosPorEtapa( int idEtapaVenta )
        {
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEtapaVenta servicios = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEtapaVenta)ContextRegistry.GetContext().GetObject( "ServiciosEtapaVenta" );

            IList<EtapaVentaRequisito> requisitos = servicios.ObtenerRequisitosPorEtapa( idEtapaVenta );
            return new JsonDataResult( VelleLio.Base.View.JsonManager.ConvertObjectToJSON( requisitos, "" ) );
        }

        /// <summary>
        /// This and the three actions after it look up one stage's items by the same
        /// (idOportunidad, orden) pair that the sale-cycle print uses per stage.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerComprobantesPorEtapaOportunidad( int idOportunidad, int orden )
        {
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosVenta servicios = ( SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosVenta ) ContextRegistry.GetContext().GetObject( "ServiciosVenta" );

            IList<Venta> comprobantes = servicios.ObtenerComprobantesPorEtapaOportunidad( idOportunidad, orden );
            return new JsonDataResult( VelleLio.Base.View.JsonManager.ConvertObjectToJSON( comprobantes, "" ) );
        }

        [SessionPerRequestFilter]
        public ActionResult ObtenerReunionesPorEtapaOportunidad( int idOportunidad, int orden )
        {
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosReunion servicios = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosReunion)ContextRegistry.GetContext().GetObject( "ServiciosReunion" );

            IList<Reunion> reuniones = servicios.ObtenerReunionesPorEtapaOportunidad( idOportunidad, orden );
            return new JsonDataResult( VelleLio.Base.View.JsonManager.ConvertObjectToJSON( reuniones, "" ) );
        }

        [SessionPerRequestFilter]
        public ActionResult ObtenerTareasPorEtapaOportunidad( int idOportunidad, int orden )
        {
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosTarea servicios = ( SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosTarea ) ContextRegistry.GetContext().GetObject( "ServiciosTarea" );

            IList<Tarea> tareas = servicios.ObtenerTareasPorEtapaOportunidad( idOportunidad, orden );
            return new JsonDataResult( VelleLio.Base.View.JsonManager.ConvertObjectToJSON( tareas, "" ) );
        }

        [SessionPerRequestFilter]
        public ActionResult ObtenerLlamadasPorEtapaOportunidad( int idOportunidad, int orden )
        {
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosLlamada servicios = ( SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosLlamada ) ContextRegistry.GetContext().GetObject( "ServiciosLlamada" );

            IList<Llamada> llamadas = servicios.ObtenerLlamadasPorEtapaOportunidad( idOportunidad, orden );
            return new JsonDataResult( VelleLio.Base.View.JsonManager.ConvertObjectToJSON( llamadas, "" ) );
        }

        /// <summary>
        /// On any exception it rolls back the transaction and returns the empty list created first,
        /// the same reply as when there are no meetings.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerReunionesPorUsuarioEmpresaSucursal( int idUsuario, int idEmpresa, int idSucursal )
        {
            IList<Reunion> reuniones=new List<Reunion>();
            try
            {
                SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosReunion serviciosReunion = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosReunion)ContextRegistry.GetContext().GetObject("ServiciosReunion");
                reuniones = serviciosReunion.ObtenerReunionesPorUsuarioEmpresaSucursal(idUsuario, idEmpresa, idSucursal);
            }
            catch
            {
                NHibernateHelper.Instance.RollbackTransactionOn( sm.currentDataBase );
            }
            return new JsonDataResult(VelleLio.Base.View.JsonManager.ConvertObjectToJSON(reuniones, ""));
        }

        /// <summary>
        /// Has no try/catch, so an exception from DesactivarReunion leaves the action instead of
        /// producing JSON. On success it returns an empty body.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult DesactivarReunion(int idReunion)
        {
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosReunion servicios = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosReunion)ContextRegistry.GetContext().GetObject("ServiciosReunion");
            servicios.DesactivarReunion( idReunion );
            return new JsonDataResult( "" );
        }
    }
}
